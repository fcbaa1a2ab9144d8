/*
 * Contract for a source of Network lists: start or stop updating, fill a list, and learn of
 * changes or errors.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace libjingleCSharp.Source.talk_base
{
  public interface NetworkManager
  {
    event EventHandler NetworksChanged;
    event EventHandler NetworkError;

    void StartUpdating();
    void StopUpdating();
    void GetNetworks(ref List<Network> networks);
  }
}

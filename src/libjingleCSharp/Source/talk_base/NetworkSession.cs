/*
 * Reports whether a session has a quality reading and its current value.
 */
using System;
using System.Net.Sockets;

namespace libjingleCSharp.Source.talk_base
{
  public interface NetworkSession
  {
    Boolean HasQuality();
    Single GetCurrentQuality();
  }
}

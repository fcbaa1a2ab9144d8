using System;
using System.Net.Sockets;

namespace libjingleCSharp.Source.talk_base
{
  /*** Refers to file: talk/base/proxy.h SHA:f46cab6e2576db3986c0900be4247cf67e81be8a ***/
  /*
   * @brief Defines Proxy types
   */
  public enum ProxyType
  {
    /// <summary>
    /// Values are pinned 0–3. PROXY_NONE is 0, so an unset proxy type means no proxy.
    /// </summary>
    PROXY_NONE=0,
    PROXY_HTTPS=1,
    PROXY_SOCKS5=2,
    PROXY_UNKNOWN=3
  }
  /*** @} end of proxy.h                                                                   ***/

  /*** Refers to file: talk/base/proxyinfo.h SHA:31f48cb2f46956560fb65161a61d6573ffca39d8 ***/
  public struct ProxyInfo
  {
    /// <summary>
    /// default(ProxyInfo) has type PROXY_NONE, and its username and password are null.
    /// </summary>
    public ProxyType type;
    public TalkSocketAddress address;
    public String username;
    public String password;
  }
  /*** @} end of proxyinfo.h                                                              ***/
}

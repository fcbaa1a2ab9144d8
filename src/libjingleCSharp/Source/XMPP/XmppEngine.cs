/*
 * Defines the contract an XMPP client engine meets. Callers configure the user, TLS, SASL handler,
 * resource and session handler, then call Connect, feed received bytes through HandleInput and
 * send stanzas or IQs. Each call reports its outcome as an XmppReturnStatus, while registration
 * results arrive through the events. Stanza handlers are registered at a HandlerLevel.
 */
using System;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Runtime;

using libjingleCSharp.Interfaces.XMPP;
using libjingleCSharp.Interfaces.XMLLite;
using libjingleCSharp.Source.talk_base.TalkEventArgs;

namespace libjingleCSharp.Source.XMPP
{
  public interface XmppEngine
  {
    event EventHandler RegistrationSuccessful;
    event EventHandler<TypedEventArgs<String>> RegistrationUnsuccessful;
    event EventHandler<CaptchaRegisterListEventArgs> CaptchaRegisterListResult;
    XmppReturnStatus SetOutputHandler(XmppOutputHandler pxoh);
    XmppReturnStatus HandleInput(Byte[] bytes, int len);
    XmppReturnStatus ConnectionClosed(System.Net.Sockets.SocketError subcode);
    XmppReturnStatus SetUser(Jid jid);
    Jid GetUser();
    XmppReturnStatus SetSaslHandler(SaslHandler h);
    XmppReturnStatus SetUseTls(Boolean useTls);
    XmppReturnStatus SetTlsServer(String proxy_hostname, String proxy_domain);
    Boolean GetUseTls();
    XmppReturnStatus SetRequestedResource(String resource);
    String GetRequestedResource();
    void SetLanguage(String lang);
    XmppReturnStatus SetSessionHandler(XmppSessionHandler handler);
    XmppReturnStatus Connect();
    XmppState GetState();
    Boolean IsEncrypted();
    /// <summary>
    /// Returns the engine error and writes the socket subcode into the caller's variable, which C#
    /// requires to be assigned before the call.
    /// </summary>
    XmppError GetError(ref System.Net.Sockets.SocketError subcode);
    XmlElement GetStreamError();
    XmppReturnStatus Disconnect();
    XmppReturnStatus AddStanzaHandler(XmppStanzaHandler handler, HandlerLevel level);
    XmppReturnStatus RemoveStanzaHandler(XmppStanzaHandler handler);
    XmppReturnStatus SendStanza(XmlElement pelStanza);
    XmppReturnStatus SendRaw(String text);
    XmppReturnStatus SendIq(XmlElement pelStanza, XmppIqHandler iq_handler,
      Object cookie);
    /// <summary>
    /// Takes the same kind of cookie object that SendIq accepts; the handler is handed back through
    /// the ref parameter.
    /// </summary>
    XmppReturnStatus RemoveIqHandler(Object cookie, ref XmppIqHandler iq_handler);
    XmppReturnStatus SendStanzaError(XmlElement pelOriginal,
      XmppStanzaError code, String text);
    Jid FullJid();
    String NextId();
    void poll();
    void Destructor();
    void GetRegisterErrorStrings(string code, string type, string name,
      string text);
  }

  /// <summary>
  /// XMPP_RETURN_OK is 0, so an unassigned XmppReturnStatus, or default(XmppReturnStatus), reads as
  /// success.
  /// </summary>
  public enum XmppReturnStatus { XMPP_RETURN_OK, XMPP_RETURN_BADARGUMENT,
    XMPP_RETURN_BADSTATE, XMPP_RETURN_PENDING, XMPP_RETURN_UNEXPECTED,
    XMPP_RETURN_NOTYETIMPLEMENTED };
  /// <summary>
  /// HL_COUNT is 6, which equals the number of members declared before it.
  /// </summary>
  public enum HandlerLevel { HL_NONE, HL_PEEK, HL_SINGLE, HL_SENDER, HL_TYPE,
    HL_ALL, HL_COUNT };
}

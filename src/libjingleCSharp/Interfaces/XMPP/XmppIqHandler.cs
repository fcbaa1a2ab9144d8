/*
 * Receives the response stanza for an IQ, paired with an opaque cookie.
 */
using libjingleCSharp.Interfaces.XMLLite;
namespace libjingleCSharp.Interfaces.XMPP
{
	public interface XmppIqHandler
	{
		void IqResponse(object cookie, XmlElement pelStanza);
	}
}

/*
 * Offered a stanza; the bool result tells whether it was handled.
 */
using libjingleCSharp.Interfaces.XMLLite;
namespace libjingleCSharp.Interfaces.XMPP
{
	public interface XmppStanzaHandler
	{
		bool HandleStanza(XmlElement stanza);
	}
}

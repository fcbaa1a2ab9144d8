/*
 * Callbacks for stream start, each stanza, stream end and XML errors.
 */
using libjingleCSharp.Interfaces.XMLLite;
namespace libjingleCSharp.Interfaces.XMPP
{
	public interface XmppStanzaParseHandler
	{
		void StartStream(XmlElement pelStream);

		void Stanza(XmlElement pelStanza);

		void EndStream();

		void XmlError();
	}
}

/*
 * Sink for outgoing bytes that can also start TLS or close.
 */
namespace libjingleCSharp.Interfaces.XMPP
{
	public interface XmppOutputHandler
	{
		void WriteOutput(byte[] bytes, int len);

		void StartTls(string domainname);

		void CloseConnection();
	}
}

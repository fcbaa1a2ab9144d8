/*
 * Receives XmppState changes; same shape as XmppPumpNotify, separate type.
 */
using libjingleCSharp.Source.XMPP;
namespace libjingleCSharp.Interfaces.XMPP
{
	public interface XmppSessionHandler
	{
		void OnStateChange(XmppState state);
	}
}

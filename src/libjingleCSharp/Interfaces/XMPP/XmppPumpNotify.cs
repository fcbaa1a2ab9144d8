/*
 * Receives XmppState changes from a pump.
 */
using libjingleCSharp.Source.XMPP;
namespace libjingleCSharp.Interfaces.XMPP
{
	public interface XmppPumpNotify
	{
		void OnStateChange(XmppState state);
	}
}

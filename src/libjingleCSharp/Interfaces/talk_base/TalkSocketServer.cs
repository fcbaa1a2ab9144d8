/*
 * Extends SocketFactory with Wait, taking cms and a process_io flag, plus WakeUp.
 */
namespace libjingleCSharp.Interfaces.talk_base
{
	public interface TalkSocketServer : SocketFactory
	{
		bool Wait(int cms, bool process_io);

		void WakeUp();
	}
}

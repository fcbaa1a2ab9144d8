/*
 * Socket dispatcher contract exposing requested event flags, event callbacks, a WSA event handle
 * and socket.
 */
using System;

namespace libjingleCSharp.Interfaces.talk_base
{
	public interface Dispatcher
	{
		uint GetRequestedEvents();

		void OnPreEvent(uint ff);

		void OnEvent(uint ff, int err);

		IntPtr GetWSAEvent();

		UIntPtr GetSocket();

		bool CheckSignalClose();
	}
}

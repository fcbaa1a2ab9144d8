/*
 * Creates a TalkSocket from a socket type and address family, or an AsyncSocket from a type alone.
 */
using System.Net.Sockets;
using libjingle.Source.talk_base;
using libjingleCSharp.Source.talk_base;
namespace libjingleCSharp.Interfaces.talk_base
{
	public interface SocketFactory
	{
		TalkSocket CreateSocket(SocketType type, AddressFamily family);

		AsyncSocket CreateAsyncSocket(SocketType type);
	}
}

/*
 * Creates packet sockets. UDP and server TCP sockets are given a local address and a port range.
 * Client TCP sockets take local and remote addresses, proxy info and a user agent, and either TCP
 * kind can use SSL.
 */
using libjingleCSharp.Source.talk_base;
namespace libjingleCSharp.Interfaces.talk_base
{
	public interface PacketSocketFactory
	{
		AsyncPacketSocket CreateUdpSocket(TalkSocketAddress address, ushort min_port, ushort max_port);

		AsyncPacketSocket CreateServerTcpSocket(TalkSocketAddress local_address, ushort min_port, ushort max_port, bool ssl);

		AsyncPacketSocket CreateClientTcpSocket(TalkSocketAddress local_address, TalkSocketAddress remote_address, ProxyInfo proxy_info, string user_agent, bool ssl);
	}
}

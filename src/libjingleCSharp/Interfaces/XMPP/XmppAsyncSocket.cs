/*
 * Asynchronous socket contract for XMPP. Connect, TLS, close and read activity are announced
 * through events. State and failures are exposed through this file's SocketState and SocketError
 * enums.
 */
using System.Net.Sockets;
using System;
using libjingleCSharp.Source.talk_base;
namespace libjingleCSharp.Interfaces.XMPP
{
	public enum SocketState
	{
		STATE_CLOSED,
		STATE_CLOSING,
		STATE_CONNECTING,
		STATE_OPEN,
		STATE_TLS_CONNECTING,
		STATE_TLS_OPEN
	}

	public enum SocketError
	{
		ERROR_NONE,
		ERROR_WINSOCK,
		ERROR_DNS,
		ERROR_WRONGSTATE,
		ERROR_SSL
	}

	public interface XmppAsyncSocket
	{
		event EventHandler Connected;

		event EventHandler SSLConnected;

		event EventHandler Closed;

		event EventHandler EventRead;

		SocketState state();

		SocketError error();

		/// <summary>
		/// Returns the framework's socket error type, not the SocketError enum declared here that
		/// error() returns.
		/// </summary>
		System.Net.Sockets.SocketError GetError();

		bool Connect(TalkSocketAddress addr);

		/// <summary>
		/// The count of bytes actually read comes back through len_read.
		/// </summary>
		bool Read(byte[] data, uint len, ref int len_read);

		bool Write(byte[] data, uint len);

		bool Close();

		void Destructor();

		bool StartTls(String domainname);
	}
}

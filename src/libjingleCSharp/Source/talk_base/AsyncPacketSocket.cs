using System;
using System.Net.Sockets;

using libjingleCSharp.Source.talk_base.TalkEventArgs;

namespace libjingleCSharp.Source.talk_base
{
  /// <summary>
  /// Results are reported through the events rather than return values; the int returns are status
  /// codes.
  /// </summary>
  public interface AsyncPacketSocket
  {
    event EventHandler<ReadPacketEventArgs> ReadPacket;
    event EventHandler<TypedEventArgs<TalkSocketAddress>> AddressReady;
    event EventHandler Connect;
    event EventHandler<TypedEventArgs<SocketError>> CloseEvent;
    event EventHandler<TypedEventArgs<AsyncPacketSocket>> NewConnection;

    /* Returns current local address. Address may be set to NULL if the
      * socket is not bound yet (GetState() returns STATE_BINDING). */
    TalkSocketAddress GetLocalAddress();

    /* Returns remote address. Returns zeroes if this is not a client TCP socket. */
    TalkSocketAddress GetRemoteAddress();

        /* Send a packet. */
    int Send(Byte[] pv, UInt32 cb);
    /// <summary>
    /// Unlike Send, the destination is given on each call. cb is the number of bytes to send from
    /// pv.
    /// </summary>
    int SendTo(Byte[] pv, UInt32 cb, TalkSocketAddress addr);

    /* Close the socket. */
    int Close();

    /* Returns current state of the socket. */
    State GetState();

    /// <summary>
    /// The option value is written back through the ref parameter, and the int return is the
    /// status.
    /// </summary>
    int GetOption(libjingle.Source.talk_base.TalkSocket.Option opt, ref int value);
    int SetOption(libjingle.Source.talk_base.TalkSocket.Option opt, int value);
    SocketError GetError();
    void SetError(SocketError error);
    /// <summary>
    /// An explicit teardown call, since an interface cannot declare a finalizer.
    /// </summary>
    void AsyncPacketSocketDestructor();
  }

  /* States of an asynchronous packet socket. */
  public enum State
  {
    /// <summary>
    /// STATE_CLOSED is 0, so default(State) is closed.
    /// </summary>
    STATE_CLOSED,
    STATE_BINDING,
    STATE_BOUND,
    STATE_CONNECTING,
    STATE_CONNECTED
  }
}

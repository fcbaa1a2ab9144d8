namespace libjingleCSharp.Source.talk_base
{
  /* Messages get dispatched to a MessageHandler */

  public interface MessageHandler
  {
    /// <summary>
    /// This is the only member, so any type that can process a Message can serve as a handler.
    /// </summary>
    void OnMessage(Message pmsg);
  }
}

using libjingleCSharp.Source.XMPP;

namespace NordaVel.NetworkInterface
{
    /// <summary>
    /// The signed-in player; FriendJid stays null until the login succeeds.
    /// </summary>
    public class UserInfo
    {
        public Jid FriendJid;
    }
}

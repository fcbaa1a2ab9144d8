/*
 * Splits an XMPP address string into its node, domain and resource parts.
 */
namespace libjingleCSharp.Source.XMPP
{
    /// <summary>
    /// An XMPP address, node@domain/resource.
    /// </summary>
    public class Jid
    {
        public string Node;
        public string Domain;
        public string Resource;

        public Jid(string jid)
        {
            int slash = jid.IndexOf('/');
            if (slash >= 0)
            {
                Resource = jid.Substring(slash + 1);
                jid = jid.Substring(0, slash);
            }
            int at = jid.IndexOf('@');
            Node = at >= 0 ? jid.Substring(0, at) : string.Empty;
            // With no '@', at is -1, so Domain is the whole string; "a@b/c" gives a, b, c.
            Domain = jid.Substring(at + 1);
        }
    }
}

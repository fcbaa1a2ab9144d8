/*
 * Authentication done ahead of XMPP login, extending SaslHandler. StartPreXmppAuth takes the JID,
 * server, password, game-center details and cookie. AuthDone signals callers, who can then query
 * completion, authorization, errors, captcha and cookie.
 */
using System.Net.Sockets;
using System;
using libjingleCSharp.Source.talk_base;
using libjingleCSharp.Source.XMPP;
namespace libjingleCSharp.Interfaces.XMPP
{
	public interface PreXmppAuth : SaslHandler
	{
		event EventHandler AuthDone;

		void StartPreXmppAuth(Jid jid, TalkSocketAddress server, string pass, gameCenterAuth gcAuthdet, string auth_cookie);

		bool IsAuthDone();

		bool IsAuthorized();

		bool HadError();

		System.Net.Sockets.SocketError GetError();

		CaptchaChallenge GetCaptchaChallenge();

		string GetAuthCookie();
	}
}

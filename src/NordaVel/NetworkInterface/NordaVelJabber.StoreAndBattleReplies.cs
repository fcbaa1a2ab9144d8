/*
 * Forwards request outcomes: each private method has the (sender, args) shape of an event handler
 * and re-raises the matching event of this NordaVelJabber instance. Every relay reads the event's
 * delegate into a local once, checks it for null and invokes the local, so a subscriber removed
 * between check and call cannot cause a null reference. The incoming sender is dropped and this
 * object becomes the sender, so listeners see one source whatever raised the original. Payloads
 * pass through unchanged, except in the connectivity error relay, which sends EventArgs.Empty.
 */
using System;
using System.Collections.Generic;
using libjingleCSharp.Source.engine;
using libjingleCSharp.Source.talk_base;
using PathologicalGames;
using NordaVel.Structs;
using P31RestKit;

namespace NordaVel.NetworkInterface
{
	internal partial class NordaVelJabber : libjingleCSharp.Source.engine.Jabber
	{
		/// <summary>
		/// Passes the ServerResponseData args unchanged to OnNotifyInAppSuccess; with no
		/// subscribers the reply is simply lost, since nothing here stores it for listeners that
		/// attach later.
		/// </summary>
		private void NotifyInAppSuccess(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData> e)
		{
			// The local copy makes the null check and the invoke act on the same delegate
			// snapshot; reading the event field twice could see it turn null in between.
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData>> handler = this.OnNotifyInAppSuccess;
			if (null != handler) { handler(this, e); }
		}
		
		
		/// <summary>
		/// Shares its args type with the success relay above, so a listener can tell the two
		/// outcomes apart only by which event fired, not by the payload.
		/// </summary>
		private void NotifyInAppError(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData>> handler = this.OnNotifyInAppError;
			if (null != handler) { handler(this, e); }
		}
		
		/// <summary>
		/// Same snapshot-then-invoke relay as above, forwarding the response to
		/// OnSaveAttackDataSuccess with this object as sender.
		/// </summary>
		private void SaveAttackDataSuccess(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData>> handler = this.OnSaveAttackDataSuccess;
			if (null != handler) { handler(this, e); }
		}
		/// <summary>
		/// Error twin of the relay above, forwarding the response to OnSaveAttackDataError.
		/// </summary>
		private void SaveAttackDataError(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData>> handler = this.OnSaveAttackDataError;
			if (null != handler) { handler(this, e); }
		}
		
		/// <summary>
		/// Carries plain EventArgs rather than a response object, so success subscribers get no
		/// server data; the args are passed on as received.
		/// </summary>
		private void SetForestStatusSuccess(object sender, EventArgs e)
		{
			EventHandler handler = this.OnSetForestStatusSuccess;
			if (null != handler) { handler(this, e); }
		}
		/// <summary>
		/// Unlike its success twin, this relay carries a string payload, so the two events need
		/// handlers with different signatures.
		/// </summary>
		private void SetForestStatusError(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string>> handler = this.OnSetForestStatusError;
			if (null != handler) { handler(this, e); }
		}
		
		
		
		/// <summary>
		/// Forwards the response to OnGetForestStatusSuccess; unlike the set relays above, both
		/// outcomes here carry ServerResponseData.
		/// </summary>
		private void GetForestStatusSuccess(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData>> handler = this.OnGetForestStatusSuccess;
			if (null != handler) { handler(this, e); }
		}
		/// <summary>
		/// Error twin of the relay above, with the same args type.
		/// </summary>
		private void GetForestStatusError(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData>> handler = this.OnGetForestStatusError;
			if (null != handler) { handler(this, e); }
		}
		
		/// <summary>
		/// Forwards the response to OnBuyResourceByCoinSuccess unchanged.
		/// </summary>
		private void BuyResourceByCoinSuccess(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData>> handler = this.OnBuyResourceByCoinSuccess;
			if (null != handler) { handler(this, e); }
		}
		/// <summary>
		/// Error twin of the relay above, forwarding to OnBuyResourceByCoinError.
		/// </summary>
		private void BuyResourceByCoinError(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData>> handler = this.OnBuyResourceByCoinError;
			if (null != handler) { handler(this, e); }
		}
		
		/// <summary>
		/// Success carries two values, the server response plus a string-to-int dictionary, while
		/// the error relay below carries only the response; the dictionary is passed on as is, so
		/// changes a subscriber makes to it are seen by later subscribers.
		/// </summary>
		private void CheckFbLoginSuccess(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData,Dictionary<string, int>> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData,Dictionary<string, int>>> handler = this.OnCheckFbLoginSuccess;
			if (null != handler) { handler(this, e); }
		}
		/// <summary>
		/// Carries only ServerResponseData, without the dictionary the success event provides.
		/// </summary>
		private void CheckFbLoginError(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData>> handler = this.OnCheckFbLoginError;
			if (null != handler) { handler(this, e); }
		}
		
		/// <summary>
		/// Both outcomes carry a long alongside the response, so error subscribers receive the same
		/// extra value as success ones.
		/// </summary>
		private void SendGiftSuccess(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData,long> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData,long>> handler = this.OnSendGiftSuccess;
			if (null != handler) { handler(this, e); }
		}
		/// <summary>
		/// Error twin of the relay above, with the same two-value args type.
		/// </summary>
		private void SendGiftError(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData,long> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData,long>> handler = this.OnSendGiftError;
			if (null != handler) { handler(this, e); }
		}	

		/// <summary>
		/// Both outcomes of this relay pair carry a single string rather than ServerResponseData.
		/// </summary>
		private void SendSanghInviteSuccess(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string>> handler = this.OnSendSanghInviteSuccess;
			if (null != handler) { handler(this, e); }
		}
		/// <summary>
		/// Error twin of the relay above, forwarding the string args to OnSendSanghInviteError.
		/// </summary>
		private void SendSanghInviteError(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string>> handler = this.OnSendSanghInviteError;
			if (null != handler) { handler(this, e); }
		}	
		
		/// <summary>
		/// Forwards the response to OnRequestGiftSuccess unchanged.
		/// </summary>
		private void RequestGiftSuccess(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData>> handler = this.OnRequestGiftSuccess;
			if (null != handler) { handler(this, e); }
		}
		/// <summary>
		/// Error twin of the relay above.
		/// </summary>
		private void RequestGiftError(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData>> handler = this.OnRequestGiftError;
			if (null != handler) { handler(this, e); }
		}	
		
		/// <summary>
		/// Forwards the response to OnGetLeaderBoardDetailsSuccess unchanged.
		/// </summary>
		private void GetLeaderBoardDetailsSuccess(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData>> handler = this.OnGetLeaderBoardDetailsSuccess;
			if (null != handler) { handler(this, e); }
		}
		/// <summary>
		/// Error twin of the relay above.
		/// </summary>
		private void GetLeaderBoardDetailsError(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData>> handler = this.OnGetLeaderBoardDetailsError;
			if (null != handler) { handler(this, e); }
		}	
		
		/// <summary>
		/// Forwards the response to OnSaveLootSuccess unchanged.
		/// </summary>
		private void SaveLootSuccess(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData>> handler = this.OnSaveLootSuccess;
			if (null != handler) { handler(this, e); }
		}
		/// <summary>
		/// Error twin of the relay above.
		/// </summary>
		private void SaveLootError(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData>> handler = this.OnSaveLootError;
			if (null != handler) { handler(this, e); }
		}	
		
		/// <summary>
		/// Forwards the response to OnGetNewOpponentSuccess unchanged.
		/// </summary>
		private void GetNewOpponentSuccess(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData>> handler = this.OnGetNewOpponentSuccess;
			if (null != handler) { handler(this, e); }
		}
		/// <summary>
		/// Error twin of the relay above.
		/// </summary>
		private void GetNewOpponentError(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData>> handler = this.OnGetNewOpponentError;
			if (null != handler) { handler(this, e); }
		}		
		
		/// <summary>
		/// Forwards the response to OnRebuildArmySuccess unchanged.
		/// </summary>
		private void RebuildArmySuccess(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData>> handler = this.OnRebuildArmySuccess;
			if (null != handler) { handler(this, e); }
		}
		/// <summary>
		/// Error twin of the relay above.
		/// </summary>
		private void RebuildArmyError(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData>> handler = this.OnRebuildArmyError;
			if (null != handler) { handler(this, e); }
		}	
		
		/// <summary>
		/// Both outcomes of this relay pair carry string args.
		/// </summary>
		private void CheckSyncSuccess(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string>> handler = this.OnCheckSyncSuccess;
			if (null != handler) { handler(this, e); }
		}
		/// <summary>
		/// Error twin of the relay above.
		/// </summary>
		private void CheckSyncError(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string>> handler = this.OnCheckSyncError;
			if (null != handler) { handler(this, e); }
		}	
		
		/// <summary>
		/// Success passes its string args through, but the error relay below takes plain EventArgs
		/// and forwards no payload.
		/// </summary>
		private void CheckConnectivtySuccess(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string>> handler = this.OnCheckConnectivtySuccess;
			if (null != handler) { handler(this, e); }
		}
		/// <summary>
		/// The event it raises is OnCheckConnectivtyError, spelled differently from this method's
		/// own name.
		/// </summary>
		private void CheckConnectivityError(object sender, EventArgs e)
		{
			EventHandler handler = this.OnCheckConnectivtyError;
			// EventArgs.Empty is sent in place of e, so whatever args arrived are dropped and a
			// subscriber cannot recover any detail from them.
			if (null != handler) { handler(this, System.EventArgs.Empty); }
		}
		
		
		
		/// <summary>
		/// Success carries a SangathanData object while the error relay below carries a string, so
		/// the two outcomes reach listeners with different types.
		/// </summary>
		private void ResetTroopRequestTimerSuccess(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<SangathanData> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<SangathanData>> handler = this.OnResetTroopRequestTimerSuccess;
			if (null != handler) { handler(this, e); }
		}
		/// <summary>
		/// Error twin of the relay above, forwarding the string args to
		/// OnResetTroopRequestTimerError.
		/// </summary>
		private void ResetTroopRequestTimerError(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<string>> handler = this.OnResetTroopRequestTimerError;
			if (null != handler) { handler(this, e); }
		}
		
		/// <summary>
		/// Forwards the response to OnUnlockMultiplayerSuccess unchanged.
		/// </summary>
		private void UnlockMultiplayerSuccess(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData>> handler = this.OnUnlockMultiplayerSuccess;
			if (null != handler) { handler(this, e); }
		}
		/// <summary>
		/// Error twin of the relay above, using the same ServerResponseData args type.
		/// </summary>
		private void UnlockMultiplayerError(object sender, libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData> e)
		{
			EventHandler<libjingleCSharp.Source.talk_base.TalkEventArgs.GenericEventArgs<ServerResponseData>> handler = this.OnUnlockMultiplayerError;
			if (null != handler) { handler(this, e); }
		}				
	}
}

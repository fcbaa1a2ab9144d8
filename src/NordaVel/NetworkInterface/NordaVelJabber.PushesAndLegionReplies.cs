/*
 * Re-raises incoming table, game, legion and server-request notifications as NordaVelJabber's own
 * events. Each private handler has the usual (object sender, GenericEventArgs<...>) shape. It
 * checks whether its matching event has any subscribers and, if so, raises it with this as the
 * sender and the same args instance. When nothing is subscribed the notification is dropped, with
 * no error and no queueing for later subscribers. The handlers share no state beyond the event
 * fields they read, and they need no particular call order. Only OnGiftReqReceived does more than
 * forward: it writes a Unity error-level log first.
 */
using System.Collections.Generic;
using libjingleCSharp.Source.PortableHTTPSupport;
using P31RestKit;
using libjingleCSharp.Source.talk_base;
using libjingleCSharp.Source.talk_base.TalkEventArgs;
using libjingleCSharp.Source.PortableAsynchSocketSupport;
using NordaVel.jingleInterface;
using libjingleCSharp.Source.xmpp;
using NordaVel.TaskScheduleInterface.Tasks;
using NordaVel.TaskScheduleInterface;
using NordaVel.ServerInterface;
using NordaVel.NetworkInterface;
using CymeRel.Structs;
using NordaVel.NotificationInterface;
using NordaVel.Structs;
using NordaVel.SoundInterface;
using NordaVel.Media;
using NordaVel.ThirdPartyInterface;
using CymeRel;
using UnityEngine;

using ApplicationContext = TheBlackjackApplication.TheBlackjackApplicationContext;

namespace NordaVel.NetworkInterface
{
    partial class NordaVelJabber : libjingleCSharp.Source.engine.Jabber
    {
        /// <summary>
        /// Forwards a side-show result. The incoming sender is discarded and replaced with this, so
        /// subscribers of OnSideShowResultReceived cannot tell which object raised the original
        /// notification.
        /// </summary>
        private void SideShowResultReceived(object sender, GenericEventArgs<NordaVelResultStruct> e)
        {
            // Testing for null makes a call with zero subscribers a no-op rather than a
            // NullReferenceException from invoking a null delegate. Every handler below repeats
            // this test before raising.
            if (OnSideShowResultReceived != null)
            {
                OnSideShowResultReceived(this, e);
            }
        }

        /// <summary>
        /// The three strings and the bool in a side-show reply pass through untouched, so
        /// interpreting those fields is left entirely to subscribers.
        /// </summary>
        private void SideShowReplyReceived(object sender, GenericEventArgs<string, string, string, bool> e)
        {
            if (OnSideShowReplyReceived != null)
            {
                OnSideShowReplyReceived(this, e);
            }
        }

        /// <summary>
        /// Unlike ShowReceived, these side-show args carry a fifth value, a long, so subscribers of
        /// the two events need different signatures.
        /// </summary>
        private void SideShowReceived(object sender, GenericEventArgs<string, string, string, string, long> e)
        {
            if (OnSideShowReceived != null)
            {
                OnSideShowReceived(this, e);
            }
        }

        /// <summary>
        /// Uses the same NordaVelResultStruct payload as SideShowResultReceived but raises the
        /// separate OnShowResultReceived event, so a listener must attach to both to see every
        /// result.
        /// </summary>
        private void ShowResultReceived(object sender, GenericEventArgs<NordaVelResultStruct> e)
        {
            if (OnShowResultReceived != null)
            {
                OnShowResultReceived(this, e);
            }
        }

        private void ShowReplyReceived(object sender, GenericEventArgs<string, string, string, bool> e)
        {
            if (OnShowReplyReceived != null)
            {
                OnShowReplyReceived(this, e);
            }
        }

        /// <summary>
        /// Four strings only; there is no trailing long here as there is in SideShowReceived.
        /// </summary>
        private void ShowReceived(object sender, GenericEventArgs<string, string, string, string> e)
        {
            if (OnShowReceived != null)
            {
                OnShowReceived(this, e);
            }
        }

        /// <summary>
        /// The args bundle a List&lt;string&gt;, three ints and a ShowSideShowState. Because e
        /// itself is passed on, every subscriber sees the same list object, and a change one makes
        /// is visible to the next.
        /// </summary>
        private void CardsSeenReceived(object sender, GenericEventArgs<string, string, List<string>, int, int, int, ShowSideShowState> e)
        {
            if (OnCardsSeenReceived != null)
            {
                OnCardsSeenReceived(this, e);
            }
        }

        /// <summary>
        /// As with cards seen, the List&lt;string&gt; in the boot args reaches all subscribers as
        /// one shared list instance.
        /// </summary>
        private void BootReceived(object sender, GenericEventArgs<string, string, string, List<string>> e)
        {
            if (OnBootReceived != null)
            {
                OnBootReceived(this, e);
            }
        }

        /// <summary>
        /// A seat update pairs a string with a SeatInfoStruct and a bool, forwarded as one args
        /// object to OnTableSeatUpdateReceived.
        /// </summary>
        private void TableSeatUpdateReceived(object sender, GenericEventArgs<string, SeatInfoStruct, bool> e)
        {
            if (OnTableSeatUpdateReceived != null)
            {
                OnTableSeatUpdateReceived(this, e);
            }
        }

        /// <summary>
        /// If no handler is attached to OnTableLeaveReceived, the leave notification is lost;
        /// nothing records it for a subscriber that attaches later.
        /// </summary>
        private void TableLeaveReceived(object sender, GenericEventArgs<string, string> e)
        {
            if (OnTableLeaveReceived != null)
            {
                OnTableLeaveReceived(this, e);
            }
        }

        private void TableInformationReceived(object sender, GenericEventArgs<NordaVelTableInfoStruct> e)
        {
            if (OnTableInformationReceived != null)
            {
                OnTableInformationReceived(this, e);
            }
        }

        /// <summary>
        /// Money updates arrive as a whole PlayerInfoData rather than a bare amount, and
        /// subscribers receive that object as sent.
        /// </summary>
        private void PlayerUpdateMoneyReceived(object sender, GenericEventArgs<PlayerInfoData> e)
        {
            if (OnPlayerUpdateMoneyReceived != null)
            {
                OnPlayerUpdateMoneyReceived(this, e);
            }
        }

        private void PlayerTurnReceived(object sender, GenericEventArgs<NordaVelPlayerTurnStruct> e)
        {
            if (OnPlayerTurnReceived != null)
            {
                OnPlayerTurnReceived(this, e);
            }
        }

        private void PlayerBetReceived(object sender, GenericEventArgs<NordaVelBetInfoStruct> e)
        {
            if (OnPlayerBetReceived != null)
            {
                OnPlayerBetReceived(this, e);
            }
        }

        /// <summary>
        /// Forwards a MoneyDistributionStruct to OnMoneyDistributionReceived without inspecting or
        /// totalling it.
        /// </summary>
        private void MoneyDistributionReceived(object sender, GenericEventArgs<MoneyDistributionStruct> e)
        {
            if (OnMoneyDistributionReceived != null)
            {
                OnMoneyDistributionReceived(this, e);
            }
        }

        private void LeaderPlayerReceived(object sender, GenericEventArgs<string, string> e)
        {
            if (OnLeaderPlayerReceived != null)
            {
                OnLeaderPlayerReceived(this, e);
            }
        }

        private void FriendInvitationReceived(object sender, GenericEventArgs<string, string, string, string, bool> e)
        {
            if (OnFriendInvitationReceived != null)
            {
                OnFriendInvitationReceived(this, e);
            }
        }

        /// <summary>
        /// Incoming chat pushes use ServerResponseData. They are separate from the SendChatSuccess
        /// and SendChatError pair below, which report on the local user's own send.
        /// </summary>
        private void ChatReceived(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnChatReceived != null)
            {
                OnChatReceived(this, e);
            }
        }

        /// <summary>
        /// Here the naming is reversed: the private method carries the On prefix and raises
        /// DonateTroopReceived. That event is separate from OnDonateTroopSuccess, which
        /// DonateTroopSuccess raises further down.
        /// </summary>
        private void OnDonateTroopReceived(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (DonateTroopReceived != null)
            {
                DonateTroopReceived(this, e);
            }
        }

        private void OnKickOffLegionReceived(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (KickOffLegionReceived != null)
            {
                KickOffLegionReceived(this, e);
            }
        }

        /// <summary>
        /// Leave-legion, status-change and edit notifications in this group carry EData rather than
        /// ServerResponseData, so their subscribers take a different args type from the legion
        /// request handlers.
        /// </summary>
        private void OnLeaveLegionReceived(object sender, GenericEventArgs<EData> e)
        {
            if (LeaveLegionReceived != null)
            {
                LeaveLegionReceived(this, e);
            }
        }

        private void OnChangeStatusReceived(object sender, GenericEventArgs<EData> e)
        {
            if (ChangeStatusReceived != null)
            {
                ChangeStatusReceived(this, e);
            }
        }

        /// <summary>
        /// Raises EditSangathanReceived, a push notification. The CreateOrEditSangathanSuccess and
        /// CreateOrEditSangathanError pair below relays the outcome of a request instead.
        /// </summary>
        private void OnEditSangathanReceived(object sender, GenericEventArgs<EData> e)
        {
            if (EditSangathanReceived != null)
            {
                EditSangathanReceived(this, e);
            }
        }

        /// <summary>
        /// The achievement list reaches every subscriber as the same
        /// List&lt;MelvizoAchievementData&gt; instance.
        /// </summary>
        private void OnAchievementDataReceived(object sender, GenericEventArgs<List<MelvizoAchievementData>> e)
        {
            if (AchievementDataReceived != null)
            {
                AchievementDataReceived(this, e);
            }
        }

        private void OnGiftReqReceived(object sender, GenericEventArgs<ServerResponseData> e)
        {
            // Logged at error level on every call and before the subscriber test, so the entry
            // appears even when nothing handles gift requests.
            Debug.LogError("OnGiftReqReceived");
            if (GiftReqDataReceived != null)
            {
                GiftReqDataReceived(this, e);
            }
        }

        /// <summary>
        /// A push-style notification raising ResToBandJoinReqReceieved, distinct from the
        /// ResToBandJoinReqSuccess and ResToBandJoinReqError pair further down.
        /// </summary>
        private void OnResToBandJoinReqListener(object sender, GenericEventArgs<EData> e)
        {
            if (ResToBandJoinReqReceieved != null)
            {
                ResToBandJoinReqReceieved(this, e);
            }
        }

        /// <summary>
        /// Game Center association success and error share the GameCenterResponseData type, so
        /// subscribers can tell the outcome only by which event fired.
        /// </summary>
        private void GameCenterAssociationSuccess(object sender, GenericEventArgs<GameCenterResponseData> e)
        {
            if (OnGameCenterAssociationSuccess != null)
            {
                OnGameCenterAssociationSuccess(this, e);
            }
        }

        private void GameCenterAssociationError(object sender, GenericEventArgs<GameCenterResponseData> e)
        {
            if (OnGameCenterAssociationError != null)
            {
                OnGameCenterAssociationError(this, e);
            }
        }

        /// <summary>
        /// The method name says Update while the raised event says Save; subscribers must attach to
        /// OnSaveBuildingDataSuccess. The extra bool travels unchanged alongside the response.
        /// </summary>
        private void UpdateBuildingDataSuccess(object sender, GenericEventArgs<ServerResponseData, bool> e)
        {
            if (OnSaveBuildingDataSuccess != null)
            {
                OnSaveBuildingDataSuccess(this, e);
            }
        }

        /// <summary>
        /// Error counterpart with the same ServerResponseData-plus-bool args, raised on
        /// OnSaveBuildingDataError.
        /// </summary>
        private void UpdateBuildingDataError(object sender, GenericEventArgs<ServerResponseData, bool> e)
        {
            if (OnSaveBuildingDataError != null)
            {
                OnSaveBuildingDataError(this, e);
            }
        }

        /// <summary>
        /// From here on most handlers come in Success/Error pairs that forward ServerResponseData
        /// to the event whose name adds an On prefix. Both halves use the same test-then-raise
        /// step.
        /// </summary>
        private void CreateOrEditSangathanSuccess(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnCreateOrEditSangathanSuccess != null)
            {
                OnCreateOrEditSangathanSuccess(this, e);
            }
        }

        private void CreateOrEditSangathanError(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnCreateOrEditSangathanError != null)
            {
                OnCreateOrEditSangathanError(this, e);
            }
        }

        /// <summary>
        /// The legion list request reports through OnGetLegionListSuccess or OnGetLegionListError;
        /// this code alone does not guarantee that only one of the two fires per request.
        /// </summary>
        private void GetLegionListSuccess(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnGetLegionListSuccess != null)
            {
                OnGetLegionListSuccess(this, e);
            }
        }

        private void GetLegionListError(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnGetLegionListError != null)
            {
                OnGetLegionListError(this, e);
            }
        }

        private void GetLegionCompleteSuccess(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnGetLegionCompleteSuccess != null)
            {
                OnGetLegionCompleteSuccess(this, e);
            }
        }

        private void GetLegionCompleteError(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnGetLegionCompleteError != null)
            {
                OnGetLegionCompleteError(this, e);
            }
        }

        /// <summary>
        /// The user profile result is forwarded as raw ServerResponseData, so any parsing happens
        /// in subscribers.
        /// </summary>
        private void GetUserProfileSuccess(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnGetUserProfileSuccess != null)
            {
                OnGetUserProfileSuccess(this, e);
            }
        }

        private void GetUserProfileError(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnGetUserProfileError != null)
            {
                OnGetUserProfileError(this, e);
            }
        }

        private void JoinLegionSuccess(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnJoinLegionSuccess != null)
            {
                OnJoinLegionSuccess(this, e);
            }
        }

        private void JoinLegionError(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnJoinLegionError != null)
            {
                OnJoinLegionError(this, e);
            }
        }

        /// <summary>
        /// Band mail send outcome, forwarded without change.
        /// </summary>
        private void BandMailSentSuccess(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnBandMailSentSuccess != null)
            {
                OnBandMailSentSuccess(this, e);
            }
        }

        private void BandMailSentError(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnBandMailSentError != null)
            {
                OnBandMailSentError(this, e);
            }
        }

        private void GetRankStatusSuccess(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnGetRankStatusSuccess != null)
            {
                OnGetRankStatusSuccess(this, e);
            }
        }

        private void GetRankStatusError(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnGetRankStatusError != null)
            {
                OnGetRankStatusError(this, e);
            }
        }

        /// <summary>
        /// The success case carries a SangathanData alongside the response, while GetAllChatError
        /// carries only ServerResponseData, so a single handler cannot subscribe to both.
        /// </summary>
        private void GetAllChatSuccess(object sender, GenericEventArgs<ServerResponseData, SangathanData> e)
        {
            if (OnGetAllChatSuccess != null)
            {
                OnGetAllChatSuccess(this, e);
            }
        }

        private void GetAllChatError(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnGetAllChatError != null)
            {
                OnGetAllChatError(this, e);
            }
        }

        private void GetAllAchievementsSuccess(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnGetAllAchievementsSuccess != null)
            {
                OnGetAllAchievementsSuccess(this, e);
            }
        }

        private void GetAllAchievementsError(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnGetAllAchievementsError != null)
            {
                OnGetAllAchievementsError(this, e);
            }
        }

        /// <summary>
        /// Kick-user results are separate from KickOffLegionReceived above, which is an incoming
        /// push rather than the reply to a request.
        /// </summary>
        private void KickUserSuccess(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnKickUserSuccess != null)
            {
                OnKickUserSuccess(this, e);
            }
        }

        private void KickUserError(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnKickUserError != null)
            {
                OnKickUserError(this, e);
            }
        }

        /// <summary>
        /// The success payload here is EData, not ServerResponseData as in ResToBandJoinReqError,
        /// so the two subscriber signatures differ.
        /// </summary>
        private void ResToBandJoinReqSuccess(object sender, GenericEventArgs<EData> e)
        {
            if (OnResToBandJoinReqSuccess != null)
            {
                OnResToBandJoinReqSuccess(this, e);
            }
        }

        private void ResToBandJoinReqError(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnResToBandJoinReqError != null)
            {
                OnResToBandJoinReqError(this, e);
            }
        }

        private void RequestForTroopsSuccess(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnRequestForTroopsSuccess != null)
            {
                OnRequestForTroopsSuccess(this, e);
            }
        }

        private void RequestForTroopsError(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnRequestForTroopsError != null)
            {
                OnRequestForTroopsError(this, e);
            }
        }

        /// <summary>
        /// Reports the outcome of a donation request; the incoming donation push goes through
        /// OnDonateTroopReceived and the DonateTroopReceived event instead.
        /// </summary>
        private void DonateTroopSuccess(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnDonateTroopSuccess != null)
            {
                OnDonateTroopSuccess(this, e);
            }
        }

        private void DonateTroopError(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnDonateTroopError != null)
            {
                OnDonateTroopError(this, e);
            }
        }

        /// <summary>
        /// Band removal results are forwarded to OnRemoveFromBandSuccess and OnRemoveFromBandError
        /// with no extra handling.
        /// </summary>
        private void RemoveFromBandSuccess(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnRemoveFromBandSuccess != null)
            {
                OnRemoveFromBandSuccess(this, e);
            }
        }

        private void RemoveFromBandError(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnRemoveFromBandError != null)
            {
                OnRemoveFromBandError(this, e);
            }
        }

        private void SendChatSuccess(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnSendChatSuccess != null)
            {
                OnSendChatSuccess(this, e);
            }
        }

        private void SendChatError(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnSendChatError != null)
            {
                OnSendChatError(this, e);
            }
        }

        /// <summary>
        /// Member status change results; the incoming status push is relayed separately by
        /// OnChangeStatusReceived through ChangeStatusReceived.
        /// </summary>
        private void ChangeLegionMemberStatusSuccess(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnChangeLegionMemberStatusSuccess != null)
            {
                OnChangeLegionMemberStatusSuccess(this, e);
            }
        }

        private void ChangeLegionMemberStatusError(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnChangeLegionMemberStatusError != null)
            {
                OnChangeLegionMemberStatusError(this, e);
            }
        }

        /// <summary>
        /// Map load outcome, passed on as ServerResponseData for subscribers to decode.
        /// </summary>
        private void LoadMapSuccess(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnLoadMapSuccess != null)
            {
                OnLoadMapSuccess(this, e);
            }
        }

        private void LoadMapError(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnLoadMapError != null)
            {
                OnLoadMapError(this, e);
            }
        }

        private void FightingLogsSuccess(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnFightingLogsSuccess != null)
            {
                OnFightingLogsSuccess(this, e);
            }
        }

        private void FightingLogsError(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnFightingLogsError != null)
            {
                OnFightingLogsError(this, e);
            }
        }

        /// <summary>
        /// The single-player map request has its own event pair, separate from LoadMapSuccess and
        /// LoadMapError.
        /// </summary>
        private void SinglePlayerMapSuccess(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnSinglePlayerMapSuccess != null)
            {
                OnSinglePlayerMapSuccess(this, e);
            }
        }

        private void SinglePlayerMapError(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnSinglePlayerMapError != null)
            {
                OnSinglePlayerMapError(this, e);
            }
        }

        private void DailyGiftsSuccess(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnDailyGiftsSuccess != null)
            {
                OnDailyGiftsSuccess(this, e);
            }
        }

        private void DailyGiftsError(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnDailyGiftsError != null)
            {
                OnDailyGiftsError(this, e);
            }
        }

        /// <summary>
        /// Server time is relayed inside ServerResponseData rather than as a parsed time value.
        /// </summary>
        private void GetServerTimeSuccess(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnGetServerTimeSuccess != null)
            {
                OnGetServerTimeSuccess(this, e);
            }
        }

        private void GetServerTimeError(object sender, GenericEventArgs<ServerResponseData> e)
        {
            if (OnGetServerTimeError != null)
            {
                OnGetServerTimeError(this, e);
            }
        }

        /// <summary>
        /// Success delivers a CurrencyFactor, while the error path delivers only a string, so
        /// subscribers of the two events take different args types.
        /// </summary>
        private void GetCurrencyConversionFactorSuccess(object sender, GenericEventArgs<CurrencyFactor> e)
        {
            if (OnGetCurrencyConversionFactorSuccess != null)
            {
                OnGetCurrencyConversionFactorSuccess(this, e);
            }
        }

        /// <summary>
        /// The only handler in this file whose args hold a single bare string.
        /// </summary>
        private void GetCurrencyConversionFactorError(object sender, GenericEventArgs<string> e)
        {
            if (OnGetCurrencyConversionFactorError != null)
            {
                OnGetCurrencyConversionFactorError(this, e);
            }
        }
    }

}

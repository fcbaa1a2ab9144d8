/*
 * Relays results and notifications to the public events of NordaVelJabber, one private handler per
 * event, grouped into regions by feature (tables, stores, side show, seats, tournaments, dealer,
 * leaderboard, themes and so on). Each handler that forwards tests its own event for null and, if
 * anyone has subscribed, raises that event with this instance as sender and the argument object it
 * received. The handlers share no state beyond those event fields and need no particular call
 * order, since each forwards independently. They are private, so they can only run as delegates
 * attached from inside the class.
 */
using CymeRel.Structs;
using System;
using System.Collections.Generic;
using libjingleCSharp.Source.engine;
using libjingleCSharp.Source.talk_base.TalkEventArgs;
using libjingleCSharp.Source.XMPP;
using libjingleCSharp.Source.version;

namespace NordaVel.NetworkInterface
{
    partial class NordaVelJabber : Jabber
    {
        #region Create and Join Priverte/Normal Table Events
        private void CreatePriveteTableSuccess(object sender, GenericEventArgs<TableData> e)
        {
            // If nothing has subscribed, the event field is null and the reply is dropped without
            // error; the guard prevents the NullReferenceException that invoking a null delegate
            // would throw. Every other forwarding handler in this class uses the same guard with
            // the same result.
            if (OnCreatePriveteTableSuccess != null)
            {
                // The inner sender is replaced by `this`, so subscribers always see this
                // NordaVelJabber instance as the source and never the object that raised the reply.
                OnCreatePriveteTableSuccess(this, e);
            }
        }

        /// <summary>
        /// Error counterpart of the table-creation success handler; its payload is a single string
        /// instead of TableData, so a subscriber needs a separate handler method for each outcome.
        /// </summary>
        private void CreatePriveteTableError(object sender, GenericEventArgs<string> e)
        {
            if (OnCreatePriveteTableError != null)
            {
                // The this. qualifier here does not change behaviour; it raises the same event
                // field as the unqualified calls elsewhere.
                this.OnCreatePriveteTableError(this, e);
            }
        }
        #endregion

        #region Get Marketplace Event
        /// <summary>
        /// Takes plain EventArgs, so the error carries no detail; subscribers learn only that the
        /// gift item request failed.
        /// </summary>
        private void GetGiftsItemsError(object sender, EventArgs e)
        {
            if (this.OnGetGiftsItemsError != null)
            {
                OnGetGiftsItemsError(this, e);
            }
        }

        /// <summary>
        /// The payload pairs a VirtualGiftsStore with a string, so subscribers must accept
        /// GenericEventArgs&lt;VirtualGiftsStore, string&gt; exactly; the arguments are never
        /// unpacked here.
        /// </summary>
        private void GetGiftsItemsSuccess(object sender, GenericEventArgs<VirtualGiftsStore, string> e)
        {
            if (this.OnGetGiftsItemsSuccess != null)
            {
                OnGetGiftsItemsSuccess(this, e);
            }
        }
        #endregion

        #region DeepLink event

        /// <summary>
        /// The list of DeepLinkStruct is not inspected, so an empty list is raised as a success
        /// just like a non-empty one, and subscribers must handle a count of zero themselves.
        /// </summary>
        private void GetClaimOfferSuccess(object sender, GenericEventArgs<List<DeepLinkStruct>> e)
        {
            if (this.OnClaimOfferSuccess != null)
            {
                this.OnClaimOfferSuccess(this, e);
            }
        }
        private void GetClaimError(object sender, GenericEventArgs<string> e)
        {
            // Runs before the subscriber check, so the error reaches the Unity console even when
            // nobody listens. No other handler in this class has a side effect besides raising its
            // event.
            UnityEngine.Debug.LogError("Inside GetClaimError Hit >>> ");
            if (this.OnClaimOfferError != null)
            {
                this.OnClaimOfferError(this, e);
            }
        }
        /// <summary>
        /// Like the gift item error, this receives plain EventArgs, so the hash failure carries no
        /// message to subscribers.
        /// </summary>
        private void GetGiftsHashError(object sender, EventArgs e)
        {
            if (this.OnGetGiftsHashError != null)
            {
                OnGetGiftsHashError(this, e);
            }
        }
        
        /// <summary>
        /// The hash arrives as one string and goes out unchanged; any comparison with a stored hash
        /// is left to subscribers.
        /// </summary>
        private void GetGiftsHashSuccess(object sender, GenericEventArgs<string> e)
        {
            if (this.OnGetGiftsHashSuccess != null)
            {
                OnGetGiftsHashSuccess(this, e);
            }
        }
        #endregion

        #region Variation Mode Events
        /// <summary>
        /// Forwards the string payload of a failed variation mode request to
        /// OnGetVariationModeError under the same null guard.
        /// </summary>
        private void GetVariationModeError(object sender, GenericEventArgs<string> e)
        {
            if (this.OnGetVariationModeError != null)
            {
                OnGetVariationModeError(this, e);
            }
        }

        /// <summary>
        /// Forwards the button order list as received; its order and contents are not checked or
        /// sorted here.
        /// </summary>
        private void GetButtonsIndexReceived(object sender, GenericEventArgs<List<NordaVelButtonsOrderStruct>> e)
        {
            if(this.OnGetButtonsIndexReceived != null)
            {
                OnGetButtonsIndexReceived(this, e);
            }
        }

        private void VariationModeSelectionReceived(object sender, GenericEventArgs<SelectedVariation> e)
        {

        }

        private void JoinVariationTableSuccess(object sender, EventArgs e)
        {
            
        }

        private void JoinVariationTableError(object sender, GenericEventArgs<string> e)
        {
            
        }

        private void SelectVariationSuccess(object sender, GenericEventArgs<string> e)
        {
            
        }

        private void SelectVariationError(object sender, GenericEventArgs<string> e)
        {
            
        }

        private void ChooseVariation(object sender, GenericEventArgs<ChooseVariationStruct> e)
        {
            
        }

        /// <summary>
        /// The list of Variation is forwarded without checks, so an empty list still arrives as a
        /// success.
        /// </summary>
        private void GetVariationModeSuccess(object sender, GenericEventArgs<List<Variation>> e)
        {

            if (this.OnGetVariationModeSuccess != null)
            {
                OnGetVariationModeSuccess(this, e);
            }
        }

        /// <summary>
        /// Raises OnGetInAppProductList with the ShopStruct payload; there is no separate error
        /// handler for this request in this class.
        /// </summary>
        private void GetInAppProductList(object sender, GenericEventArgs<ShopStruct> e)
        {
            if(this.OnGetInAppProductList != null)
            {
                OnGetInAppProductList(this, e);
            }
        }
        
        #endregion
        #region Side show events
        /// <summary>
        /// The side show reply error carries two strings, while the request error below carries
        /// three, so the two events need handlers with different signatures.
        /// </summary>
        private void SideShowReplyError(object sender, GenericEventArgs<string, string> e)
        {
            if (OnSideShowReplyError != null)
            {
                OnSideShowReplyError(this, e);
            }
        }

        /// <summary>
        /// Success of a side show reply carries three strings and a bool; the fields are passed on
        /// in their original order and are not read here.
        /// </summary>
        private void SideShowReplySuccess(object sender, GenericEventArgs<string, string, string, bool> e)
        {
            if (OnSideShowReplySuccess != null)
            {
                OnSideShowReplySuccess(this, e);
            }
        }


        /// <summary>
        /// A failed side show request passes three strings to OnSideShowError under the same null
        /// guard.
        /// </summary>
        private void SideShowError(object sender, GenericEventArgs<string, string, string> e)
        {
            if (OnSideShowError != null)
            {
                OnSideShowError(this, e);
            }
        }
        
        /// <summary>
        /// The side show success payload has four strings, which is the widest string-only payload
        /// in this region.
        /// </summary>
        private void SideShowSuccess(object sender, GenericEventArgs<string, string, string, string> e)
        {
            if (OnSideShowSuccess != null)
            {
                OnSideShowSuccess(this, e);
            }
        }

        /// <summary>
        /// The show error carries three strings, one more than the show success, so subscribers
        /// need distinct handler signatures for the two outcomes.
        /// </summary>
        private void ShowError(object sender, GenericEventArgs<string, string, string> e)
        {
            if (OnShowError != null)
            {
                OnShowError(this, e);
            }
        }

        /// <summary>
        /// Raises OnShowSuccess with the two-string payload under the same guard.
        /// </summary>
        private void ShowSuccess(object sender, GenericEventArgs<string, string> e)
        {
            if (OnShowSuccess != null)
            {
                OnShowSuccess(this, e);
            }
        }
        #endregion

        #region Desired seat events
        /// <summary>
        /// The seat selection error carries three strings, and the success below carries two.
        /// </summary>
        private void SelectDesiredSeatError(object sender, GenericEventArgs<string, string, string> e)
        {
            if (OnSelectDesiredSeatError != null)
            {
                OnSelectDesiredSeatError(this, e);
            }
        }

        /// <summary>
        /// Forwards a successful seat selection to OnSelectDesiredSeatSuccess with the two-string
        /// payload.
        /// </summary>
        private void SelectDesiredSeatSuccess(object sender, GenericEventArgs<string, string> e)
        {
            if (OnSelectDesiredSeatSuccess != null)
            {
                OnSelectDesiredSeatSuccess(this, e);
            }
        }
        #endregion

        #region See my cards event
        /// <summary>
        /// The error carries two strings while the success carries one.
        /// </summary>
        private void SeeMyCardsError(object sender, GenericEventArgs<string, string> e)
        {
            if (OnSeeMyCardsError != null)
            {
                OnSeeMyCardsError(this, e);
            }
        }

        /// <summary>
        /// Raises OnSeeMyCardsSuccess with the single string payload as received.
        /// </summary>
        private void SeeMyCardsSuccess(object sender, GenericEventArgs<string> e)
        {
            if (OnSeeMyCardsSuccess != null)
            {
                OnSeeMyCardsSuccess(this, e);
            }
        }
        #endregion

        #region Invite events
        /// <summary>
        /// The invite reply error carries two strings and the success one, mirroring the
        /// see-my-cards pair above.
        /// </summary>
        private void ReplyInviteToPrivateTableError(object sender, GenericEventArgs<string, string> e)
        {
            if(OnReplyInviteToPrivateTableError != null)
            {
                OnReplyInviteToPrivateTableError(this, e);
            }
        }

        private void ReplyInviteToPrivateTableSuccess(object sender, GenericEventArgs<string> e)
        {
            if(OnReplyInviteToPrivateTableSuccess != null)
            {
                OnReplyInviteToPrivateTableSuccess(this, e);
            }
        }
        #endregion
        #region Player Leave Events
        /// <summary>
        /// Standing up and leaving are separate events, so a subscriber interested in both must
        /// attach to each pair.
        /// </summary>
        private void PlayerStandUpFromTableError(object sender, GenericEventArgs<string> e)
        {
            if (OnPlayerStandUpFromTableError != null)
            {
                OnPlayerStandUpFromTableError(this, e);
            }
        }

        /// <summary>
        /// The stand-up success adds a Boolean to the string; it is passed through unread.
        /// </summary>
        private void PlayerStandUpFromTableSuccess(object sender, GenericEventArgs<string, Boolean> e)
        {
            if (OnPlayerStandUpFromTableSuccess != null)
            {
                OnPlayerStandUpFromTableSuccess(this, e);
            }
        }

        /// <summary>
        /// A failed leave request passes one string to OnPlayerLeaveTableError.
        /// </summary>
        private void PlayerLeaveTableError(object sender, GenericEventArgs<string> e)
        {
            if (OnPlayerLeaveTableError != null)
            {
                OnPlayerLeaveTableError(this, e);
            }
        }

        /// <summary>
        /// A successful leave passes one string to OnPlayerLeaveTableSuccess; unlike stand-up
        /// success, there is no extra flag.
        /// </summary>
        private void PlayerLeaveTableSuccess(object sender, GenericEventArgs<string> e)
        {
            if (OnPlayerLeaveTableSuccess != null)
            {
                OnPlayerLeaveTableSuccess(this, e);
            }
        }
        #endregion
        #region Player Bet Events
        /// <summary>
        /// The bet error is three strings, while the success below is a single
        /// BetSuccessInfoStruct, so the outcomes use different payload shapes.
        /// </summary>
        private void PlayerBetSetError(object sender, GenericEventArgs<string, string, string> e)
        {
            if (OnPlayerBetSetError != null)
            {
                OnPlayerBetSetError(this, e);
            }
        }

        /// <summary>
        /// Raises OnPlayerBetSetSuccess with the bet info struct unchanged.
        /// </summary>
        private void PlayerBetSetSuccess(object sender, GenericEventArgs<BetSuccessInfoStruct> e)
        {
            if (OnPlayerBetSetSuccess != null)
            {
                OnPlayerBetSetSuccess(this, e);
            }
        }
        #endregion

        #region Tournament
        /// <summary>
        /// The generic join pair and the tournament join pair are separate events with different
        /// success payloads: one string here, two for the tournament.
        /// </summary>
        private void JoinError(object sender, GenericEventArgs<string> e)
        {
            if (OnJoinError != null)
            {
                OnJoinError(this, e);
            }
        }

        /// <summary>
        /// Forwards a successful join to OnJoinSuccess with its string payload.
        /// </summary>
        private void JoinSuccess(object sender, GenericEventArgs<string> e)
        {
            if (OnJoinSuccess != null)
            {
                OnJoinSuccess(this, e);
            }
        }

        /// <summary>
        /// Tournament join success carries two strings, passed through in order.
        /// </summary>
        private void JoinTournamentSuccess(object sender, GenericEventArgs<string, string> e)
        {
            if (OnJoinTournamentSuccess != null)
            {
                OnJoinTournamentSuccess(this, e);
            }
        }

        /// <summary>
        /// A failed tournament join passes one string to OnJoinTournamentError.
        /// </summary>
        private void JoinTournamentError(object sender, GenericEventArgs<string> e)
        {
            if (OnJoinTournamentError != null)
            {
                OnJoinTournamentError(this, e);
            }

        }
        #endregion

        #region Table Invite events
        /// <summary>
        /// The invite error carries two strings.
        /// </summary>
        private void InviteFriendsToPrivateTableError(object sender, GenericEventArgs<string, string> e)
        {
            if(OnInviteFriendsToPrivateTableError != null)
            {
                OnInviteFriendsToPrivateTableError(this, e);
            }
        }

        /// <summary>
        /// The success pairs a string with a List&lt;Jid&gt;; the list is forwarded as is, so it
        /// may be empty.
        /// </summary>
        private void InviteFriendsToPrivateTableSuccess(object sender, GenericEventArgs<string, List<Jid>> e)
        {
            if(OnInviteFriendsToPrivateTableSuccess != null)
            {
                OnInviteFriendsToPrivateTableSuccess(this, e);
            }
        }

        /// <summary>
        /// Level list handlers sit in this region but follow the same pattern: a string on failure.
        /// </summary>
        private void LevelListError(object sender, GenericEventArgs<string> e)
        {
            if(OnLevelListError != null)
            {
                OnLevelListError(this, e);
            }
        }

        /// <summary>
        /// The List&lt;NordaVelLevelStruct&gt; is forwarded without checks, so an empty list is
        /// still a success.
        /// </summary>
        private void LevelListSuccess(object sender, GenericEventArgs<List<NordaVelLevelStruct>> e)
        {
            if(OnLevelListSuccess != null)
            {
                OnLevelListSuccess(this, e);
            }
        }
        #endregion

        #region Leaderboard
        /// <summary>
        /// A leaderboard failure passes one string to OnGetLeaderBoardError.
        /// </summary>
        private void GetLeaderBoardError(object sender, GenericEventArgs<string> e)
        {
            if (OnGetLeaderBoardError != null)
            {
                OnGetLeaderBoardError(this, e);
            }
        }

        /// <summary>
        /// The leaderboard list is passed on unsorted and unfiltered.
        /// </summary>
        private void GetLeaderBoardSuccess(object sender, GenericEventArgs<List<LeaderboardItemInfo>> e)
        {
            if (OnGetLeaderBoardSuccess != null)
            {
                OnGetLeaderBoardSuccess(this, e);
            }
        }
        #endregion

        #region Player Info
        /// <summary>
        /// Error and success both carry GetPlayerInfoTaskData, so one subscriber method with that
        /// signature can be attached to both events.
        /// </summary>
        private void PlayerInfoError(object sender, GenericEventArgs<GetPlayerInfoTaskData> e)
        {
            if (OnPlayerInfoError != null)
            {
                OnPlayerInfoError(this, e);
            }

        }

        private void PlayerInfoSuccess(object sender, GenericEventArgs<GetPlayerInfoTaskData> e)
        {
            if (OnPlayerInfoSuccess != null)
            {
                OnPlayerInfoSuccess(this, e);
            }
        }

        #endregion

        #region Social Table Invitation
        /// <summary>
        /// The invitation list is forwarded as received, so an empty list is still a success.
        /// </summary>
        private void GetInvitationListSuccess(object sender, GenericEventArgs<List<GameInvitationData>> e)
        {
            if (OnGetInvitationListSuccess != null)
            {
                OnGetInvitationListSuccess(this, e);
            }
        }

        /// <summary>
        /// Forwards the string error of the invitation list request to OnGetInvitationListError.
        /// </summary>
        private void GetInvitationListError(object sender, GenericEventArgs<string> e)
        {

            if (OnGetInvitationListError != null)
            {
                OnGetInvitationListError(this, e);
            }
        }
        #endregion

        #region Tips
        /// <summary>
        /// Like the player info pair, tip error and success share the GameDealerInfo payload type.
        /// </summary>
        private void TipDealerError(object sender, GenericEventArgs<GameDealerInfo> e)
        {
            if (OnTipDealerError != null)
            {
                OnTipDealerError(this, e);
            }
        }

        private void TipDealerSuccess(object sender, GenericEventArgs<GameDealerInfo> e)
        {
            if (OnTipDealerSuccess != null)
            {
                OnTipDealerSuccess(this, e);
            }
        }

        /// <summary>
        /// Changing the dealer reports errors as three strings and success as two, unlike the tip
        /// pair, which uses GameDealerInfo.
        /// </summary>
        private void ChangeDealerError(object sender, GenericEventArgs<string, string, string> e)
        {
            if (OnChangeDealerError != null)
            {
                OnChangeDealerError(this, e);
            }
        }


        /// <summary>
        /// Raises OnChangeDealerSuccess with the two-string payload under the same guard.
        /// </summary>
        private void ChangeDealerSuccess(object sender, GenericEventArgs<string, string> e)
        {
            if (OnChangeDealerSuccess != null)
            {
                OnChangeDealerSuccess(this, e);
            }
        }
        #endregion 

        #region Dealer Chat Action
        /// <summary>
        /// Error and success both carry GameChatActionStruct, so one handler signature fits both
        /// events.
        /// </summary>
        private void ChatActionError(object sender, GenericEventArgs<GameChatActionStruct> e)
        {
            if (OnChatActionError != null)
            {
                OnChatActionError(this, e);
            }

        }

        private void ChatActionSuccess(object sender, GenericEventArgs<GameChatActionStruct> e)
        {
            if (OnChatActionSuccess != null)
            {
                OnChatActionSuccess(this, e);
            }
        }
        #endregion

        #region Dealer Store Hash

        /// <summary>
        /// The dealer store hash pair mirrors the gift and theme hash pairs, except that its error
        /// carries a string rather than plain EventArgs.
        /// </summary>
        private void DealerStoreHashError(object sender, GenericEventArgs<string> e)
        {
            if (OnDealerStoreHashError != null)
            {
                OnDealerStoreHashError(this, e);
            }
        }

        /// <summary>
        /// String and string are the same type, so this signature matches the string payload used
        /// by the error handler above.
        /// </summary>
        private void DealerStoreHashSuccess(object sender, GenericEventArgs<String> e)
        {
            if (OnDealerStoreHashSuccess != null)
            {
                OnDealerStoreHashSuccess(this, e);
            }

        }
        #endregion

        #region Get Dealer Store Items
        /// <summary>
        /// The dealer store item error passes one string.
        /// </summary>
        private void DealerStoreItemsRetrieveError(object sender, GenericEventArgs<string> e)
        {
            if (OnDealerStoreItemsRetrieveError != null)
            {
                OnDealerStoreItemsRetrieveError(this, e);
            }
        }

        /// <summary>
        /// The GameDealerStoreStruct is passed through unread.
        /// </summary>
        private void DealerStoreItemsRetrieveSuccess(object sender, GenericEventArgs<GameDealerStoreStruct> e)
        {
            if (OnDealerStoreItemsRetrieveSuccess != null)
            {
                OnDealerStoreItemsRetrieveSuccess(this, e);
            }
        }
        #endregion

        #region Get leaderboardFriendInfo
        /// <summary>
        /// A failed friend info lookup passes one string.
        /// </summary>
        private void GetLeaderboardFriendInfoError(object sender, GenericEventArgs<string> e)
        {
            if (OnGetLeaderboardFriendInfoError != null)
            {
                OnGetLeaderboardFriendInfoError(this, e);
            }
        }

        /// <summary>
        /// Success carries a single PlayerTableInfo for the requested friend entry.
        /// </summary>
        private void GetLeaderboardFriendInfoSuccess(object sender, GenericEventArgs<PlayerTableInfo> e)
        {
            if (OnGetLeaderboardFriendInfoSuccess != null)
            {
                OnGetLeaderboardFriendInfoSuccess(this, e);
            }
        }
        #endregion

        #region Theme_Store
        /// <summary>
        /// A failed theme purchase passes one string.
        /// </summary>
        private void BuyThemeError(object sender, GenericEventArgs<string> e)
        {
            if (OnBuyThemeError != null)
            {
                OnBuyThemeError(this, e);
            }
        }

        /// <summary>
        /// The purchase success payload is an int followed by three strings; subscribers must match
        /// that exact order of type arguments.
        /// </summary>
        private void BuyThemeSuccess(object sender, GenericEventArgs<int, string, string, string> e)
        {
            if (OnBuyThemeSuccess != null)
            {
                OnBuyThemeSuccess(this, e);
            }
        }

        /// <summary>
        /// The theme store item error sits in this region, while its success counterpart is in the
        /// next one.
        /// </summary>
        private void ThemeStoreItemsError(object sender, GenericEventArgs<string> e)
        {
            if (OnThemeStoreItemsError != null)
            {
                OnThemeStoreItemsError(this, e);
            }
        }
        #endregion

        #region Get Theme Store Items
        /// <summary>
        /// Without braces, the if still governs only the single raise below, so behaviour matches
        /// the braced handlers.
        /// </summary>
        private void ThemeStoreItemsSuccess(object sender, GenericEventArgs<string, VirtualThemeStore> e)
        {
            if(OnThemeStoreItemsSuccess != null)
                this.OnThemeStoreItemsSuccess(this, e);
        }
        #endregion

        #region Theme Store Hash
        /// <summary>
        /// The theme store hash pair uses a string for both error and success.
        /// </summary>
        private void ThemeStoreHashError(object sender, GenericEventArgs<string> e)
        {
            if (OnThemeStoreHashError != null)
            {
                OnThemeStoreHashError(this, e);
            }
        }

        /// <summary>
        /// Raises OnThemeStoreHashSuccess with the hash string as received.
        /// </summary>
        private void ThemeStoreHashSuccess(object sender, GenericEventArgs<string> e)
        {
            if (OnThemeStoreHashSuccess != null)
            {
                OnThemeStoreHashSuccess(this, e);
            }
        }
        #endregion
        /// <summary>
        /// Table money updates arrive as three strings and are relayed without parsing, so any
        /// number conversion happens in subscribers.
        /// </summary>
        private void TablePlayerMoneyUpdateReceived(object sender, GenericEventArgs<String, String, String> e)
        {
            if (OnTablePlayerMoneyUpdateReceived != null)
            {
                OnTablePlayerMoneyUpdateReceived(this, e);
            }
        }

        /// <summary>
        /// Raises OnTournamentInfoReceived with the TournamentInfoStruct unchanged.
        /// </summary>
        private void TournamentInfoReceived(object sender, GenericEventArgs<TournamentInfoStruct> e)
        {
            if (OnTournamentInfoReceived != null)
            {
                OnTournamentInfoReceived(this, e);
            }
        }

        /// <summary>
        /// Turn updates are forwarded as they arrive, and this handler keeps no record of whose
        /// turn it is.
        /// </summary>
        private void PlayerTurnUpdateReceived(object sender, GenericEventArgs<NordaVelPlayerTurnStruct> e)
        {

            if (OnPlayerTurnUpdateReceived != null)
            {
                OnPlayerTurnUpdateReceived(this, e);
            }
        }

        /// <summary>
        /// A received gift carries two strings and an int, passed on in that order.
        /// </summary>
        private void RecvGiftItemSuccess(object sender, GenericEventArgs<string, string, int> e)
        {
            if(OnRecvGiftItemSuccess != null)
            {
                OnRecvGiftItemSuccess(this, e);
            }
        }


        /// <summary>
        /// Unlike the other success and error pairs, these two sit outside any region.
        /// </summary>
        private void BuyGiftSuccess(object sender, GenericEventArgs<String> e)
        {
            if (this.OnBuyGiftSuccess != null)
            {
                OnBuyGiftSuccess(this, e);
            }
        }

        /// <summary>
        /// A failed gift purchase uses plain EventArgs, so subscribers get no error text.
        /// </summary>
        private void BuyGiftError(object sender, EventArgs e)
        {
            if (this.OnBuyGiftError != null)
            {
                OnBuyGiftError(this, e);
            }
        }
        #region Dealer Send Events
        /// <summary>
        /// The card distribution payload is two strings, forwarded without parsing.
        /// </summary>
        private void DistributeCardsReceived(object sender, GenericEventArgs<String, String> e)
        {
            if (OnDistributeCardsReceived != null)
            {
                OnDistributeCardsReceived(this, e);
            }
        }

        /// <summary>
        /// Tip, dealer change and dealer message notifications all carry GameDealerInfo, so one
        /// subscriber method can handle all three.
        /// </summary>
        private void TipDealerReceived(object sender, GenericEventArgs<GameDealerInfo> e)
        {
            if (OnTipDealerReceived != null)
            {
                OnTipDealerReceived(this, e);
            }
        }

        /// <summary>
        /// Raises OnChangeDealerReceived with the GameDealerInfo payload under the same guard.
        /// </summary>
        private void ChangeDealerReceived(object sender, GenericEventArgs<GameDealerInfo> e)
        {
            if (OnChangeDealerReceived != null)
            {
                OnChangeDealerReceived(this, e);
            }
        }

        /// <summary>
        /// Raises OnDealerMessageReceived with the GameDealerInfo payload under the same guard.
        /// </summary>
        private void DealerMessageReceived(object sender, GenericEventArgs<GameDealerInfo> e)
        {
            if (OnDealerMessageReceived != null)
            {
                OnDealerMessageReceived(this, e);
            }
        }
        #endregion

        /// <summary>
        /// The round result struct is forwarded as received, under the same null guard as the rest.
        /// </summary>
        private void WinnerReceived(object sender, GenericEventArgs<NordaVelResultStruct> e)
        {
            if (OnWinnerReceived != null)
            {
                OnWinnerReceived(this, e);
            }
        }
    }
}

/*
 * Shared vocabulary for the engine layer: request codes, notification codes, view, call, login and
 * connection states, and plain structs that carry a Jid together with text fields between
 * components. None of these types has behavior; the only executable piece is the Threadswitching
 * delegate type. Every enum here relies on implicit numbering from zero, so the order of members
 * fixes each integer value. The structs are value types, so an unset field is null, false or zero,
 * and copying a struct copies its fields while arrays and lists inside it stay shared.
 */
using System.Collections.Generic;
using libjingleCSharp.Source.XMPP;

namespace libjingleCSharp.Source.engine
{
    /// <summary>
    /// Chat is 0, Call is 1, Sms is 2; an uninitialized ApplicationViews variable therefore means
    /// Chat.
    /// </summary>
    public enum ApplicationViews
    {
        Chat,
        Call,
        Sms,
    }

    /// <summary>
    /// Request codes whose integers come from position, for example MSG_LOGIN is 0, MSG_CLEAR is 1
    /// and MSG_LOGOUT is 2. Adding a member anywhere but the end renumbers every member after it.
    /// </summary>
    public enum JabberMessageType
    {
        MSG_LOGIN,
        MSG_CLEAR,
        MSG_LOGOUT,
        MSG_POLL,
        MSG_SETBANDWIDTH,
        MSG_LOUDSPEAKER,
        MSG_VOLUME,
        MSG_SETQUALITY,
        MSG_SETZOOMFACTOR,
        MSG_PAUSE,
        MSG_PLAY,
        MSG_STARTPING,
        MSG_POLL_ENGINE_TIMER,
        MSG_CONNECTING_TIMER,
        MSG_LOGGINGIN_TIMER,
        MSG_INIT_AUDIOSESSION,
        MSG_SETDEVICEID,
        MSG_SENDCONTACTS,
        MSG_GETMESSAGINGRESOURCE,
        MSG_SPSPPS176x144_DATAREC,
        MSG_TRY_SYNCHRONIZATION,
        MSG_PAYMENTRECEIPT,
        MSG_AUTHCODE,
        MSG_AUTHENTICATION,
        MSG_REMOVEAUTH,
        MSG_END,
        MSG_MUTE_AUDIO,
        MSG_UNMUTE_AUDIO,
        MSG_MUTE_VIDEO,
        MSG_UNMUTE_VIDEO,
        MSG_MERGEAUTHENTICATION,
        MSG_SETDEVICETOKEN,
        MSG_SET_VCARD,
        MSG_GET_VCARD,
        MSG_SEND_MESSAGE,
        MSG_GET_PLAYER_STATS,
        MSG_GET_PLAYER_INFO,
        MSG_INVITE_FRIENDS,
        MSG_SEND_INVITE_RESPONSE,
        MSG_CREATE_TABLE,
        MSG_JOIN_PUBLIC_TABLE,
        MSG_JOIN_TOURNAMENT,
        MSG_GET_LEADER_BOARD,
        MSG_GET_GAME_INVITATIONS_LIST,
        MSG_GET_ACTIVE_TABLE,
        MSG_REJOIN_TABLE,
        MSG_GET_PROMOTIONAL_GAMES,
        MSG_CHANGE_NAME_REQUEST,
        MSG_SET_FACEBOOK_INVITATION,
        MSG_GET_ROSTER_LIST,
        MSG_GET_PDMS,
        MSG_CHANGE_PERIODIC_PING,
        MSG_PAYMENT_RECEIPT,
        MSG_GAMECENTER_CHECK,
        MSG_BET_SET,
        MSG_LEAVE_TABLE,
        MSG_STAND_UP,
        MSG_REPLY_GAME_REQUEST,
        MSG_SELECT_DESIRED_SEAT,
        MSG_SHOW_REPLY_CARDS,
        MSG_SIDESHOW_REPLY_NordaVel_CARDS,
        MSG_SIDE_SHOW_NordaVel_CARDS,
        MSG_SHOW_NordaVel_CARDS,
        MSG_SEE_NordaVel_CARDS,
        MSG_GET_INVITATIONLIST,
        MSG_GET_NordaVel_LEVELS,
        MSG_TIP_DEALER,
        MSG_CHANGE_DEALER,
        MSG_GAME_CHAT_ACTION,
        MSG_DEALER_STORE_HASH,
        MSG_DEALER_STORE_ITEMS,
        MSG_FRIEND_TABLE_INFO,
        MSG_GET_THEME_STORE_HASH,
        MSG_GET_THEME_STORE_ITEMS,
        MSG_PURCHASE_THEME,
        MSG_GET_INAPP_PRODUCTS_LIST,
        MSG_GET_GIFTS_STORE_HASH,
        MSG_GET_GIFTS_STORE_ITEMS,
        MSG_BUY_GIFT,
        MSG_CLAIM_OFFER,
        MSG_GET_VARIATION_LIST,
        MSG_JOIN_VARIATION_TABLE,
        MSG_SELECT_VARIATION,
        MSG_CREATE_SPAWN_EVENT,
        MSG_END_TURN_EVENT,
        MSG_GOOGLE_ACCOUNT_REQUEST,
        MSG_LOAD_MAP,
        MSG_FIGHTING_LOGS,
        MSG_SINGLE_PLAYER_MAP,
        MSG_DAILY_GIFTS,
        MSG_UDATE_DATA,
        MSG_CREATE_EDIT_SANGATHAN,
        MSG_GET_LEGION_LIST,
        MSG_GET_LEGION_COMPLETE,
        MSG_JOIN_LEGION,
        MSG_REQUEST_FOR_TROOPS,
        MSG_DONATE_CLAN_TROOPS,
        MSG_LEAVE_SANGATHAN,
        MSG_GET_SERVER_TIME,
        MSG_GET_CURRENCY_CONVERSION_FACTOR,
        MSG_NOTIFY_INAPP,
        MSG_GET_USER_PROFILE,
        MSG_SEND_CHAT,
        MSG_SAVE_ATTACK_DATA,
        MSG_SET_FOREST_STATUS,
        MSG_GET_FOREST_STATUS,
        MSG_BUY_RESOURCE_BY_COIN,
        MSG_BAND_MAIL_SENT,
        MSG_GET_ALL_CHAT,
        MSG_CHECK_FB_LOGIN,
        MSG_SEND_GIFT,
        MSG_SEND_BAND_INVITE,
        MSG_REQUEST_GIFT,
        MSG_GET_LEADER_BOARD_DETAILS,
        MSG_SAVE_LOOT,
        MSG_GET_NEW_OPPONENT,
        MSG_REBUILD_ARMY,
        MSG_KICK_USER_FROM_SANGATHAN,
        MSG_RES_TO_BAND_JOIN_REQ,
        MSG_REMOVE_FROM_BAND,
        MSG_CHECK_SYNC,
        MSG_GET_RANK_STATUS,
        MSG_RESET_TROOP_REQUEST_TIMER,
        MSG_CHECK_CONNECTIVITY,
        MSG_GAME_CENTER_REQUEST,
        MSG_GET_ALL_ACHIEVEMENTS,
        MSG_UNLOCK_MULTIPLAYER
    }

    /// <summary>
    /// Notification codes numbered from 0, starting at MSG_MESSAGE_RECEIVED_NORMAL; as with
    /// JabberMessageType, only appending at the end keeps the existing integers stable.
    /// </summary>
    public enum JabberMessages
    {
        MSG_MESSAGE_RECEIVED_NORMAL,
        MSG_MESSAGE_RECEIVED_SUBJECT_B,
        MSG_MESSAGE_RECEIVED_SUBJECT,
        MSG_LOGGEDIN,
        MSG_LOGGEDOUT,
        MSG_USERUPDATE,
        MSG_MESSAGE_SYNC_SUCCESS,
        MSG_MESSAGE_SYNC_MESSAGE,
        MSG_MESSAGE_RECEIVED,
        MSG_MESSAGE_SUCCESS,
        MSG_MESSAGE_DELIVERED,
        MSG_JABBERSTATECHANGE,
        MSG_LOGGEDOUT_RECONNECT,
        MSG_KEY_TIMEOUT,
        MSG_KEY_ERROR,
        MSG_KEY_MATCHED,
        MSG_ROSTER_ADD_ERROR,
        MSG_MESSAGE_RECEIVED_OLD,
        MSG_AUDIOVIDEO_FOCUSCHANGE,
        MSG_AUDIOVIDEO_MYTERMINATE,
        MSG_AUDIOVIDEO_RECTERMINATE,
        MSG_OUT_AUDIOVIDEO,
        MSG_AUDIOVIDEO_ACCEPTED,
        MSG_AUDIOVIDEO_AWNSERED,
        MSG_IN_AUDIOVIDEO,
        MSG_DRAW_VIDEO_RECIEVED,
        MSG_DRAW_VIDEO_SENT,
        MSG_STOP_MISSEDCALL_TIMER,
        MSG_FILESTATE,
        MSG_FILEPROGRESS,
        MSG_FILESHAREINIT,
        MSG_FILESHARE_MANIFESTUPDATE,
        MSG_CHANNEL_STATE,
        MSG_CHANNEL_QUALITY_AUDIO,
        MSG_CHANNEL_QUALITY_VIDEO,
        MSG_RTT_RECIEVED,
        MSG_FPS_RECVD,
        REMOVE_NOTIFICATION,
        REMOVE_NOTIFICATION_END,
        MESSAGE_TIME_STAMP,
        MESSAGE_TIME_STAMP_END,
        MSG_LICENSE_INFO_ERROR,
        MSG_LICENSE_INFO_EXPIRED,
        MSG_LICENSE_INFO_GET_UPDATE,
        MSG_LICENSE_INFO_SET_UPDATE,
        GAME_START_SUCCESS,
        GAME_START_RESPONSE_SUCCESS,
        GAME_START_REQUEST_RECIEVED,
        GAME_START_RESPONSE_RECIEVED,
        HAND_CARD_RECIEVED,
        FLOOR_CARD_RECIEVED,
        GAME_BEGIN_SUCCESS,
        MSG_BID_SUCCESS,
        CARDS_MOVE_RECIEVED,
        SEND_MOVE_SUCCESS,
        MSG_CONTACTS_SUCCESS,
        MSG_BID_RECIEVED,
        GAME_BEGIN_RECIEVED,
        GAME_RESULT_RECIEVED,
        GAME_SYNC_SUCCESS,
        GAME_QUIT_RECIEVED,
        QUIT_GAME_SUCCESS,
        MSG_FRIENDLIST,
        MSG_VCARD,
        MSG_MY_VCARD,
        RANDOM_USER_LIST,
        GAME_LIST_RECIEVED,
        SEND_MOVE_ERROR,
        GAME_HASH_SUCCESS,
        GAME_HASH_ERROR,
        GAME_LIST_ERROR,
        MSG_PLAYER_STATS,
        MSG_PLAYER_STATS_ERROR,
        GAME_START_ERROR,
        GAME_START_RESPONSE_ERROR,
        MSG_BID_ERROR,
        GAME_SYNC_ERROR,
        GAME_BEGIN_ERROR,
        QUIT_GAME_ERROR,
        MSG_SERVER_NOTIFICATION,
        MSG_FACEBOOK_POST_REQUEST
    }

    /// <summary>
    /// Mutable value type: assigning it copies the strings and flags, but the image byte array is
    /// shared between the copies, so changing its bytes affects both. If left unset, m_mine is
    /// false and image is null.
    /// </summary>
    public struct VCardInfoStrt
    {
        public string m_hash;
        public string m_imagePath;
        public Jid m_jid;
        public string m_phone;
        public string m_nick;
        public string m_id;
        public bool m_mine;
        public byte[] image;
    }

    public enum ItemType
    {
        ITEM_MESSAGING,
        ITEM_PHONE,
        ITEM_EMAIL,
        ITEM_ADDRESS,
        ITEM_URL,
        ITEM_NOTE
    }

    public enum Gender
    {
        Unknown,
        Male,
        Female
    }

    /// <summary>
    /// Each field is a string that defaults to null, so an unset field arrives as null rather than
    /// empty.
    /// </summary>
    public struct MessageLicenceInfo
    {
        public string to;
        public string deviceId;
        public string deviceType;
        public string version;
        public string username;
        public string password;
    }

    /// <summary>
    /// sync defaults to false when the struct is created without setting it.
    /// </summary>
    public struct MessageSyncronize
    {
        public Jid jid;
        public bool sync;
    }

    public struct MessageSend
    {
        public Jid jid;
        public string str;
        public string nick;
    }

    /// <summary>
    /// CHAT_MESSAGE is 0 and BOT_ERROR is 6; the error kinds come last.
    /// </summary>
    public enum MessageReceivedType
    {
        CHAT_MESSAGE,
        BOT_MESSAGE,
        GROUPCHAT_MESSAGE,
        SUBJECT_MESSAGE,
        SUBJECT_BODY_MESSAGE,
        CHAT_ERROR,
        BOT_ERROR
    }

    /// <summary>
    /// Values run from MESSAGE_PENDING as 0 to MESSAGE_READ as 3, in the order the names suggest a
    /// message passes through.
    /// </summary>
    public enum MESSAGE_DELIVERY_STATUS
    {
        MESSAGE_PENDING,
        MESSAGE_SENDING,
        MESSAGE_DELIVERED,
        MESSAGE_READ
    }
    public enum MESSAGE_DIRECTION
    {
        RECEIVED_MESSAGE, //=0
        SENT_MESSAGE
    }
    public enum MESSAGE_ID_TYPE
    {
        MESSAGE_ID_TYPE_PHONE,
        MESSAGE_ID_TYPE_EMAIL
    }

    public struct MessageMakeCall
    {
        public Jid jid;
        public string number;
        public cricket.AudioVideoSessionType sessionType;
    }

    /// <summary>
    /// NODIRECTION is 0 and is therefore the default; ALLCALLS is 4.
    /// </summary>
    public enum CallDirection
    {
        NODIRECTION,
        MISSEDCALL,
        INCALL,
        OUTCALL,
        ALLCALLS,
    }

    /// <summary>
    /// Win is 0, so a default GameResultType reads as a win.
    /// </summary>
    public enum GameResultType
    {
        Win,
        Loose,
        Tie
    }

    public enum RosterOutType
    {
        BUDDYLIST,
        ADDBUDDY,
        ADDCALLBUDDY,
        REMOVEBUDDY
    }

    /// <summary>
    /// ERROR_NONE is 0, so a default value means no error; ERROR_REGISTERATION_CONFLICT is 13.
    /// </summary>
    public enum LogginError
    {
        ERROR_NONE,
        ERROR_XML,
        ERROR_STREAM,
        ERROR_VERSION,
        ERROR_UNAUTHORIZED,
        ERROR_TLS,
        ERROR_AUTH,
        ERROR_BIND,
        ERROR_CONNECTION_CLOSED,
        ERROR_DOCUMENT_CLOSED,
        ERROR_SOCKET,
        ERROR_NETWORK_TIMEOUT,
        ERROR_MISSING_USERNAME,
        ERROR_REGISTERATION_CONFLICT,
    }

    /// <summary>
    /// STATE_NONE is 0 and is the default; STATE_CLOSED is 4.
    /// </summary>
    public enum JabberState
    {
        STATE_NONE,
        STATE_START,
        STATE_OPENING,
        STATE_OPEN,
        STATE_CLOSED,
    }

    /// <summary>
    /// Because of params, callers may pass any number of arguments, including none; they arrive as
    /// one object array, which is empty rather than null when none are given.
    /// </summary>
    public delegate void Threadswitching(params object[] parameters);

    /* connection states for public use */
    public enum MessagingAuthenticationState
    {
        /* Don't even have messaging configured */
        AUTH_STATE_NONE,
        /* Have a username and password, but not yet registered (can't connect) */
        AUTH_STATE_CONFIGURED,
        /* Have successfully registered! (can connect, all good) */
        AUTH_STATE_REGISTERED,
        /// <summary>
        /// Has the value 3, after the three states described above.
        /// </summary>
        AUTH_STATE_RECEIVED
    }

    /// <summary>
    /// m_disable and m_registered both default to false, so an unset struct reads as enabled and
    /// not registered.
    /// </summary>
    public struct SIPInfoStrt
    {
        public MelvizoMap m_settingsMap;
        public bool m_disable;
        public bool m_registered;
        public Jid m_server;
        public string m_sipGateway;
    }

    /// <summary>
    /// Every field is a string, including the counts, so nothing here ensures the values are
    /// numeric.
    /// </summary>
    public struct PlayerStats
    {
        public string PlayerId;
        public string Game;
        public string Won;
        public string Lost;
        public string Rank;
        public string Rating;
        public string LastPlayed;
    }

    public struct RandomUserListItemStruct
    {
        public string m_userId;
        public string m_userName;
        public string m_won;
        public string m_lost;
    }

    public struct GamesListItemStruct
    {
        public string m_playerFbId;
        public string m_playerJabberId;
        public string m_playerName;
        public string m_gameId;
        public string m_gameName;
        public string m_gameState;
        public string m_lastMoveTime;
        /// <summary>
        /// Defaults to false when not set.
        /// </summary>
        public bool m_dealer;
    }
    public struct ChannelInfo
    {
        public string iChannelName;
        public string iChannelInfo;
        public string iChannelNumber;
    }

    /// <summary>
    /// Its fields have no access modifier, so they are private to the struct. The List field is a
    /// reference, so copies of the struct share one list.
    /// </summary>
    public struct ChannelListStruct
    {
        Jid iJid;
        List<ChannelInfo> iChannelList;
    }

    /// <summary>
    /// Internal to the assembly; the time is held as a string, not a parsed value.
    /// </summary>
    internal struct RejoinConfStruct
    {
        public Jid m_jid;
        public string m_time;
    }

    /// <summary>
    /// Internal to the assembly; it groups a Jabber instance with a user name, a Jid and a password
    /// string.
    /// </summary>
    internal struct RegisterQueryStrt
    {
        public Jabber m_jabber;
        public string m_userName;
        public Jid m_jid;
        public string m_password;
    }
}

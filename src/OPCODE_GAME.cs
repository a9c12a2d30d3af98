/*
 * Declares OPCODE_GAME, a set of fixed integer codes laid out in numeric blocks with gaps between
 * them. Every member carries an OriginalName attribute from Google.Protobuf.Reflection, so
 * protobuf reflection and its JSON formatting and parsing use that attribute's spelling instead of
 * the C# identifier. No code runs here: the numbers themselves are the contract, so an integer
 * that has been stored or sent maps back to the same member only while each value stays unchanged.
 * Members are declared mostly in rising numeric order, with one placed out of order, and several
 * blocks close with a member sitting at the top of their span.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

/// <summary>
/// No base type is given, so the underlying type is int and the values run from 0 up to 12000. The
/// enum sits in the global namespace, so other code names it without a using directive for a
/// namespace.
/// </summary>
public enum OPCODE_GAME
{
    /// <summary>
    /// OpBegin is the only member with value 0. So default(OPCODE_GAME), a new array element and an
    /// unassigned field of this type all read as OpBegin, and such a value can't be told apart from
    /// an explicit OpBegin.
    /// </summary>
    [OriginalName("OP_BEGIN")]
    OpBegin = 0,
    [OriginalName("OP_REGISTER")]
    OpRegister = 1,
    /// <summary>
    /// The attribute gives the name protobuf uses for the value. For example, OpShopping = 2 is
    /// written as "OP_SHOPPING" in JSON, and that string is read back as 2, whatever the C# member
    /// is called.
    /// </summary>
    [OriginalName("OP_SHOPPING")]
    OpShopping = 2,
    [OriginalName("OP_LOADING")]
    OpLoading = 3,
    /// <summary>
    /// Values 4 and 5 have no member, yet the cast (OPCODE_GAME)4 still compiles and runs. The
    /// result has no name: ToString returns "4" and Enum.IsDefined reports false, so a switch over
    /// these members needs a default branch for such numbers.
    /// </summary>
    [OriginalName("OP_CLIENT_READY")]
    OpClientReady = 6,
    [OriginalName("OP_CLIENT_NO_READY")]
    OpClientNoReady = 7,
    /// <summary>
    /// The numbering jumps from 7 straight to 21, so 8 to 20 have no member. Further on, 25 to 28
    /// are skipped in the same way before OpListenPlayer = 29.
    /// </summary>
    [OriginalName("OP_ENDURANCE")]
    OpEndurance = 21,
    [OriginalName("OP_CHECK_VERSION")]
    OpCheckVersion = 22,
    [OriginalName("OP_MASTER")]
    OpMaster = 23,
    [OriginalName("OP_LOGOUT")]
    OpLogout = 24,
    [OriginalName("OP_LISTEN_PLAYER")]
    OpListenPlayer = 29,
    [OriginalName("OP_REQUEST_BOSS")]
    OpRequestBoss = 30,
    [OriginalName("OP_PUSH_BOSS")]
    OpPushBoss = 31,
    [OriginalName("OP_KICK_OUT_LEVEL")]
    OpKickOutLevel = 32,
    [OriginalName("OP_IAP_REQUEST")]
    OpIapRequest = 33,
    [OriginalName("OP_IAP_RESPONSE")]
    OpIapResponse = 34,
    [OriginalName("OP_IAP91_REQUEST")]
    OpIap91Request = 35,
    [OriginalName("OP_IAP91_CANCEL_REQUEST")]
    OpIap91CancelRequest = 36,
    [OriginalName("OP_IAP91_RESPONSE")]
    OpIap91Response = 37,
    [OriginalName("OP_REQUEST_FRIEND_LIST")]
    OpRequestFriendList = 38,
    [OriginalName("OP_PUSH_FRIEND_LIST")]
    OpPushFriendList = 39,
    [OriginalName("OP_MANAGE_FRIEND")]
    OpManageFriend = 40,
    /// <summary>
    /// 41 and 42 are skipped after OpManageFriend = 40, and 52 and 53 after OpOppDisconnected = 51.
    /// The codes on either side of each gap are therefore not one apart.
    /// </summary>
    [OriginalName("OP_REQUEST_MESSAGES")]
    OpRequestMessages = 43,
    [OriginalName("OP_PUSH_MESSAGES")]
    OpPushMessages = 44,
    [OriginalName("OP_MANAGE_MESSAGE")]
    OpManageMessage = 45,
    [OriginalName("OP_SEND_MESSAGE")]
    OpSendMessage = 46,
    [OriginalName("OP_REQUEST_ACTIVITY")]
    OpRequestActivity = 47,
    [OriginalName("OP_PUSH_ACTIVITY")]
    OpPushActivity = 48,
    [OriginalName("OP_REQUEST_ACTIVITY_LEADERBOARD")]
    OpRequestActivityLeaderboard = 49,
    [OriginalName("OP_PUSH_ACTIVITY_LEADERBOARD")]
    OpPushActivityLeaderboard = 50,
    [OriginalName("OP_OPP_DISCONNECTED")]
    OpOppDisconnected = 51,
    [OriginalName("OP_REQUEST_IAP_DESC")]
    OpRequestIapDesc = 54,
    [OriginalName("OP_PUSH_IAP_DESC")]
    OpPushIapDesc = 55,
    /// <summary>
    /// After 56 to 59 are skipped, every value from 60 through 161 is taken in declaration order.
    /// In this stretch a member's value is 60 plus its position counted from OpTreasureChest; for
    /// example, OpGuilds is 24 entries further down and holds 84.
    /// </summary>
    [OriginalName("OP_TREASURE_CHEST")]
    OpTreasureChest = 60,
    [OriginalName("OP_ACTIVITY_JOIN_TEAM")]
    OpActivityJoinTeam = 61,
    [OriginalName("OP_JOIN_ROOM")]
    OpJoinRoom = 62,
    [OriginalName("OP_REQUEST_ROOM_DATA")]
    OpRequestRoomData = 63,
    [OriginalName("OP_PUSH_ROOM_DATA")]
    OpPushRoomData = 64,
    [OriginalName("OP_LISTEN_ROOM_ONLINE_COUNT")]
    OpListenRoomOnlineCount = 65,
    [OriginalName("OP_PUSH_ROOM_ONLINE_COUNT")]
    OpPushRoomOnlineCount = 66,
    [OriginalName("OP_CHECK_RESOURCE")]
    OpCheckResource = 67,
    [OriginalName("OP_PUSH_RESOURCE")]
    OpPushResource = 68,
    [OriginalName("OP_REQUEST_GAMBLING")]
    OpRequestGambling = 69,
    [OriginalName("OP_PUSH_GAMBLING")]
    OpPushGambling = 70,
    [OriginalName("OP_UPDATE_GAMBLING")]
    OpUpdateGambling = 71,
    [OriginalName("OP_GAMBLING_CREATE_GAME")]
    OpGamblingCreateGame = 72,
    [OriginalName("OP_GAMBLING_JOIN_GAME")]
    OpGamblingJoinGame = 73,
    [OriginalName("OP_GET_RELIEF")]
    OpGetRelief = 74,
    [OriginalName("OP_ACCEPT_STREAK")]
    OpAcceptStreak = 75,
    [OriginalName("OP_TRAINING_PRICE")]
    OpTrainingPrice = 76,
    [OriginalName("OP_TRAINING_ATTS")]
    OpTrainingAtts = 77,
    [OriginalName("OP_ACCEPT_TRAINING_ATTS")]
    OpAcceptTrainingAtts = 78,
    [OriginalName("OP_CLASSIC_MATCH_INFO")]
    OpClassicMatchInfo = 79,
    [OriginalName("OP_ACHIEVEMENTS_INFO")]
    OpAchievementsInfo = 80,
    [OriginalName("OP_ACHIEVE_ACHIEVEMENT")]
    OpAchieveAchievement = 81,
    [OriginalName("OP_IAP_FIRST_TIME_AWARDS")]
    OpIapFirstTimeAwards = 82,
    [OriginalName("OP_SUCCESSFUL_SHARING")]
    OpSuccessfulSharing = 83,
    [OriginalName("OP_GUILDS")]
    OpGuilds = 84,
    [OriginalName("OP_GUILD_JOIN")]
    OpGuildJoin = 85,
    [OriginalName("OP_GUILD_BET")]
    OpGuildBet = 86,
    [OriginalName("OP_HORN")]
    OpHorn = 87,
    [OriginalName("OP_ROULETTE")]
    OpRoulette = 88,
    [OriginalName("OP_ROULETTE_BUY")]
    OpRouletteBuy = 89,
    [OriginalName("OP_REQUEST_GOALDATA")]
    OpRequestGoaldata = 90,
    [OriginalName("OP_PUSH_GOALDATA")]
    OpPushGoaldata = 91,
    [OriginalName("OP_QIHOO_REQUEST_USERINFO")]
    OpQihooRequestUserinfo = 92,
    [OriginalName("OP_QIHOO_PUSH_USERINFO")]
    OpQihooPushUserinfo = 93,
    [OriginalName("OP_QIHOO_REQUEST_IAPINFO")]
    OpQihooRequestIapinfo = 94,
    [OriginalName("OP_QIHOO_PUSH_IAPINFO")]
    OpQihooPushIapinfo = 95,
    [OriginalName("OP_GUILD_EDIT")]
    OpGuildEdit = 96,
    [OriginalName("OP_GUILD_CHANGE_ROLE")]
    OpGuildChangeRole = 97,
    [OriginalName("OP_GUILD_LEAVE")]
    OpGuildLeave = 98,
    [OriginalName("OP_GOOGLE_IAP_REQUEST")]
    OpGoogleIapRequest = 99,
    [OriginalName("OP_GOOGLE_IAP_COMPLETE")]
    OpGoogleIapComplete = 100,
    [OriginalName("OP_CHECK_TUNNEL_VERSION")]
    OpCheckTunnelVersion = 101,
    [OriginalName("OP_CANCEL_MATCH")]
    OpCancelMatch = 102,
    [OriginalName("OP_TAPJOY_CURRENCY")]
    OpTapjoyCurrency = 103,
    [OriginalName("OP_USER_CLICK_LOG")]
    OpUserClickLog = 104,
    [OriginalName("OP_GOOGLE_IAP_COMPLETE_V3")]
    OpGoogleIapCompleteV3 = 105,
    [OriginalName("OP_RESTORE_FANS")]
    OpRestoreFans = 106,
    [OriginalName("OP_CHECK_NEW_MESSAGES")]
    OpCheckNewMessages = 107,
    [OriginalName("OP_FACEBOOK_FRIENDS")]
    OpFacebookFriends = 108,
    [OriginalName("OP_REQUEST_FACEBOOK_FRIEND_GIFT")]
    OpRequestFacebookFriendGift = 109,
    [OriginalName("OP_INSERT_HAVESENDID")]
    OpInsertHavesendid = 110,
    [OriginalName("OP_GET_GIFT_REQUEST_RECORD")]
    OpGetGiftRequestRecord = 111,
    /// <summary>
    /// The attribute keeps the mixed-case spelling "OP_GET_haveRequestGift_ID", and that is the
    /// form protobuf writes in JSON, while the C# member is OpGetHaveRequestGiftId. Renaming the
    /// member leaves that text unchanged; editing the attribute changes it.
    /// </summary>
    [OriginalName("OP_GET_haveRequestGift_ID")]
    OpGetHaveRequestGiftId = 112,
    [OriginalName("OP_TEST_INVITE_TABLE")]
    OpTestInviteTable = 113,
    [OriginalName("OP_GET_HAVE_INVITE_ID")]
    OpGetHaveInviteId = 114,
    [OriginalName("OP_ASSIGN_OPPONENT_RECEIVED")]
    OpAssignOpponentReceived = 115,
    [OriginalName("OP_INSERT_HAVE_SEND_GIFT_ID")]
    OpInsertHaveSendGiftId = 116,
    [OriginalName("OP_INSERT_HAVEINVITE_JION_ID")]
    OpInsertHaveinviteJionId = 117,
    [OriginalName("OP_GET_GUILD_INVITE_RECORD")]
    OpGetGuildInviteRecord = 118,
    [OriginalName("OP_PUSH_INVITE_JOINTEAM_IDS")]
    OpPushInviteJointeamIds = 119,
    [OriginalName("OP_MOBILE_REQUEST_IAPINFO")]
    OpMobileRequestIapinfo = 120,
    [OriginalName("OP_MOBILE_PUSH_IAPINFO")]
    OpMobilePushIapinfo = 121,
    [OriginalName("OP_CMCC_MM_CODE")]
    OpCmccMmCode = 122,
    [OriginalName("OP_PLAYER_STAT_INFO")]
    OpPlayerStatInfo = 123,
    [OriginalName("OP_NO_NOTICE_TODAY")]
    OpNoNoticeToday = 124,
    [OriginalName("OP_MOBILEG_REQUEST_IAPINFO")]
    OpMobilegRequestIapinfo = 125,
    [OriginalName("OP_MOBILEG_PUSH_IAPINFO")]
    OpMobilegPushIapinfo = 126,
    [OriginalName("OP_MOBILEG_IAPFAILED")]
    OpMobilegIapfailed = 127,
    [OriginalName("OP_DAILY_TASK")]
    OpDailyTask = 128,
    [OriginalName("OP_DAILY_TASK_REWARD")]
    OpDailyTaskReward = 129,
    [OriginalName("OP_INVITE_FRIEND_GUILD")]
    OpInviteFriendGuild = 130,
    [OriginalName("OP_FORTUMO_REQUEST_SERVERINFO")]
    OpFortumoRequestServerinfo = 131,
    [OriginalName("OP_FORTUMO_PUSH_SERVERINFO")]
    OpFortumoPushServerinfo = 132,
    [OriginalName("OP_TALK_IN_GAME")]
    OpTalkInGame = 133,
    [OriginalName("OP_FORTUMO_ANDROID_REQUEST_SERVERINFO")]
    OpFortumoAndroidRequestServerinfo = 134,
    [OriginalName("OP_FORTUMO_ANDROID_PUSH_SERVERINFO")]
    OpFortumoAndroidPushServerinfo = 135,
    [OriginalName("OP_PAYPAL_IAPINFO")]
    OpPaypalIapinfo = 136,
    [OriginalName("OP_SET_USER_NATION")]
    OpSetUserNation = 137,
    [OriginalName("OP_EDIT_GUILD_FLAG")]
    OpEditGuildFlag = 138,
    [OriginalName("OP_REQUEST_NATIONLIST")]
    OpRequestNationlist = 139,
    [OriginalName("OP_GUILD_UPDATEFLAG")]
    OpGuildUpdateflag = 140,
    [OriginalName("OP_REQUEST_GUILDMSG")]
    OpRequestGuildmsg = 141,
    [OriginalName("OP_PUSH_GUILDMSG")]
    OpPushGuildmsg = 142,
    [OriginalName("OP_MANAGE_GUILDMSG")]
    OpManageGuildmsg = 143,
    [OriginalName("OP_SEND_GUILDMSG")]
    OpSendGuildmsg = 144,
    [OriginalName("OP_USE_CHEATAPP")]
    OpUseCheatapp = 145,
    [OriginalName("OP_PUSH_MONTHCARD")]
    OpPushMonthcard = 146,
    [OriginalName("OP_REQUEST_IAPPROMOTE_DETAIL")]
    OpRequestIappromoteDetail = 147,
    [OriginalName("OP_PUSH_IAPPROMOTE_DETAIL")]
    OpPushIappromoteDetail = 148,
    [OriginalName("OP_REQUEST_IAPPROMOTE_DETAIL160129")]
    OpRequestIappromoteDetail160129 = 149,
    [OriginalName("OP_PUSH_IAPPROMOTE_DETAIL160129")]
    OpPushIappromoteDetail160129 = 150,
    [OriginalName("OP_REQUEST_SHOP_SYNTHESIS_DETAIL")]
    OpRequestShopSynthesisDetail = 151,
    [OriginalName("OP_PUSH_SHOP_SYNTHESIS_DETAIL")]
    OpPushShopSynthesisDetail = 152,
    [OriginalName("OP_REQUEST_SHOP_SYNTHESIS_PROCESS")]
    OpRequestShopSynthesisProcess = 153,
    [OriginalName("OP_PUSH_SHOP_SYNTHESIS_DONE")]
    OpPushShopSynthesisDone = 154,
    [OriginalName("OP_HUAWEI_REQUEST_IAPINFO")]
    OpHuaweiRequestIapinfo = 155,
    [OriginalName("OP_HUAWEI_PUSH_IAPINFO")]
    OpHuaweiPushIapinfo = 156,
    [OriginalName("OP_REQUEST_CONTINDRAW_DETAIL")]
    OpRequestContindrawDetail = 157,
    [OriginalName("OP_PUSH_CONTINDRAW_DETAIL")]
    OpPushContindrawDetail = 158,
    [OriginalName("OP_REQUEST_VALCONF")]
    OpRequestValconf = 159,
    [OriginalName("OP_PUSH_VALCONF")]
    OpPushValconf = 160,
    /// <summary>
    /// OpRequestAdReward = 161 is the last value of the first block. The next member is 512, so 162
    /// through 511 have no member.
    /// </summary>
    [OriginalName("OP_REQUEST_AD_REWARD")]
    OpRequestAdReward = 161,

    /// <summary>
    /// From 512 onward no value fits in a byte, so the underlying type can't be narrowed to byte
    /// without losing members. This block runs without gaps from 512 to 616.
    /// </summary>
    [OriginalName("OP_CLIENT_TO_CLIENT")]
    OpClientToClient = 512,
    /// <summary>
    /// From MsgLogin on, the attribute strings are the same camel-case words as the members (for
    /// example "MsgLogin") rather than the upper-case OP_ style. Their JSON text form therefore
    /// matches the C# name, except where the spelling differs.
    /// </summary>
    [OriginalName("MsgLogin")]
    MsgLogin = 513,
    [OriginalName("MsgGotoMainMenu")]
    MsgGotoMainMenu = 514,
    [OriginalName("MsgArrivedMainMenu")]
    MsgArrivedMainMenu = 515,
    [OriginalName("MsgMainMenu")]
    MsgMainMenu = 516,
    [OriginalName("MsgGotoShop")]
    MsgGotoShop = 517,
    [OriginalName("MsgArrivedShop")]
    MsgArrivedShop = 518,
    [OriginalName("MsgArrivedChallenge")]
    MsgArrivedChallenge = 519,
    [OriginalName("MsgGotoPairing")]
    MsgGotoPairing = 520,
    [OriginalName("MsgArrivedPairing")]
    MsgArrivedPairing = 521,
    [OriginalName("MsgPairingOppRunAway")]
    MsgPairingOppRunAway = 522,
    [OriginalName("MsgPairingBothAccepted")]
    MsgPairingBothAccepted = 523,
    [OriginalName("MsgPairingAnimFinished")]
    MsgPairingAnimFinished = 524,
    [OriginalName("MsgGamePreviewBegin")]
    MsgGamePreviewBegin = 525,
    [OriginalName("MsgGamePreviewEnd")]
    MsgGamePreviewEnd = 526,
    [OriginalName("MsgIntroPlayer")]
    MsgIntroPlayer = 527,
    [OriginalName("MsgStartShooting")]
    MsgStartShooting = 528,
    [OriginalName("MsgStartKeeping")]
    MsgStartKeeping = 529,
    [OriginalName("MsgShooterWaiting")]
    MsgShooterWaiting = 530,
    [OriginalName("MsgShooterWaitingCameraFinished")]
    MsgShooterWaitingCameraFinished = 531,
    [OriginalName("MsgShooterStartRun")]
    MsgShooterStartRun = 532,
    [OriginalName("MsgBallShooted")]
    MsgBallShooted = 533,
    [OriginalName("MsgBallCloseToGoal")]
    MsgBallCloseToGoal = 534,
    [OriginalName("MsgKeeperJumped")]
    MsgKeeperJumped = 535,
    [OriginalName("MsgKeeperReseted")]
    MsgKeeperReseted = 536,
    [OriginalName("MsgRoundFinished")]
    MsgRoundFinished = 537,
    [OriginalName("MsgRoundResultDone")]
    MsgRoundResultDone = 538,
    [OriginalName("MsgRoundCountDowning")]
    MsgRoundCountDowning = 539,
    [OriginalName("MsgRoundPreviewCameraFinished")]
    MsgRoundPreviewCameraFinished = 540,
    [OriginalName("MsgGameFinished")]
    MsgGameFinished = 541,
    [OriginalName("MsgResetCourtCamera")]
    MsgResetCourtCamera = 542,
    [OriginalName("MsgBallCollideInside")]
    MsgBallCollideInside = 543,
    [OriginalName("MsgBallCollideEdge")]
    MsgBallCollideEdge = 544,
    [OriginalName("MsgBallCollideNet")]
    MsgBallCollideNet = 545,
    [OriginalName("MsgQihooAuthCode")]
    MsgQihooAuthCode = 546,
    [OriginalName("MsgFacebookLogin")]
    MsgFacebookLogin = 547,
    [OriginalName("MsgFacebookFriends")]
    MsgFacebookFriends = 548,
    [OriginalName("MsgFacebookLoginFailed")]
    MsgFacebookLoginFailed = 549,
    [OriginalName("MsgChartboostClosed")]
    MsgChartboostClosed = 550,
    [OriginalName("MsgGoogleBillingInfo")]
    MsgGoogleBillingInfo = 551,
    [OriginalName("MsgGoogleBillingComplete")]
    MsgGoogleBillingComplete = 552,
    [OriginalName("MsgGooglePlusLoginOk")]
    MsgGooglePlusLoginOk = 553,
    [OriginalName("MsgHuaweiBillingInfo")]
    MsgHuaweiBillingInfo = 554,
    [OriginalName("MsgHuaweiBillingComplete")]
    MsgHuaweiBillingComplete = 555,
    [OriginalName("MsgCafebazaarBillingInfo")]
    MsgCafebazaarBillingInfo = 556,
    [OriginalName("MsgCafebazaarBillingComplete")]
    MsgCafebazaarBillingComplete = 557,
    /// <summary>
    /// The attribute reads "MsgGKeeperJump" with a capital K, while the member is MsgGkeeperJump.
    /// Protobuf's text form and the C# name differ by that letter's case.
    /// </summary>
    [OriginalName("MsgGKeeperJump")]
    MsgGkeeperJump = 558,
    [OriginalName("MsgShooterWait")]
    MsgShooterWait = 559,
    [OriginalName("MsgLoadingFinished")]
    MsgLoadingFinished = 560,
    [OriginalName("MsgFacebookUserAllFriends")]
    MsgFacebookUserAllFriends = 561,
    [OriginalName("MsgDeleteFbId")]
    MsgDeleteFbId = 562,
    [OriginalName("MsgHaveInvitefbId")]
    MsgHaveInvitefbId = 563,
    [OriginalName("MsgGoogleUserInfo")]
    MsgGoogleUserInfo = 564,
    [OriginalName("MsgGoogleLogin")]
    MsgGoogleLogin = 565,
    [OriginalName("MsgGoogleLoginFailed")]
    MsgGoogleLoginFailed = 566,
    [OriginalName("MsgMobileBillingComplete")]
    MsgMobileBillingComplete = 567,
    [OriginalName("MsgMobileCancelQuitGame")]
    MsgMobileCancelQuitGame = 568,
    [OriginalName("MsgAmazonLogin")]
    MsgAmazonLogin = 569,
    [OriginalName("MsgAmazonLoginFailed")]
    MsgAmazonLoginFailed = 570,
    [OriginalName("MsgRugbyRebound")]
    MsgRugbyRebound = 571,
    [OriginalName("MsgWinPhoneProductsLoaded")]
    MsgWinPhoneProductsLoaded = 572,
    [OriginalName("MsgWinPhoneIapFailed")]
    MsgWinPhoneIapFailed = 573,
    [OriginalName("MsgGooglePlayInstallReferrer")]
    MsgGooglePlayInstallReferrer = 574,
    [OriginalName("MsgPushNotification")]
    MsgPushNotification = 575,
    [OriginalName("MsgInitSupersonicOffwall")]
    MsgInitSupersonicOffwall = 576,
    [OriginalName("MsgFyberVideoPlayingSuccess")]
    MsgFyberVideoPlayingSuccess = 577,
    [OriginalName("MsgSupersonicVideoPlayingSuccess")]
    MsgSupersonicVideoPlayingSuccess = 578,
    [OriginalName("MsgUpdateSettingReplayChk")]
    MsgUpdateSettingReplayChk = 579,
    [OriginalName("MsgSupersonicInterstitialPlayingSuccess")]
    MsgSupersonicInterstitialPlayingSuccess = 580,
    [OriginalName("MsgHeyzapAdPlayOver")]
    MsgHeyzapAdPlayOver = 581,
    [OriginalName("MsgHeyzapAdShowFail")]
    MsgHeyzapAdShowFail = 582,
    [OriginalName("MsgHeyzapBannerFirstGet")]
    MsgHeyzapBannerFirstGet = 583,
    [OriginalName("MsgBallGoal")]
    MsgBallGoal = 584,
    [OriginalName("MsgRecievePlayerprofile")]
    MsgRecievePlayerprofile = 585,
    [OriginalName("MsgSkillUsed")]
    MsgSkillUsed = 586,
    [OriginalName("MsgPlayRoundAnimation")]
    MsgPlayRoundAnimation = 587,
    [OriginalName("MsgPassionChanged")]
    MsgPassionChanged = 588,
    [OriginalName("MsgLoading")]
    MsgLoading = 589,
    [OriginalName("MsgBallTriggerTecArea")]
    MsgBallTriggerTecArea = 590,
    [OriginalName("MsgMyPlayerDateChanged")]
    MsgMyPlayerDateChanged = 591,
    [OriginalName("MsgShootReplay")]
    MsgShootReplay = 592,
    [OriginalName("MsgHideSkill")]
    MsgHideSkill = 593,
    [OriginalName("MsgShooterOverSpeed")]
    MsgShooterOverSpeed = 594,
    [OriginalName("MsgMyTomatoFlyEnd")]
    MsgMyTomatoFlyEnd = 595,
    [OriginalName("MsgTomatoCrack")]
    MsgTomatoCrack = 596,
    [OriginalName("MsgShootBeginAjustPower")]
    MsgShootBeginAjustPower = 597,
    [OriginalName("MsgLoginSucess")]
    MsgLoginSucess = 598,
    [OriginalName("MsgGameServerConnectSucess")]
    MsgGameServerConnectSucess = 599,
    [OriginalName("MsgConnected")]
    MsgConnected = 600,
    [OriginalName("MsgDisconnected")]
    MsgDisconnected = 601,
    [OriginalName("MsgGotoFightView")]
    MsgGotoFightView = 602,
    [OriginalName("MsgConnectShutdown")]
    MsgConnectShutdown = 603,
    [OriginalName("MsgEquipManagerInited")]
    MsgEquipManagerInited = 604,
    [OriginalName("MsgTiredValueChanged")]
    MsgTiredValueChanged = 605,
    [OriginalName("MsgEmailDeleted")]
    MsgEmailDeleted = 606,
    [OriginalName("MsgUseSkill")]
    MsgUseSkill = 607,
    [OriginalName("MsgDrinkAnimationEnded")]
    MsgDrinkAnimationEnded = 608,
    [OriginalName("MsgEmailReaded")]
    MsgEmailReaded = 609,
    [OriginalName("MsgBallPassThrough")]
    MsgBallPassThrough = 610,
    [OriginalName("MsgThrowItemHit")]
    MsgThrowItemHit = 611,
    [OriginalName("MsgThrowItemMiss")]
    MsgThrowItemMiss = 612,
    [OriginalName("MsgCloseToPin")]
    MsgCloseToPin = 613,
    [OriginalName("MsgOppPlayerDataChanged")]
    MsgOppPlayerDataChanged = 614,
    [OriginalName("MsgEmailAttachment")]
    MsgEmailAttachment = 615,
    /// <summary>
    /// MsgNewEmail = 616 closes the run that began at 512. Values 617 through 649 are free before
    /// the next group starts at 650.
    /// </summary>
    [OriginalName("MsgNewEmail")]
    MsgNewEmail = 616,

    /// <summary>
    /// Values 650 to 659 form a ten-member run with no gaps.
    /// </summary>
    [OriginalName("MsgGainedFirstGuideChest")]
    MsgGainedFirstGuideChest = 650,
    [OriginalName("MsgUnlockFirstGuideChest")]
    MsgUnlockFirstGuideChest = 651,
    [OriginalName("MsgUnlockedFirstGuideChest")]
    MsgUnlockedFirstGuideChest = 652,
    [OriginalName("MsgChestOpenOver")]
    MsgChestOpenOver = 653,
    [OriginalName("MsgOpenedEquipPanel")]
    MsgOpenedEquipPanel = 654,
    [OriginalName("MsgOpenedEquipShowPanel")]
    MsgOpenedEquipShowPanel = 655,
    [OriginalName("MsgReplacedEquip")]
    MsgReplacedEquip = 656,
    [OriginalName("MsgClosedEquipPanel")]
    MsgClosedEquipPanel = 657,
    [OriginalName("MsgChestStartUnlock")]
    MsgChestStartUnlock = 658,
    [OriginalName("MsgChestInited")]
    MsgChestInited = 659,

    /// <summary>
    /// After 660 to 669 are left free, 670 to 672 are assigned, and the numbering then jumps to
    /// MsgGuideEnd = 699.
    /// </summary>
    [OriginalName("MsgReturnMain")]
    MsgReturnMain = 670,
    [OriginalName("MsgClickedGuideButton")]
    MsgClickedGuideButton = 671,
    [OriginalName("MsgOverEquipGuide")]
    MsgOverEquipGuide = 672,
    /// <summary>
    /// MsgGuideEnd = 699 is followed at once by 700. The 26 values from 673 to 698 lie unassigned
    /// between the last code of its group and this member.
    /// </summary>
    [OriginalName("MsgGuideEnd")]
    MsgGuideEnd = 699,
    [OriginalName("MsgBallShootParasSetted")]
    MsgBallShootParasSetted = 700,
    [OriginalName("MsgHaveModelPropetyChanged")]
    MsgHaveModelPropetyChanged = 701,
    /// <summary>
    /// The attribute spells "MsgClickNoUIArea", while the member is MsgClickNoUiarea. The
    /// attribute's spelling is what protobuf uses as the value's name.
    /// </summary>
    [OriginalName("MsgClickNoUIArea")]
    MsgClickNoUiarea = 702,
    [OriginalName("MsgServerMaintain")]
    MsgServerMaintain = 703,
    [OriginalName("MsgIgnoreNewVersion")]
    MsgIgnoreNewVersion = 704,
    [OriginalName("MsgHaveNewVersion")]
    MsgHaveNewVersion = 705,

    /// <summary>
    /// MsgRedTipUpdate and MsgCanUpUpdate take 800 and 801, and MsgRedTipEnd sits at 809, so 802 to
    /// 808 are free below it.
    /// </summary>
    [OriginalName("MsgRedTipUpdate")]
    MsgRedTipUpdate = 800,
    [OriginalName("MsgCanUpUpdate")]
    MsgCanUpUpdate = 801,
    [OriginalName("MsgRedTipEnd")]
    MsgRedTipEnd = 809,
    /// <summary>
    /// 810 is skipped, and 811 to 815 are taken. MsgThreadEnd at 849 then leaves the 33 values from
    /// 816 to 848 free beneath it.
    /// </summary>
    [OriginalName("MsgThread")]
    MsgThread = 811,
    [OriginalName("MsgThreadUpdate")]
    MsgThreadUpdate = 812,
    [OriginalName("MsgThreadUpdateExtract")]
    MsgThreadUpdateExtract = 813,
    [OriginalName("MsgThreadUpdateDowndload")]
    MsgThreadUpdateDowndload = 814,
    [OriginalName("MsgThreadUpdateProgress")]
    MsgThreadUpdateProgress = 815,
    [OriginalName("MsgThreadEnd")]
    MsgThreadEnd = 849,

    /// <summary>
    /// MsgGetHomeOrVisit = 850 follows MsgThreadEnd = 849 directly and stands alone, with 851 to
    /// 859 unused.
    /// </summary>
    [OriginalName("MsgGetHomeOrVisit")]
    MsgGetHomeOrVisit = 850,

    /// <summary>
    /// 860 to 864 are taken, and MsgEquipInnerEnd = 879 leaves 865 to 878 free beneath it. The next
    /// group starts at 880 with no gap.
    /// </summary>
    [OriginalName("MsgEquipUpgrade")]
    MsgEquipUpgrade = 860,
    [OriginalName("MsgEquipReplace")]
    MsgEquipReplace = 861,
    [OriginalName("MsgEquipGain")]
    MsgEquipGain = 862,
    [OriginalName("MsgItemGain")]
    MsgItemGain = 863,
    [OriginalName("MsgFacadeReplace")]
    MsgFacadeReplace = 864,
    [OriginalName("MsgEquipInnerEnd")]
    MsgEquipInnerEnd = 879,

    /// <summary>
    /// 880 to 887 run consecutively. The next value, 2048, leaves 888 to 2047 without any member.
    /// </summary>
    [OriginalName("MsgOpenMatchView")]
    MsgOpenMatchView = 880,
    [OriginalName("MsgOpenEquipView")]
    MsgOpenEquipView = 881,
    [OriginalName("MsgClosedMatchView")]
    MsgClosedMatchView = 882,
    [OriginalName("MsgOpenRankingView")]
    MsgOpenRankingView = 883,
    [OriginalName("MsgClosedRankingView")]
    MsgClosedRankingView = 884,
    [OriginalName("MsgUseItem")]
    MsgUseItem = 885,
    [OriginalName("MsgBallModelChanged")]
    MsgBallModelChanged = 886,
    [OriginalName("MsgArrowPaused")]
    MsgArrowPaused = 887,

    /// <summary>
    /// 2049 is skipped between OpServerIntern = 2048 and OpKickout = 2050. The rest of this group
    /// runs through 2055.
    /// </summary>
    [OriginalName("OP_SERVER_INTERN")]
    OpServerIntern = 2048,
    [OriginalName("OP_KICKOUT")]
    OpKickout = 2050,
    [OriginalName("OP_SOCKET_CONNECTED")]
    OpSocketConnected = 2051,
    [OriginalName("OP_SOCKET_CLOSED")]
    OpSocketClosed = 2052,
    [OriginalName("OP_SQL_CALLBACK")]
    OpSqlCallback = 2053,
    [OriginalName("OP_QIHOO_USERINFO")]
    OpQihooUserinfo = 2054,
    [OriginalName("OP_QIHOO_IAP_VERIFY")]
    OpQihooIapVerify = 2055,

    /// <summary>
    /// 3072 starts a run through 3082 in which every value is used.
    /// </summary>
    [OriginalName("OP_SERVER_TO_SERVER")]
    OpServerToServer = 3072,
    [OriginalName("OP_REPORT_ADDRESS")]
    OpReportAddress = 3073,
    [OriginalName("OP_REPORT_LOGIN")]
    OpReportLogin = 3074,
    [OriginalName("OP_REPORT_LOGOUT")]
    OpReportLogout = 3075,
    [OriginalName("OP_KICKOUT_BY_ID")]
    OpKickoutById = 3076,
    [OriginalName("OP_BROARDCAST")]
    OpBroardcast = 3077,
    [OriginalName("OP_TEST_RESPONSE")]
    OpTestResponse = 3078,
    [OriginalName("OP_FOUL_CHECK")]
    OpFoulCheck = 3079,
    [OriginalName("OP_FOUL_PROCESS")]
    OpFoulProcess = 3080,
    [OriginalName("OP_REQUEST_ROBOT")]
    OpRequestRobot = 3081,
    [OriginalName("OP_PUSH_ROBOT")]
    OpPushRobot = 3082,

    /// <summary>
    /// 4096 starts a consecutive run up to OpLeaderboard = 4136. OpSyncMovingCmd = 4138 is the only
    /// member of this group outside that run.
    /// </summary>
    [OriginalName("OP_PROTOBUF_MSG")]
    OpProtobufMsg = 4096,
    /// <summary>
    /// This attribute and the next three keep mixed case, such as "OP_IAPNotify" and
    /// "OP_IAPMobileNotify", while the members are OpIapnotify and OpIapmobileNotify. Protobuf
    /// names these values by the attribute spelling.
    /// </summary>
    [OriginalName("OP_IAPNotify")]
    OpIapnotify = 4097,
    [OriginalName("OP_IAPMobileNotify")]
    OpIapmobileNotify = 4098,
    [OriginalName("OP_IAPMobileGNotify")]
    OpIapmobileGnotify = 4099,
    [OriginalName("OP_IAPFortumoNotify")]
    OpIapfortumoNotify = 4100,
    [OriginalName("OP_IAPNotify_COMMON")]
    OpIapnotifyCommon = 4101,
    /// <summary>
    /// OpNone is 4102, not 0, so it is not the enum's default. A zero-filled value reads as
    /// OpBegin, and a test for OpNone does not match an unset field.
    /// </summary>
    [OriginalName("OP_NONE")]
    OpNone = 4102,
    [OriginalName("OP_COMMAND")]
    OpCommand = 4103,
    [OriginalName("OP_ASK_GAME_SERVER")]
    OpAskGameServer = 4104,
    [OriginalName("OP_PUSH_GAME_SERVER")]
    OpPushGameServer = 4105,
    [OriginalName("OP_ASSIGN_OPPONENT")]
    OpAssignOpponent = 4106,
    [OriginalName("OP_RESPOND_OPPONENT")]
    OpRespondOpponent = 4107,
    [OriginalName("OP_START_GAME")]
    OpStartGame = 4108,
    [OriginalName("OP_PLAYER_INTRO_FINISHED")]
    OpPlayerIntroFinished = 4109,
    [OriginalName("OP_START_SHOOTING")]
    OpStartShooting = 4110,
    [OriginalName("OP_START_GOALKEEPING")]
    OpStartGoalkeeping = 4111,
    [OriginalName("OP_SYNC_SHOOTING_CMD")]
    OpSyncShootingCmd = 4112,
    [OriginalName("OP_SYNC_SHOOTING_CMD_BACK")]
    OpSyncShootingCmdBack = 4113,
    [OriginalName("OP_SYNC_GKEEPING_CMD")]
    OpSyncGkeepingCmd = 4114,
    /// <summary>
    /// OpSyncMovingCmd is declared between 4114 and 4115 but holds 4138, two above OpLeaderboard =
    /// 4136. Declaration order has no effect on values, and Enum.GetValues lists members in value
    /// order, so there it appears after OpLeaderboard. 4137 is free, but 4138 is already taken for
    /// a member appended after OpLeaderboard.
    /// </summary>
    [OriginalName("OP_SYNC_MOVING_CMD")]
    OpSyncMovingCmd = 4138,
    [OriginalName("OP_SHOOTING_RESULT")]
    OpShootingResult = 4115,
    [OriginalName("OP_GKEEPING_RESULT")]
    OpGkeepingResult = 4116,
    [OriginalName("OP_ROUND_FINISHED")]
    OpRoundFinished = 4117,
    [OriginalName("OP_READY_FOR_NEXT_TURN")]
    OpReadyForNextTurn = 4118,
    [OriginalName("OP_YOU_WIN")]
    OpYouWin = 4119,
    [OriginalName("OP_YOU_LOST")]
    OpYouLost = 4120,
    [OriginalName("OP_USE_ITEM")]
    OpUseItem = 4121,
    [OriginalName("OP_USE_SKILL")]
    OpUseSkill = 4122,
    [OriginalName("OP_UPDATE_PASSION")]
    OpUpdatePassion = 4123,
    [OriginalName("OP_REQUEST_OPPONENT")]
    OpRequestOpponent = 4124,
    [OriginalName("OP_PUSH_OPPONENT")]
    OpPushOpponent = 4125,
    [OriginalName("OP_CHALLENGE")]
    OpChallenge = 4126,
    [OriginalName("OP_CHALLENGE_FAIL")]
    OpChallengeFail = 4127,
    [OriginalName("OP_CANCEL_CHALLENGE")]
    OpCancelChallenge = 4128,
    [OriginalName("OP_CHALLENGE_CANCELED")]
    OpChallengeCanceled = 4129,
    [OriginalName("OP_LOGIN")]
    OpLogin = 4130,
    [OriginalName("OP_LOAD_PROFILE")]
    OpLoadProfile = 4131,
    [OriginalName("OP_REQUEST_PLAYER_DATA")]
    OpRequestPlayerData = 4132,
    [OriginalName("OP_PUSH_PLAYER_DATA")]
    OpPushPlayerData = 4133,
    [OriginalName("OP_LOAD_SKILLS")]
    OpLoadSkills = 4134,
    [OriginalName("OP_LEARN_SKILL")]
    OpLearnSkill = 4135,
    [OriginalName("OP_LEADERBOARD")]
    OpLeaderboard = 4136,

    /// <summary>
    /// After 4138 the next value is 4995, and this run continues upward to 5014.
    /// </summary>
    [OriginalName("OP_SELECTED_ITEM")]
    OpSelectedItem = 4995,
    [OriginalName("OP_SHOP_ITEM")]
    OpShopItem = 4996,
    [OriginalName("OP_GAIN_ITEM")]
    OpGainItem = 4997,
    [OriginalName("OP_FRAG_TO_COIN")]
    OpFragToCoin = 4998,
    [OriginalName("OP_GAIN_BASE_FACADE")]
    OpGainBaseFacade = 4999,
    [OriginalName("OP_BASE_FACADE_REPLACE")]
    OpBaseFacadeReplace = 5000,
    [OriginalName("OP_EQUIP_ALL_DATA")]
    OpEquipAllData = 5001,
    [OriginalName("OP_EQUIP_UPGRADE")]
    OpEquipUpgrade = 5002,
    [OriginalName("OP_EQUIP_REPLACE")]
    OpEquipReplace = 5003,
    [OriginalName("OP_EQUIP_GAIN_FRAGMENT")]
    OpEquipGainFragment = 5004,
    [OriginalName("OP_EQUIP_COSTED_ITEM")]
    OpEquipCostedItem = 5005,
    /// <summary>
    /// OpCoincountChanged = 5006 is followed by OpDiamondChanged = 5008. So 5007 has no member
    /// inside the otherwise continuous 4995–5014 stretch.
    /// </summary>
    [OriginalName("OP_COINCOUNT_CHANGED")]
    OpCoincountChanged = 5006,
    [OriginalName("OP_DIAMOND_CHANGED")]
    OpDiamondChanged = 5008,
    [OriginalName("OP_LOADSTADIUMS")]
    OpLoadstadiums = 5009,
    [OriginalName("OP_HANDLESTADIUMMSG")]
    OpHandlestadiummsg = 5010,
    [OriginalName("OP_FANS_CHANGED")]
    OpFansChanged = 5011,
    [OriginalName("OP_FIGHTSTATE")]
    OpFightstate = 5012,
    [OriginalName("OP_WAITNEXTTURN")]
    OpWaitnextturn = 5013,
    [OriginalName("OP_SENDEMOJI")]
    OpSendemoji = 5014,

    // 箱子
    [OriginalName("OP_CHEST_GENERATE")]
    OpChestGenerate = 5996,
    /// <summary>
    /// Together with OpChestGenerate = 5996 above it, this run covers 5996 to 6004 and carries
    /// straight on into 6005 to 6008. Values 5996 through 6008 therefore form one unbroken sequence
    /// across two headings.
    /// </summary>
    [OriginalName("OP_CHEST_UNLOCKED")]
    OpChestUnlocked = 5997,
    [OriginalName("OP_GAIN_LEAGUE_BALL")]
    OpGainLeagueBall = 5998,
    [OriginalName("OP_RIGHT_AWAY_UNLOCK")]
    OpRightAwayUnlock = 5999,
    [OriginalName("OP_CHEST_RECORD")]
    OpChestRecord = 6000,
    [OriginalName("OP_CHEST_UNLOCK")]
    OpChestUnlock = 6001,
    [OriginalName("OP_CHEST_OPEN")]
    OpChestOpen = 6002,
    [OriginalName("OP_CHEST_GAIN")]
    OpChestGain = 6003,
    [OriginalName("OP_CHEST_AND_CONFIGS")]
    OpChestAndConfigs = 6004,

    // 重连
    [OriginalName("OP_RESET_MSG")]
    OpResetMsg = 6005,
    /// <summary>
    /// OpEmail = 6006 lies in the 6005–6008 run, apart from OpAllEmailData through OpNewEmail at
    /// 7001–7006. Members with similar names are not numerically adjacent.
    /// </summary>
    [OriginalName("OP_EMAIL")]
    OpEmail = 6006,
    [OriginalName("OP_RELOGIN")]
    OpRelogin = 6007,
    [OriginalName("OP_UPDATETIREDVALUE")]
    OpUpdatetiredvalue = 6008,

    /// <summary>
    /// 6009 to 7000 are free. From 7001 every value through 7010 is used, with OpHeartBeat and
    /// OpHeartBeatBack at 7008 and 7009.
    /// </summary>
    [OriginalName("OP_ALL_EMAIL_DATA")]
    OpAllEmailData = 7001,
    [OriginalName("OP_READ_EMAIL")]
    OpReadEmail = 7002,
    [OriginalName("OP_DELETE_EMAIL")]
    OpDeleteEmail = 7003,
    [OriginalName("OP_GETED_ATTACHMENT")]
    OpGetedAttachment = 7004,
    [OriginalName("OP_EMAIL_MAX_ID_CHANGED")]
    OpEmailMaxIdChanged = 7005,
    [OriginalName("OP_NEW_EMAIL")]
    OpNewEmail = 7006,

    // 下线
    [OriginalName("OP_AUTOKICK")]
    OpAutokick = 7007,
    [OriginalName("OP_HEART_BEAT")]
    OpHeartBeat = 7008, // 心跳
    [OriginalName("OP_HEART_BEAT_BACK")]
    OpHeartBeatBack = 7009,

    // 生成邮件
    [OriginalName("OP_GENERATE_EMAIL")]
    OpGenerateEmail = 7010,


    // SKILL
    [OriginalName("OP_SKILL_DATA_MSG")]
    OpSkillDataMsg = 8000,
    /// <summary>
    /// OpSkillMsgEnd = 8999 stands at the top of the span opened by OpSkillDataMsg = 8000. Only
    /// these two members fall in that span, so 8001 to 8998 remain unassigned.
    /// </summary>
    [OriginalName("OP_SKILL_MSG_END")]
    OpSkillMsgEnd = 8999,

    /// <summary>
    /// 9000 follows OpSkillMsgEnd = 8999 directly, and OpOppcancelgame takes 9001.
    /// </summary>
    [OriginalName("OP_REQUEST_DEFAULT_NAME")]
    OpRequestDefaultName = 9000,
    [OriginalName("OP_OPPCANCELGAME")]
    OpOppcancelgame = 9001,

    /// <summary>
    /// Attribute strings in this run mix cases, such as "OP_Daily_Store" and "OP_Buy_Equip", while
    /// the C# names are OpDailyStore and OpBuyEquip. Values 10000 to 10012 are consecutive.
    /// </summary>
    [OriginalName("OP_Daily_Store")]
    OpDailyStore = 10000,
    [OriginalName("OP_Buy_Equip")]
    OpBuyEquip = 10001,
    [OriginalName("OP_ACTIVITY_STORE")]
    OpActivityStore = 10002,
    [OriginalName("OP_SHOP_AS_GIFT_BAG")]
    OpShopAsGiftBag = 10003,
    [OriginalName("OP_CHEST_STORE")]
    OpChestStore = 10004,
    [OriginalName("OP_SHOP_CHS_CHEST")]
    OpShopChsChest = 10005,
    [OriginalName("OP_ITEM_STORE")]
    OpItemStore = 10006,
    [OriginalName("OP_SHOP_IS_ITEM")]
    OpShopIsItem = 10007,
    [OriginalName("OP_COIN_STORE")]
    OpCoinStore = 10008,
    [OriginalName("OP_SHOP_COS_COIN")]
    OpShopCosCoin = 10009,
    [OriginalName("OP_DIAMOND_STORE")]
    OpDiamondStore = 10010,
    [OriginalName("OP_SHOP_DIS_DIAMOND")]
    OpShopDisDiamond = 10011,
    [OriginalName("OP_INIT_STORE")]
    OpInitStore = 10012,
    /// <summary>
    /// The attribute "OP_STORE_MSG_END___" ends with three underscores that the member name
    /// OpStoreMsgEnd drops, so its protobuf text form carries them. At 10999 it leaves 10013 to
    /// 10998 unused below it.
    /// </summary>
    [OriginalName("OP_STORE_MSG_END___")]
    OpStoreMsgEnd = 10999,  

    // 联赛
    [OriginalName("OP_LEAGUE_CONFIG")]
    OpLeagueConfig = 11000,
    [OriginalName("OP_LEAGUE_GROUP")]
    OpLeagueGroup = 11001,
    [OriginalName("OP_LEAGUE_PLACE_CHANGED")]
    OpLeaguePlaceChanged = 11002,
    [OriginalName("OP_LEAGUE_SETTLED")]
    OpLeagueSettled = 11003,
    /// <summary>
    /// Like the store group's last member, "OP_LEAGUE_MSG_END___" keeps three trailing underscores.
    /// At 11999 it leaves 11004 to 11998 free after the run 11000–11003.
    /// </summary>
    [OriginalName("OP_LEAGUE_MSG_END___")]
    OpLeagueMsgEnd = 11999,
    /// <summary>
    /// OpIpToCountryMsg = 12000 is the largest value. It fits a signed 16-bit field, whose maximum
    /// is 32767, so the members need more than a byte but no more than 16 bits.
    /// </summary>
    [OriginalName("OP_IP_TO_COUNTRY_MSG")]
    OpIpToCountryMsg = 12000,
}

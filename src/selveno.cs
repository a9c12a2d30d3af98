/*
 * Protocol Buffers enums for player data fields and response status, declared at global scope.
 * OriginalName keeps each schema name for Google.Protobuf reflection, and warnings for missing
 * docs, obsolete use and CLS attributes are turned off.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Enums
/// <summary>
/// Numbers run 0 to 28, then 30, 31 and 33. Because 29 and 32 have no member, counting integers up
/// to PpEnd meets two unnamed values, and every stored number must keep its meaning.
/// </summary>
public enum PLAYER_DATA {
    [pbr::OriginalName("PP_NICKNAME")] PpNickname = 0,
    [pbr::OriginalName("PP_HEADICON")] PpHeadicon = 1,
    [pbr::OriginalName("PP_ENERGY")] PpEnergy = 2,
    [pbr::OriginalName("PP_STATE")] PpState = 3,
    [pbr::OriginalName("PP_ACTIVE_AVATARS")] PpActiveAvatars = 4,
    [pbr::OriginalName("PP_EQUIPMENTS")] PpEquipments = 5,
    [pbr::OriginalName("PP_GRADE")] PpGrade = 6,
    [pbr::OriginalName("PP_FANS")] PpFans = 7,
    [pbr::OriginalName("PP_WIN_COUNT")] PpWinCount = 8,
    [pbr::OriginalName("PP_LOSE_COUNT")] PpLoseCount = 9,
    [pbr::OriginalName("PP_IS_ROBOT")] PpIsRobot = 10,
    [pbr::OriginalName("PP_GENDER")] PpGender = 11,
    [pbr::OriginalName("PP_COIN")] PpCoin = 12,
    [pbr::OriginalName("PP_MEDAL")] PpMedal = 13,
    [pbr::OriginalName("PP_PING_LEVEL")] PpPingLevel = 14,
    [pbr::OriginalName("PP_TEAM")] PpTeam = 15,
    [pbr::OriginalName("PP_PLAYING_ROOM")] PpPlayingRoom = 16,
    [pbr::OriginalName("PP_ENERGY_REMAIN_TIME")] PpEnergyRemainTime = 17,
    [pbr::OriginalName("PP_ATTRIBUTES")] PpAttributes = 18,
    [pbr::OriginalName("PP_BADGE_COUNT")] PpBadgeCount = 19,
    [pbr::OriginalName("PP_ACHIEVEMENTS")] PpAchievements = 20,
    [pbr::OriginalName("PP_TROPHIES")] PpTrophies = 21,
    [pbr::OriginalName("PP_CHAMPION_TYPE")] PpChampionType = 22,
    [pbr::OriginalName("PP_GUILD")] PpGuild = 23,
    [pbr::OriginalName("PP_NICKNAME_COLOR")] PpNicknameColor = 24,
    [pbr::OriginalName("PP_ACTIVITY_SCORE")] PpActivityScore = 25,
    [pbr::OriginalName("PP_ROLE")] PpRole = 26,
    [pbr::OriginalName("PP_CURFANS_STREAK")] PpCurfansStreak = 27,
    [pbr::OriginalName("PP_SCORE_CARD")] PpScoreCard = 28,
    [pbr::OriginalName("PP_DIAMOND")] PpDiamond = 30,
    [pbr::OriginalName("PP_StaiumLV")] PpStaiumLv = 31,
    /// <summary>
    /// PpEnd (33) is the largest value here, so any number above it names no member.
    /// </summary>
    [pbr::OriginalName("PP_END")] PpEnd = 33,
}

/// <summary>
/// ResponseSuccess is 0, so an unset status field reads as success.
/// </summary>
public enum RESPONSE_STATES {
    [pbr::OriginalName("RESPONSE_SUCCESS")] ResponseSuccess = 0,
    [pbr::OriginalName("RESPONSE_FAILED")] ResponseFailed = 1,
}

#endregion


#endregion Designer generated code

#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SelveNo {
#region Enums
/// <summary>
/// Fourteen parts numbered 0 to 13 with no gaps; Jersey is the value of an unset field.
/// </summary>
public enum Part {
    [pbr::OriginalName("JERSEY")] Jersey = 0,
    [pbr::OriginalName("SHIRTS")] Shirts = 1,
    [pbr::OriginalName("BOOTS")] Boots = 2,
    [pbr::OriginalName("ARMBAND")] Armband = 3,
    [pbr::OriginalName("GLOVES")] Gloves = 4,
    [pbr::OriginalName("BALL")] Ball = 5,
    [pbr::OriginalName("COSTUME")] Costume = 6,
    [pbr::OriginalName("SKIN_COLOR")] SkinColor = 7,
    [pbr::OriginalName("HAIR_DECORATE")] HairDecorate = 8,
    [pbr::OriginalName("EYES")] Eyes = 9,
    [pbr::OriginalName("EYES_DECORATE")] EyesDecorate = 10,
    [pbr::OriginalName("MOUTH")] Mouth = 11,
    [pbr::OriginalName("BEARD")] Beard = 12,
    [pbr::OriginalName("FACE_TATTOO")] FaceTattoo = 13,
}

/// <summary>
/// RarityNo (0) is the unset default. The others match the standalone Rarity enum number for
/// number, and numeric order is Basic 1, Epic 7, Rare 8, Common 10, not declaration order.
/// </summary>
public enum EquipRarity {
    [pbr::OriginalName("Rarity_NO")] RarityNo = 0,
    [pbr::OriginalName("BASIC")] Basic = 1,
    [pbr::OriginalName("COMMON")] Common = 10,
    [pbr::OriginalName("RARE")] Rare = 8,
    [pbr::OriginalName("EPIC")] Epic = 7,
}

/// <summary>
/// None is 0 and All is 1. The five PlayerWall values run 7 to 11, so PlayerWall1 plus 2 as an int
/// gives PlayerWall3 (9).
/// </summary>
public enum Etype {
    [pbr::OriginalName("NONE")] None = 0,
    [pbr::OriginalName("All")] All = 1,
    [pbr::OriginalName("Court")] Court = 2,
    [pbr::OriginalName("Ball")] Ball = 3,
    [pbr::OriginalName("Goal")] Goal = 4,
    [pbr::OriginalName("MyPlayer")] MyPlayer = 5,
    [pbr::OriginalName("OppPlayer")] OppPlayer = 6,
    [pbr::OriginalName("PlayerWall1")] PlayerWall1 = 7,
    [pbr::OriginalName("PlayerWall2")] PlayerWall2 = 8,
    [pbr::OriginalName("PlayerWall3")] PlayerWall3 = 9,
    [pbr::OriginalName("PlayerWall4")] PlayerWall4 = 10,
    [pbr::OriginalName("PlayerWall5")] PlayerWall5 = 11,
    [pbr::OriginalName("ThrowItem")] ThrowItem = 12,
    [pbr::OriginalName("Tomato")] Tomato = 13,
    [pbr::OriginalName("Fan1")] Fan1 = 14,
    [pbr::OriginalName("Fan2")] Fan2 = 15,
}

public enum SkillType {
    [pbr::OriginalName("Unknow")] Unknow = 0,
    [pbr::OriginalName("ShootSkill")] ShootSkill = 1,
    [pbr::OriginalName("KeepSkill")] KeepSkill = 2,
    [pbr::OriginalName("CommonSkill")] CommonSkill = 3,
}

/// <summary>
/// No member has 2, so a message carrying 2 parses to an unnamed HomeType value. None is 3, while
/// an unset field reads as Visit (0).
/// </summary>
public enum HomeType {
    [pbr::OriginalName("Visit")] Visit = 0,
    [pbr::OriginalName("Home")] Home = 1,
    [pbr::OriginalName("None")] None = 3,
}

public enum ChangeType {
    [pbr::OriginalName("Increase")] Increase = 0,
    [pbr::OriginalName("Decrease")] Decrease = 1,
}

public enum ChangeFansType {
    [pbr::OriginalName("IncreasFans")] IncreasFans = 0,
    [pbr::OriginalName("DecreasFans")] DecreasFans = 1,
}

public enum ChangeDiamondType {
    [pbr::OriginalName("IncreasDiamond")] IncreasDiamond = 0,
    [pbr::OriginalName("DecreasDiamond")] DecreasDiamond = 1,
}

/// <summary>
/// Emoji1 to Emoji10 are 0 to 9 and Emotext1 to Emotext6 are 10 to 15, so subtracting 10 gives a
/// zero-based Emotext index; for example, Emotext3 is 12, giving index 2.
/// </summary>
public enum EmojiType {
    [pbr::OriginalName("Emoji1")] Emoji1 = 0,
    [pbr::OriginalName("Emoji2")] Emoji2 = 1,
    [pbr::OriginalName("Emoji3")] Emoji3 = 2,
    [pbr::OriginalName("Emoji4")] Emoji4 = 3,
    [pbr::OriginalName("Emoji5")] Emoji5 = 4,
    [pbr::OriginalName("Emoji6")] Emoji6 = 5,
    [pbr::OriginalName("Emoji7")] Emoji7 = 6,
    [pbr::OriginalName("Emoji8")] Emoji8 = 7,
    [pbr::OriginalName("Emoji9")] Emoji9 = 8,
    [pbr::OriginalName("Emoji10")] Emoji10 = 9,
    [pbr::OriginalName("Emotext1")] Emotext1 = 10,
    [pbr::OriginalName("Emotext2")] Emotext2 = 11,
    [pbr::OriginalName("Emotext3")] Emotext3 = 12,
    [pbr::OriginalName("Emotext4")] Emotext4 = 13,
    [pbr::OriginalName("Emotext5")] Emotext5 = 14,
    [pbr::OriginalName("Emotext6")] Emotext6 = 15,
}

public enum TecArea {
    [pbr::OriginalName("Left")] Left = 0,
    [pbr::OriginalName("LeftTop")] LeftTop = 1,
    [pbr::OriginalName("Top")] Top = 2,
    [pbr::OriginalName("RightTop")] RightTop = 3,
    [pbr::OriginalName("Right")] Right = 4,
}

public enum ChestType {
    [pbr::OriginalName("NORMAL")] Normal = 0,
    [pbr::OriginalName("GUIDE")] Guide = 1,
    [pbr::OriginalName("FREE")] Free = 2,
    [pbr::OriginalName("LEAGUE")] League = 3,
    [pbr::OriginalName("LEGENDRY")] Legendry = 4,
    [pbr::OriginalName("FASHION")] Fashion = 5,
    [pbr::OriginalName("ACTIVITY")] Activity = 6,
}

/// <summary>
/// Numbered 0 to 3 in declaration order; No is the value when the field is unset.
/// </summary>
public enum ChestState {
    [pbr::OriginalName("NO")] No = 0,
    [pbr::OriginalName("CAN_UNLOCK")] CanUnlock = 1,
    [pbr::OriginalName("UNLOCKING")] Unlocking = 2,
    [pbr::OriginalName("CAN_OPEN")] CanOpen = 3,
}

public enum ChestQuality {
    [pbr::OriginalName("NO_QUALITY")] NoQuality = 0,
    [pbr::OriginalName("BLUE")] Blue = 1,
    [pbr::OriginalName("GREEN")] Green = 2,
    [pbr::OriginalName("PURPLE")] Purple = 3,
    [pbr::OriginalName("GOLD")] Gold = 4,
}

#endregion
}


#endregion Designer generated code

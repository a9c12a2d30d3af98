/// <summary>
/// Maps the seven base face parts to display data and stores a player's chosen id for each.
/// BaseFacadePartHelper turns a FacadePart into an array index by subtracting 7, then reads a
/// localized name or one of two button sprite paths from parallel seven-entry arrays.
/// UsingBaseFacade keeps one uint per part, fills all of them from a SelveNo.UsingBaseFacade
/// message, and reads or writes a single one by part through two matching switches.
/// </summary>
public class BaseFacadePartHelper
{
	/// <summary>
	/// Looked up through TextManager once, when the class is first used, so later language changes
	/// are not reflected. Entry order must match both sprite arrays.
	/// </summary>
	public static string[]  names = new string[]{(string)Singleton<TextManager>.Instance ["TXT_00090"],
	(string)Singleton<TextManager>.Instance ["TXT_00091"],
	(string)Singleton<TextManager>.Instance ["TXT_00092"],
	(string)Singleton<TextManager>.Instance ["TXT_00093"],
	(string)Singleton<TextManager>.Instance ["TXT_00094"],
	(string)Singleton<TextManager>.Instance ["TXT_00095"],
	(string)Singleton<TextManager>.Instance ["TXT_00096"]};

    /// <summary>
    /// Equals the length of names and of both sprite arrays.
    /// </summary>
    public const int COUNT = 7;

    /// <summary>
    /// Entry i here, entry i of clickedButtonSpritePath and entry i of names all describe the same
    /// part.
    /// </summary>
    private static string[] unClickedButtonSpritePath = {"UI/Equipments/typeicon_skin01",
        "UI/Equipments/typeicon_hair01",
        "UI/Equipments/typeicon_eyes01",
        "UI/Equipments/typeicon_glasses01",
        "UI/Equipments/typeicon_mouth01",
        "UI/Equipments/typeicon_facialhair01",
        "UI/Equipments/typeicon_tatoo01"
    };

    private static string[] clickedButtonSpritePath = {"UI/Equipments/typeicon_skin02",
        "UI/Equipments/typeicon_hair02",
        "UI/Equipments/typeicon_eyes02",
        "UI/Equipments/typeicon_glasses02",
        "UI/Equipments/typeicon_mouth02",
        "UI/Equipments/typeicon_facialhair02",
        "UI/Equipments/typeicon_tatoo02"
    };

    public static string GetTexPath(FacadePart part, bool clicked) {
        if (clicked) {
            // Example: a part whose integer value is 9 reads index 2 of either array. Any value
            // outside 7 to 13 throws IndexOutOfRangeException.
            return clickedButtonSpritePath[(int)part - 7];
        } else {
            return unClickedButtonSpritePath[(int)part - 7];
        }
    }

    public static string GetPartName(FacadePart part) {
        return names[(int)part - 7];
    }
}

public class UsingBaseFacade
{
	public uint skinColor_num = 0;
	public uint hair_num = 0;
	public uint eyes_num = 0;
	public uint eyesDecorate_num = 0;
	public uint mouth_num = 0;
	public uint beard_num = 0;
	public uint face_tattoo_num = 0;

	public UsingBaseFacade ()
	{}

	/// <summary>
	/// Overwrites all seven ids at once. The message's HairDecorate field feeds hair_num.
	/// </summary>
	public void copyFromProto(SelveNo.UsingBaseFacade usingBaseFacade)
	{
		this.skinColor_num = usingBaseFacade.SkinColor;
		this.hair_num = usingBaseFacade.HairDecorate;
		this.eyes_num = usingBaseFacade.Eyes;
		this.eyesDecorate_num = usingBaseFacade.EyesDecorate;
		this.mouth_num = usingBaseFacade.Mouth;
		this.beard_num = usingBaseFacade.Beard;
		this.face_tattoo_num = usingBaseFacade.FaceTattoo;
	}

    public uint getNum(FacadePart part)
    {
        switch (part)
        {
            case FacadePart.SKIN_COLOR:
                return skinColor_num;
            case FacadePart.HAIR_DECORATE:
                return hair_num;
            case FacadePart.EYES:
                return eyes_num;
            case FacadePart.EYES_DECORATE:
                return eyesDecorate_num;
            case FacadePart.MOUTH:
                return mouth_num;
            case FacadePart.BEARD:
                return beard_num;
            case FacadePart.FACE_TATTOO:
                return face_tattoo_num;
            default:
                break;
        }
        // Any part that is not one of the seven base face parts reads as 0, which is also the
        // value of an id that was never set.
        return 0;
    }

    public void setNum(FacadePart part,uint replacedId)
    {
        switch (part)
        {
            case FacadePart.SKIN_COLOR:
                skinColor_num = replacedId;
                break;
            case FacadePart.HAIR_DECORATE:
                hair_num = replacedId;
				break;
            case FacadePart.EYES:
                eyes_num = replacedId;
				break;
            case FacadePart.EYES_DECORATE:
                eyesDecorate_num = replacedId;
                break;
            case FacadePart.MOUTH:
                mouth_num = replacedId;
                break;
            case FacadePart.BEARD:
                beard_num = replacedId;
				break;
            case FacadePart.FACE_TATTOO:
                face_tattoo_num = replacedId;
                break;
            // Other parts are ignored and every field is left unchanged.
            default:
                break;
        }
    }
}

/*
 * Holds one appearance item for a character or ball, copied from a protobuf record, and turns its
 * stored names into resource paths. CopyFromProto fills the fields first. The instance path
 * methods then split those fields on '|' and ';' and prefix the folder constants. The static
 * methods give default meshes, textures, folder paths and name strings for a part when no item
 * data is involved.
 */
using System;
using UnityEngine;

public class Facade
{
	/// <summary>
	/// The folder constants chain by concatenation, so BALL_PATH is "CharacterCustomization/Ball/"
	/// and PLAYER_PATH is "CharacterCustomization/Player/".
	/// </summary>
	public const string CharacterCustomizationPath = "CharacterCustomization";
	public const string BALL_PATH = CharacterCustomizationPath + "/Ball/";
	public const string PLAYER_PATH = CharacterCustomizationPath + "/Player/";
	public const string MODEL = "Models/";
	public const string TEXTURE = "Textures/";
	public const string FX_PATH = "Effects/";
	public const string AnimationPath = "";


	public uint facade_id;
	public FacadePart part;
	public string icon;
	/// <summary>
	/// Read by GetModelResName as "male|female", where each half is a ';'-separated list of mesh
	/// names.
	/// </summary>
	public string model;
	/// <summary>
	/// Each '|'-separated name becomes one full path in GetTextureResPath.
	/// </summary>
	public string texture;
	public string animation;
	public string fx;
	public string material;
	public SelveNo.Facade.Types.Gender gender;
	public bool isDefault;

	public const string ICON_PATH = "";
	public const string MATETIAL_PATH = CharacterCustomizationPath + "/Materials/";

	/// <summary>
	/// Strips every space from the name fields so the later splits give tokens with no padding.
	/// Returns this so the call can be chained after construction.
	/// </summary>
	public Facade CopyFromProto(SelveNo.Facade facade)
	{
		facade_id = facade.Id;
		part = (FacadePart)facade.Part;
		icon = facade.Icon;
		model = facade.ModelNum.Replace(" ", string.Empty);
		texture = facade.TextureNum.Replace(" ", string.Empty);
		animation = facade.AnimationNum.Replace(" ", string.Empty);
		fx = facade.FxNum.Replace(" ", string.Empty);
		material = facade.Material.Replace(" ", string.Empty);
		gender = facade.Gender;
		isDefault = facade.IsDefault;
		return this;
	}



	/// <summary>
	/// EYES, MOUTH and FACE_TATTOO share "Dummy_head", matching their shared default head mesh.
	/// Parts with no case, such as BALL, get an empty string.
	/// </summary>
	public static string GetParentName(FacadePart part)
	{
		switch (part)
		{
			case FacadePart.JERSEY:
				return "Dummy_clothup";
			case FacadePart.SHIRTS:
				return "Dummy_clothdown";
			case FacadePart.BOOTS:
				return "Dummy_boot";
			case FacadePart.ARMBAND:
				return "Dummy_captain";
			case FacadePart.GLOVES:
				return "Dummy_hand";
			case FacadePart.SKIN_COLOR:
				return "Dummy_body";
			case FacadePart.HAIR_DECORATE:
				return "Dummy_hair";
			case FacadePart.EYES_DECORATE:
				return "Dummy_eyeglasses";
			case FacadePart.BEARD:
				return "Dummy_beard";
			case FacadePart.EYES:
			case FacadePart.MOUTH:
			case FacadePart.FACE_TATTOO:
				return "Dummy_head";
			default:
				return string.Empty;
		}
	}

	/// <summary>
	/// SKIN_COLOR is the only part with several meshes: arm, leg and neck. An unmatched part
	/// returns an array holding one empty string, never null.
	/// </summary>
	public static string[] GetDefaultModelName(FacadePart part, bool male)
	{
		if (male)
		{
			switch (part)
			{
				case FacadePart.JERSEY:
					return new [] { "mesh_clothupmale" };
				case FacadePart.SHIRTS:
					return new [] { "mesh_clothdownmale" };
				case FacadePart.BOOTS:
					return new [] { "mesh_bootmale" };
				case FacadePart.ARMBAND:
					return new [] { "mesh_captainmale" };
				case FacadePart.GLOVES:
					return new [] { "mesh_handmale" };
				case FacadePart.BALL:
					return new [] { "ball" };
				case FacadePart.SKIN_COLOR:
					return new [] { "mesh_bodymale_arm", "mesh_bodymale_leg", "mesh_bodymale_neck" };
				case FacadePart.HAIR_DECORATE:
					return new [] { "mesh_hair00" };
				case FacadePart.EYES_DECORATE:
					return new [] { "mesh_eyeglass00" };
				case FacadePart.BEARD:
					return new [] { "mesh_beard00" };
				case FacadePart.EYES:
				case FacadePart.MOUTH:
				case FacadePart.FACE_TATTOO:
					return new [] { "mesh_headmale" };
			}
		}
		else
		{
			switch (part)
			{
				case FacadePart.JERSEY:
					return new [] { "mesh_clothupfemale" };
				case FacadePart.SHIRTS:
					return new [] { "mesh_clothdownfemale" };
				case FacadePart.BOOTS:
					return new [] { "mesh_bootfemale" };
				case FacadePart.ARMBAND:
					return new [] { "mesh_captainfemale" };
				case FacadePart.GLOVES:
					return new [] { "mesh_handfemale" };
				case FacadePart.BALL:
					return new [] { "ball" };
				case FacadePart.SKIN_COLOR:
					return new [] { "mesh_bodyfemale_arm", "mesh_bodyfemale_leg", "mesh_bodyfemale_neck" };
				case FacadePart.HAIR_DECORATE:
					return new [] { "mesh_hair00" };
				case FacadePart.EYES_DECORATE:
					return new [] { "mesh_eyeglass00" };
				case FacadePart.BEARD:
					return new [] { "mesh_beard00" };
				case FacadePart.EYES:
				case FacadePart.MOUTH:
				case FacadePart.FACE_TATTOO:
					return new [] { "mesh_headfemale" };
			}
		}
		return new [] { string.Empty }; 
	}

	/// <summary>
	/// The male flag is not used. Only BALL and FACE_TATTOO have defaults.
	/// </summary>
	public static string[] GetDefaultTexName(FacadePart part, bool male)
	{
		switch (part)
		{
			case FacadePart.BALL:
				return new [] { "ball00" };
			case FacadePart.FACE_TATTOO:
				return new [] { "defaultTattoo" };
			default:
				return new [] { string.Empty };
		}
	}

	/// <summary>
	/// For model "a;b|c", male gives ["a","b"] and female gives ["c"]. A female request on a model
	/// with no '|' falls back to the first half. Returns null when model is empty.
	/// </summary>
	public string[] GetModelResName(bool male)
	{
		if (string.IsNullOrEmpty (model))
			return null;
		
		string[] modelsArray = model.Split('|');
		string singleFacadeModels = string.Empty;

		if (male || modelsArray.Length == 1)
		{
			singleFacadeModels = modelsArray[0];
		}
		else
		{
			// Female Models
			singleFacadeModels = modelsArray[1];
		}
		string[] arr = singleFacadeModels.Split (';');

		return arr;
	}
		
	/// <summary>
	/// For material "m1;m2" on a non-ball part, this gives "CharacterCustomization/Materials/m1"
	/// and ".../m2". Ball materials go under "CharacterCustomization/Ball/Materials/".
	/// </summary>
	public string[] GetMaterialPath()
	{
		if (string.IsNullOrEmpty (material))
		{
			return null;
		}
		string[] models = material.Split(';');
		for (int i = 0; i < models.Length; i++)
		{
			models[i].Replace(" ", string.Empty);
			if (part != FacadePart.BALL)
			{
				models[i] = MATETIAL_PATH + models[i];
			}
			else
			{
				models[i] = BALL_PATH + "Materials/" + models[i];
			}
		}

		return models;
	}

	/// <summary>
	/// BALL gives "CharacterCustomization/Ball/Models/". COUNT and CUSTOME give null, and every
	/// other part gives "CharacterCustomization/Player/Models/".
	/// </summary>
	public static string GetModelPath(FacadePart part)
	{
		if (part == FacadePart.BALL || part == FacadePart.COUNT || part == FacadePart.CUSTOME)
		{
			if (part == FacadePart.BALL)
			{
				return BALL_PATH + MODEL;
			}
			else if ((part != FacadePart.COUNT) && (part != FacadePart.CUSTOME))
			{
				return CharacterCustomizationPath + "/";
			}
		}
		else
		{
			return PLAYER_PATH + MODEL;
		}
			
		return null;
	}

	/// <summary>
	/// The result has no trailing slash, so GLOVES gives
	/// "CharacterCustomization/Player/Textures/glove". BALL gives
	/// "CharacterCustomization/Ball/Textures/".
	/// </summary>
	public static string GetTexturePath(FacadePart part)
	{
		if (part != FacadePart.BALL)
		{
			return PLAYER_PATH + TEXTURE + GetPartStr(part);
		}
		else if((part != FacadePart.COUNT) && (part != FacadePart.CUSTOME))
		{
			return BALL_PATH + TEXTURE;
		}
		return null;
	}

	/// <summary>
	/// Here '|' separates several textures, not genders. For texture "t1|t2" on BOOTS, this gives
	/// "CharacterCustomization/Player/Textures/boot/t1" and ".../boot/t2".
	/// </summary>
	public string[] GetTextureResPath()
	{
		if (string.IsNullOrEmpty (texture))
			return null;

		string[] textureArray = texture.Split('|');

		if (part == FacadePart.BALL)
		{
			for (int i = 0; i < textureArray.Length; i++) 
			{
				textureArray[i] = BALL_PATH + TEXTURE + GetPartStr(part) + "/" + textureArray[i];
			}
		}
		else
		{
			for (int i = 0; i < textureArray.Length; i++) 
			{
				textureArray[i] = PLAYER_PATH + TEXTURE + GetPartStr(part) + "/" + textureArray[i];
			}
		}

		return textureArray;
	}

	public string GetAnimationResPath()
	{
		// Concatenating with "" turns a null animation into an empty string.
		return "" + animation;
	}

	public string GetFXResPath()
	{
		return FX_PATH + fx;
	}

	/// <summary>
	/// JERSEY and SHIRTS share the "cloth" folder. Unlisted parts return null, which becomes empty
	/// text when concatenated into a path.
	/// </summary>
	public static string GetPartStr(FacadePart part)
	{
		switch (part)
		{
			case FacadePart.JERSEY:
				return "cloth";
			case FacadePart.SHIRTS:
				return "cloth";
			case FacadePart.BOOTS:
				return "boot";
			case FacadePart.ARMBAND:
				return "captain";
			case FacadePart.GLOVES:
				return "glove";
			case FacadePart.BALL:
				return "Ball";
			case FacadePart.SKIN_COLOR:
				return "skin";
			case FacadePart.HAIR_DECORATE:
				return "hair";
			case FacadePart.EYES:
				return "eye";
			case FacadePart.EYES_DECORATE:
				return "eyeglasses";
			case FacadePart.MOUTH:
				return "mouth";
			case FacadePart.BEARD:
				return "beard";
			case FacadePart.FACE_TATTOO:
				return "facetatoo";
		}
		return null;
	}

	public string GetGlovesUiPrefabPath()
	{
		// Uses icon for every part, not only gloves.
		return "UIPrefab/ItemPrefab/" + icon;
	}

	public string GetIconPath()
	{
		// Only the face and body parts get a folder prefix. Any other part returns the bare icon
		// name.
		string path = string.Empty;
		switch (part)
		{
			case FacadePart.SKIN_COLOR:
				path += "UI/EquipmentIcon/Skin/";
				break;
			case FacadePart.HAIR_DECORATE:
				path += "UI/EquipmentIcon/Hair/";
				break;
			case FacadePart.EYES:
				path += "UI/EquipmentIcon/Eyes/";
				break;
			case FacadePart.EYES_DECORATE:
				path += "UI/EquipmentIcon/Glasses/";
				break;
			case FacadePart.MOUTH:
				path += "UI/EquipmentIcon/Mouth/";
				break;
			case FacadePart.BEARD:
				path += "UI/EquipmentIcon/FacialHair/";
				break;
			case FacadePart.FACE_TATTOO:
				path += "UI/EquipmentIcon/Tatoo/";
				break;
		}
		return path + icon;
	}
}

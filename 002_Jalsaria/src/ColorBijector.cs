/*
 * Translates a GameColors value into what the game ties to it: a display color, an animator
 * trigger, a rotation clip name, a character name and a localized color label, plus a gate tint
 * chosen by character id. Each lookup is a static switch. Only the display-color lookup accepts
 * NO_COLOR; the other color lookups send it, like any unlisted value, to a default that throws,
 * while the gate tint falls back to grey instead of throwing.
 */
using UnityEngine;

public class ColorBijector {

	public ColorBijector () {
	}

	/// <summary>
	/// Public and mutable, so it is shared by every reader; starts as opaque black.
	/// </summary>
	public static Color32 colorForTrisScoreText = new Color32(0,0,0,255);

	private static Color32 WHITE_32 = new Color32 (255, 255, 255, 255);
	private static Color32 RED_32 = new Color32 (226,6,19,255);
	private static Color32 GREEN_32 = new Color32 ( 57,169,53,255);
	private static Color32 BLUE_32 = new Color32 (29,112,183,255);
	private static Color32 ORANGE_32 = new Color32 (242,145,0,255);
	private static Color32 YELLOW_32 = new Color32 (253,234,20,255);
	private static Color32 VIOLET_32 = new Color32 (101,37,128,255);


	/// <summary>
	/// Converts through Color32, so each byte becomes a 0–1 float; for example RED_32's 226 becomes
	/// about 0.886.
	/// </summary>
	public static Color getRGBColorFromGameColor (GameColors gColor) {
		Color gameColorAsColor = new Color ();

		switch (gColor) {
		// NO_COLOR is drawn as white rather than rejected, which lets PointsOnSideTO use it as a
		// default.
		case GameColors.NO_COLOR:
			gameColorAsColor = (Color)WHITE_32;
			break;
		case GameColors.RED:
			gameColorAsColor = (Color)RED_32;
			break;
		case GameColors.GREEN:
			gameColorAsColor = (Color)GREEN_32;
			break;
		case GameColors.BLUE:
			gameColorAsColor = (Color)BLUE_32;
			break;
		case GameColors.ORANGE:
			gameColorAsColor = (Color)ORANGE_32;
			break;
		case GameColors.YELLOW:
			gameColorAsColor = (Color)YELLOW_32;
			break;
		case GameColors.VIOLET:
			gameColorAsColor =(Color) VIOLET_32;
			break;
		default:
			throw new System.Exception ("Invalid game color: " + gColor);
		}

		return gameColorAsColor;
	}

	/// <summary>
	/// Returns the animator trigger name for a color; NO_COLOR has no trigger and throws.
	/// </summary>
	public static string getProperTriggerFromColor (GameColors theColor) {

		switch (theColor) {
		case GameColors.RED:
			return "RotateNowRed";
		case GameColors.GREEN:
			return "RotateNowGreen";
		case GameColors.BLUE:
			return "RotateNowBlue";
		case GameColors.ORANGE:
			return "RotateNowOrange";
		case GameColors.YELLOW:
			return "RotateNowYellow";
		case GameColors.VIOLET:
			return "RotateNowViolet";
		default:
			throw new System.Exception ("Invalid game color: " + theColor);
		}

	}

	public static string getTk2dAnimationNameOfRotationFromColor (GameColors color) {
		switch (color)
		{
		case GameColors.RED:
			return "RossoRotation";
		case GameColors.GREEN:
			return "VerdeRotation";
		case GameColors.BLUE:
			return "BluRotation";
		case GameColors.ORANGE:
			return "ArancioRotation";
		case GameColors.YELLOW:
			return "GialloRotation";
		case GameColors.VIOLET:
			return "ViolaRotation";
		default:
			throw new System.Exception ("Invalid game color: " + color);

		}

	}

	/// <summary>
	/// Returns the character name paired with each color; NO_COLOR throws.
	/// </summary>
	public static string GetNumeNameFromColor(GameColors color){

		string numeName = string.Empty;

		switch (color)
		{
		case GameColors.RED:
			numeName = "Peppy";
			break;		
		case GameColors.GREEN:
			numeName = "Fury";
			break;		
		case GameColors.BLUE:
			numeName = "Blueny";
			break;		
		case GameColors.ORANGE:
			numeName = "Melony";
			break;		
		case GameColors.YELLOW:
			numeName = "Benny";
			break;		
		case GameColors.VIOLET:
			numeName = "Samantha";
			break;
		default:
			throw new System.Exception ("Invalid game color: " + color);
			
		}

		return numeName;
	}

	/// <summary>
	/// Looks up the label through I2 Localization keys under CommonKey/Colors, so the text follows
	/// the current language.
	/// </summary>
	public static string GetLocalizedColorName(GameColors color) {

		string colorString;

		switch(color) {
		case GameColors.RED:
			colorString = I2.Loc.ScriptLocalization.Get("CommonKey/Colors/Red");
			break;
		case GameColors.GREEN:
			colorString = I2.Loc.ScriptLocalization.Get("CommonKey/Colors/Green");
			break;
		case GameColors.BLUE:
			colorString = I2.Loc.ScriptLocalization.Get("CommonKey/Colors/Blue");
			break;
		case GameColors.ORANGE:
			colorString = I2.Loc.ScriptLocalization.Get("CommonKey/Colors/Orange");
			break;
		case GameColors.YELLOW:
			colorString = I2.Loc.ScriptLocalization.Get("CommonKey/Colors/Yellow");
			break;
		case GameColors.VIOLET:
			colorString = I2.Loc.ScriptLocalization.Get("CommonKey/Colors/Violet");
			break;
		default:
			throw new System.Exception ("Invalid game color: " + color);
		}

		return colorString;
	}

	/// <summary>
	/// MR_BEEN, MOONIEMAN, VAMPY_MAN and JOHN_ONE_EYE kindly ids share a tint of about (0.6, 0.847,
	/// 0.918); JUSTY_MAN_KINDLY gets grey 198/255 ≈ 0.776; every other id falls to 0.5 grey, all
	/// opaque.
	/// </summary>
	public static Color GetCharGateColorFromKindlyIDChar(IDCharacters idChar) {

		switch (idChar)
		{
		case IDCharacters.MR_BEEN_KINDLY:
		case IDCharacters.MOONIEMAN_KINDLY:
		case IDCharacters.VAMPY_MAN_KINDLY:
		case IDCharacters.JOHN_ONE_EYE_KINDLY:
			return new Color (1.0f*153.0f/255, 216.0f/255, 234.0f/255, 1);
		case IDCharacters.JUSTY_MAN_KINDLY:
			return new Color (198.0f /255, 198.0f/255, 198.0f/255,1);
		default:
			return new Color (0.5f, 0.5f, 0.5f,1);
		}
	}
}

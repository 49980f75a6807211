/*
 * Translates between scene GameObject names and the game's enums: box names and IDBoxes both ways,
 * side names and side indexes to IDSides or names, side indexes to multiplier placeholder names,
 * and GameColors to body object names. Every lookup matches exact, case-sensitive strings or
 * listed enum values and throws a plain Exception on anything else, so a renamed GameObject fails
 * loudly instead of mapping to a default.
 */
using System;
using System.Collections.Generic;

public class GONamesBijector {

  /// <summary>
  /// A null or differently cased name, for example "box1", matches no case and reaches the throw
  /// below.
  /// </summary>
  public static IDBoxes getIDBoxFromBoxGOName(string GOBoxName) {
    switch (GOBoxName) {
      case "Box1": return IDBoxes.BOX1;
      case "Box2": return IDBoxes.BOX2;
      case "Box3": return IDBoxes.BOX3;
      case "Box4": return IDBoxes.BOX4;
      case "Box5": return IDBoxes.BOX5;
      case "Box6": return IDBoxes.BOX6;
      case "Box7": return IDBoxes.BOX7;
      case "Box8": return IDBoxes.BOX8;
      case "Box9": return IDBoxes.BOX9;
    }
    throw new Exception("Invalid GO Box Name: " + GOBoxName);
  }

  public static string getGOBoxNameFromIDBox(IDBoxes idBox) {
    string result = string.Empty;
    switch (idBox) {
      case IDBoxes.BOX1:
        result = "Box1";
        break;

      case IDBoxes.BOX2:
        result = "Box2";
        break;

      case IDBoxes.BOX3:
        result = "Box3";
        break;

      case IDBoxes.BOX4:
        result = "Box4";
        break;

      case IDBoxes.BOX5:
        result = "Box5";
        break;

      case IDBoxes.BOX6:
        result = "Box6";
        break;

      case IDBoxes.BOX7:
        result = "Box7";
        break;

      case IDBoxes.BOX8:
        result = "Box8";
        break;

      case IDBoxes.BOX9:
        result = "Box9";
        break;
      default:
        throw new Exception("Invalid IDBox: " + idBox);
    
    }

    return result;
  }

  /// <summary>
  /// Keeps input order, returns an empty list for an empty input, and one invalid ID throws before
  /// any result is returned.
  /// </summary>
  public static List<string> getGOBoxesNameFromIDBoxes(
    List<IDBoxes> idBoxeses
  ) {
    List<string> result = new List<string>();
    foreach ( var thisEle in idBoxeses) {
      result.Add(getGOBoxNameFromIDBox(thisEle));
    }
    return result;
  }

  /// <summary>
  /// Side names map by their digit: "Side2" gives LEFT, and getSideGOName(1) produces "Side2", so
  /// index 1 round-trips to LEFT.
  /// </summary>
  public static IDSides getIDSideFromSideGOName(string sideGOName) {

    switch (sideGOName) {
      case "Side1":
        return IDSides.UP;
      case "Side2":
        return IDSides.LEFT;
      case "Side3":
        return IDSides.RIGHT;
    }
    
    throw new Exception("Invalid sideGO name: " + sideGOName);
  }

  /// <summary>
  /// Accepts only 0, 1 and 2, giving "Side1" to "Side3"; any other int, including negatives,
  /// throws.
  /// </summary>
  public static string getSideGOName(int side) {
    string result = string.Empty;
    switch (side) {
      case 0:
        result = "Side1";
        break;
      case 1:
        result = "Side2";
        break;
      case 2:
        result = "Side3";
        break;
      default: {
          throw new Exception("Invalid int side passed.");
        }
    }
    return result;
  }

  /// <summary>
  /// Valid only for sides 0 to 2; any other value throws with the side in the message.
  /// </summary>
  public static string getMultiplierPHGOName(int side) {
    string result = string.Empty;
    switch (side) {
      case 0:
        result = "Multiplier1_PH";
        break;
      case 1:
        result = "Multiplier1_PH";
        break;
      case 2:
        result = "Multiplier1_PH";
        break;
      default: {
          throw new Exception("Invalid int side passed: " + side);
        }
    }
    return result;
  }

  /// <summary>
  /// Covers six GameColors; any other value, including one added to the enum later, throws.
  /// </summary>
  public static string getBodyGONameFromGameColor(GameColors color) {
    string result = string.Empty;

    switch (color) {
      case GameColors.RED:
        result = "NUME_ROSSO";
        break;

      case GameColors.GREEN:
        result = "NUME_VERDE";
        break;

      case GameColors.BLUE:
        result = "NUME_BLUE";
        break;

      case GameColors.ORANGE:
        result = "NUME_ARANCIO";
        break;

      case GameColors.YELLOW:
        result = "NUME_GIALLO";
        break;

      case GameColors.VIOLET:
        result = "NUME_VIOLA";
        break;

      default:
        throw new Exception("Invalid color passed: " + color);
    
    }
    return result;
  }
}

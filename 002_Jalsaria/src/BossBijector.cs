/// <summary>
/// Static lookups for boss levels: both ItIsABossLevel overloads recognise the same five levels,
/// 10, 25, 40, 60 and 80, and the out overload also names the boss, which GetBossNameById turns
/// into a display string; level 25, for example, gives MOONIEMAN_EVIL and then "Moonie Man".
/// </summary>
public class BossBijector {
  public static string GetBossNameById(IDCharacters charact) {
    // Any IDCharacters value outside the five bosses falls through the switch and returns this
    // empty string.
    string result = string.Empty;
    switch (charact) {
      case IDCharacters.MR_BEEN_EVIL: {
        result = "Devy Man";
        break;
      }
      case IDCharacters.JOHN_ONE_EYE_EVIL: {
        result = "John One Eye";
        break;
      }
      case IDCharacters.VAMPY_MAN_EVIL: {
        result = "Vampy Man";
        break;
      }
      case IDCharacters.MOONIEMAN_EVIL: {
        result = "Moonie Man";
        break;
      }
      case IDCharacters.JUSTY_MAN_EVIL: {
        result = "Justy Man";
        break;
      }
    }
    return result;
  }

  public static bool ItIsABossLevel(int levelNumber) {
    var result = false;

    if (levelNumber == 10 ||
      levelNumber == 25 ||
      levelNumber == 40 ||
      levelNumber == 60 ||
      levelNumber == 80) {
      result = true;
    }

    return result;
  }


  public static bool ItIsABossLevel(
    int levelNumber,
    out IDCharacters idBoss
    ) {
    var result = true;
    // The out value must be assigned on every path, so non-boss levels get the enum default along
    // with false.
    idBoss = default(IDCharacters);

    switch (levelNumber) {
      case 10:
      idBoss = IDCharacters.MR_BEEN_EVIL;
      break;

      case 25:
      idBoss = IDCharacters.MOONIEMAN_EVIL;
      break;

      case 40:
      idBoss = IDCharacters.VAMPY_MAN_EVIL;
      break;

      case 60:
      idBoss = IDCharacters.JOHN_ONE_EYE_EVIL;
      break;

      case 80:
      idBoss = IDCharacters.JUSTY_MAN_EVIL;
      break;

      default:
        result = false;
      break;
    }

    return result;
  }
}

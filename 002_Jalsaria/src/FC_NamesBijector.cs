/*
 * Maps each of the six game colors to a combo container name, and returns a fixed container name
 * for the MT explosion.
 */
using UnityEngine;
 
public class FC_NamesBijector {
      public static string getRightComboContainer(GameColors color){
            switch (color)
            {
                case GameColors.RED:
                    return "FC_RED";
                case GameColors.GREEN:
                    return "FC_GREEN";
                case GameColors.BLUE:
                    return "FC_BLUE";
                case GameColors.ORANGE:
                    return "FC_ORANGE";
                case GameColors.YELLOW:
                    return "FC_YELLOW";
                case GameColors.VIOLET:
                    return "FC_VIOLET";
                // Any other value, including one outside the enum, throws instead of falling back
                // to a default name.
                default:
                    throw new System.Exception("No Good color = " + color);
            }
        }//end getRightComboContainer()

public static string getMtComboContainer(){
            return "FC_MTExplosion";
}

}

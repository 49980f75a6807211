/*
 * Sets a box's shadow sprite, and when it is frozen its ciuffo sprite, from a GameColors value.
 * The integer constants are sprite ids handed to tk2dSprite.SetSprite.
 */
using UnityEngine;

public class BoxShadows : MonoBehaviour
{
    private const int ID_FREEZE_NO_COLOR_IN_ATLAS = 36;

    private const int ID_CIUFFO_BLU_FREEZED = 38;
    private const int ID_CIUFFO_GIALLO_FREEZED = 37;
    private const int ID_CIUFFO_VERDE_FREEZED = 39;


    public void setShadowImageFromGameColor(GameColors color, tk2dSprite boxShadow, tk2dSprite ciuffoFreezed)
    {
        boxShadow.color = ColorBijector.getRGBColorFromGameColor(color);
    }

    public void setFreezeImageFromGameColor(GameColors color,tk2dSprite boxShadow, tk2dSprite ciuffoFreezed, out bool thereIsCiuffo)
    {
        // The frozen look uses one uncoloured sprite for every colour, and only the ciuffo varies.
        boxShadow.SetSprite(ID_FREEZE_NO_COLOR_IN_ATLAS);

        thereIsCiuffo = true;

        switch (color)
        {
            case GameColors.BLUE: ciuffoFreezed.SetSprite(ID_CIUFFO_BLU_FREEZED); break;
            case GameColors.YELLOW:ciuffoFreezed.SetSprite(ID_CIUFFO_GIALLO_FREEZED);break;
            case GameColors.GREEN:ciuffoFreezed.SetSprite(ID_CIUFFO_VERDE_FREEZED);break;

            // Colours other than BLUE, YELLOW and GREEN leave ciuffoFreezed as it was and set
            // thereIsCiuffo to false.
            default:thereIsCiuffo = false; break;
        }
    }
}

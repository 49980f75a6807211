/*
 * Text display for earned coins. Init must run first and resets the text to "0".
 */
using UnityEngine.UI;

public class EarnedInGpCoinsView : strange.extensions.mediation.impl.View
{
    private Text coinsText;

    public void Init()
    {
        coinsText = GetComponent<Text>();
        coinsText.text = "0";
    }

    public void SetEarnedCoins(int currentAmount)
    {
        coinsText.text = string.Empty + currentAmount;
    }
}

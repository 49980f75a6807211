/*
 * Blinks a tk2dSprite between two colors while the object is enabled. OnEnable starts a
 * self-rescheduling toggle that applies the primary color first and then alternates every
 * delayTime seconds through SuperInvoke.Run. OnDisable clears started, so the next pending call
 * ends the chain.
 */
using UnityEngine;
using ObreMex.SuperInvoke;

public class LittleHeartBlinker : MonoBehaviour
{
    public bool enableBlink = true;
    public Color primaryColor = new Color32(0xff, 0xff, 0xff, 0xff);
    public Color secondaryColor = new Color32(0xff, 0x00, 0xff, 0xff);
    public float delayTime = 0.4f;
    public tk2dSprite buttonSprite;

    /// <summary>
    /// Checked by each scheduled toggle; when false, no further call is scheduled.
    /// </summary>
    private bool started = false;
    private bool primaryColorSetted = false;

    #region UNITY_FUNCTIONS
    private void OnEnable()
    {
        if (buttonSprite == null)
        {
            buttonSprite = GetComponent<tk2dSprite>();
        }

        if (enableBlink)
        {
            started = true;
            // Reset so that every enable begins on the primary color.
            primaryColorSetted = false;
            toggleButtonColor();
        }
    }

    private void OnDisable()
    {
        started = false;
    }
    #endregion

    #region PRIVATE
    private void toggleButtonColor()
    {
        if (started)
        {
            if (!primaryColorSetted)
            {
                setPrimaryColor(); 
            }
            else
            {
                setSecondaryColor();
            }

            primaryColorSetted = !primaryColorSetted;

            SuperInvoke.Run(toggleButtonColor, delayTime);
        }
    }

    private void setPrimaryColor()
    {
        buttonSprite.color = primaryColor;
    }

    private void setSecondaryColor()
    {
        buttonSprite.color = secondaryColor;
    }
    #endregion
}

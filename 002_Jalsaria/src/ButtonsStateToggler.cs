/*
 * Turns the Button components under a transform on or off, including any on the transform itself.
 * GetComponentsInChildren with no argument skips inactive GameObjects, so buttons on hidden
 * objects are left as they are.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonsStateToggler : MonoBehaviour
{
    public void EnableAllButtonsInGO(Transform go)
    {
        Button[] allButtons = go.GetComponentsInChildren<Button>();
        foreach (var btn in allButtons)
        {
            if (btn.isActiveAndEnabled == false)
            {
                btn.enabled = true;
            }
        }
    }

    public void DisableAllButtonsInGO(Transform go)
    {
        Button[] allButtons = go.GetComponentsInChildren<Button>();
        foreach (var btn in allButtons)
        {
            if (btn.isActiveAndEnabled == true)
            {
                btn.enabled = false;
            }
        }
    }
}

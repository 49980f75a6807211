/*
 * Disables the attached Button when AvoidDoubleTap is called and re-enables it in a callback
 * passed to SuperInvoke.Run with Time4Avoidance, so taps during that window do nothing.
 */
using ObreMex.SuperInvoke;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DoubleTapOnButtonAvoider : MonoBehaviour
{
    Button button;
    bool wasDestroyed;

    public float Time4Avoidance = 0.2f;

    void Awake()
    {
        button = GetComponent<Button>();
    }

    void Start()
    {
        wasDestroyed = false;
    }

    public void AvoidDoubleTap()
    {
        button = GetComponent<Button>();

        button.interactable = false;

        SuperInvoke.Run(() =>
        {
            // OnDestroy sets this flag, so the delayed callback leaves the button alone once this
            // object has been destroyed.
            if (!wasDestroyed)
            {
                if (button == null)
                {
                    button = GetComponent<Button>();
                }

                if (button != null)
                {
                    button.interactable = true;
                }
            }

        }, Time4Avoidance);
    }

    private void OnDestroy()
    {
        wasDestroyed = true;
    }
}

using UnityEngine;
using UnityEngine.UI;

public class BuildVersionTextSetter : MonoBehaviour
{
    // Use this for initialization
    void Awake()
    {
        // Fixed text, so it must be updated by hand on each release.
        GetComponent<Text>().text = "1.3.2";
    }
}

/*
 * Reparents the given transform under ElementGuantato_PH and places it at that placeholder's local
 * origin.
 */
using UnityEngine;

public class ElementInGuantoPutter : MonoBehaviour
{
    public Transform ElementGuantato_PH;
    
    public void Guantami(Transform element)
    {
        element.SetParent(ElementGuantato_PH);
        element.localPosition = Vector3.zero;
    }
}

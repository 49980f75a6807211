/*
 * Once at Start, places this RectTransform vertically from its own height and the first
 * RectTransform found from its parent canvas downward.
 */
using UnityEngine;

public class SetCanvasChildRectYPosition : MonoBehaviour
{
    private Canvas parentCanvas;
    private RectTransform rectTransform;
    private Vector2 sizeDeltaOfParentCanvas;

    private void Awake()
    {
        parentCanvas = GetComponentInParent<Canvas>();
        rectTransform = GetComponent<RectTransform>();
    }

    private void Start()
    {
        sizeDeltaOfParentCanvas = parentCanvas.GetComponentInChildren<RectTransform>().sizeDelta;

        // E.g. canvas height 1280 and own height 200 give (1280-200)/2+200 = 740.
        float yPos = ((sizeDeltaOfParentCanvas.y - rectTransform.sizeDelta.y) / 2f) + rectTransform.sizeDelta.y;
        rectTransform.anchoredPosition = new Vector2(rectTransform.anchoredPosition.x, yPos);
    }
}

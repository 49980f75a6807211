/*
 * Turns short drags on a scrolling list into taps. If a drag ends within DELTA_SCROLL_DISTANCE_MAX
 * of where it began, the pressed object's parent PallinoButtonView gets onTap.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PallinoInScrollTapFixer : MonoBehaviour, IBeginDragHandler, IEndDragHandler
{
    Vector2 startPos;
    public float DELTA_SCROLL_DISTANCE_MAX = 15;

    public void OnBeginDrag(PointerEventData eventData)
    {
        startPos = eventData.position;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        float scrollDelta = Vector2.Distance(startPos, eventData.position);
        // Example: a drag from (100,200) to (106,208) covers a distance of 10, which is under the
        // default 15, so it counts as a tap.
        if (scrollDelta < DELTA_SCROLL_DISTANCE_MAX)
        {
            TryTapPallino(eventData);
        }
    }

    void TryTapPallino (PointerEventData eventData)
    {
        GameObject taredObj = eventData.pointerPressRaycast.gameObject;
        if (taredObj != null)
        {
            PallinoButtonView victim = taredObj.GetComponentInParent<PallinoButtonView>();
            if (victim != null)
            {
                victim.onTap();
            }
            
        }
    }
}

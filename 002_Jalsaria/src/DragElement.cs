/*
 * Lets a GameObject be dragged with one finger by listening to EasyTouch's global drag events
 * while the component is enabled. It reacts only to gestures whose picked object has the same name
 * as this GameObject. Drag start records an offset, each move re-places the object by that offset,
 * and start, move and end are each re-announced through public signals.
 */
using UnityEngine;
using HedgehogTeam.EasyTouch;
using strange.extensions.signal.impl;

public class DragElement : MonoBehaviour {

    private const int FINGER_INDEX = 0;

    private Vector3 offset;

    public Signal dragStartSignal = new Signal();
    public Signal dragSignal = new Signal();
    public Signal dragEndSignal = new Signal();

    [HideInInspector]
    public bool dragIsEnabled = true;

    private void OnEnable()
    {
        SubscribeToEasyTouchEvents();
    }

    private void OnDisable()
    {
        UnsubscribeToEasyTouchEvents();
    }

    
    /// <summary>
    /// Public so other code can re-subscribe; a second call without an unsubscribe adds each
    /// handler twice.
    /// </summary>
    public void SubscribeToEasyTouchEvents()
    {
        EasyTouch.On_DragStart += OnDragStart;
        EasyTouch.On_Drag += OnDrag;
        EasyTouch.On_DragEnd += OnDragEnd;
    }

    public void UnsubscribeToEasyTouchEvents()
    {
        EasyTouch.On_DragStart -= OnDragStart;
        EasyTouch.On_Drag -= OnDrag;
        EasyTouch.On_DragEnd -= OnDragEnd;
    }

    private void OnDragStart(Gesture gesture)
    {
        if (gesture.pickedObject != null && gesture.pickedObject.name == gameObject.name)
        {
            // The offset keeps the grab point under the finger instead of snapping the object's
            // pivot to it.
            offset = gesture.GetTouchToWorldPoint(gesture.pickedObject.transform.position) - transform.position;
            dragStartSignal.Dispatch();
        }
    }

    private void OnDrag(Gesture gesture)
    {
        // Unlike start and end, moves are only followed for finger index 0.
        if (gesture.pickedObject != null && gesture.pickedObject.name == gameObject.name && gesture.fingerIndex == FINGER_INDEX)
        {
            dragSignal.Dispatch();
            // The result is a Vector2, so assigning it to transform.position sets z to 0.
            Vector2 pos = gesture.GetTouchToWorldPoint(gesture.pickedObject.transform.position) - offset;
            transform.position = pos;
        }
    }

    private void OnDragEnd(Gesture gesture)
    {
        if (gesture.pickedObject != null && gesture.pickedObject.name == gameObject.name)
        {
            dragEndSignal.Dispatch();
        }
    }
}

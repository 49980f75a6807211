using UnityEngine;
using HedgehogTeam.EasyTouch;

public class NumeTapManager : MonoBehaviour {
    private ExpressionNumeManagerView expressionNumeManagerView;

    void OnSpawned() {
        // A global tap event, subscribed on spawn and removed on despawn and destroy, so a pooled
        // piece neither reacts while inactive nor subscribes twice.
        EasyTouch.On_SimpleTap += tapOnNume; //one listener, started on spawn
    }

    void OnDespawned() {
        EasyTouch.On_SimpleTap -= tapOnNume; //not listening anymore as we despawn
    }

    public void tapOnNume(Gesture gesture) {
        if (gameObject != null) {
            // Every tap reaches every spawned piece, so only the picked one reacts.
            if (gesture.pickedObject == gameObject) {
                // The face child is looked up on each tap because body children get replaced.
                GrabExpressionManagerView();
                expressionNumeManagerView.setRandomFace();
            }
        }
    }

    void GrabExpressionManagerView() {
        expressionNumeManagerView = GetComponentInChildren<ExpressionNumeManagerView>();
    }

    void OnDestroy() {
        EasyTouch.On_SimpleTap -= tapOnNume;//dont forget to remove listener to avoid errors, that would be like trying to call a function inside a despawned object
    }
}

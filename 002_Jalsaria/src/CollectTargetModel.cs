/*
 * Tracks progress toward a per-color collection goal. SetCollectParameters builds one state per
 * required color, each with a completion callback. Collect adds to a color's count; the first time
 * that count reaches the required quantity, the model dispatches ColorCollectionCompletedDDDSignal
 * and checks all colors, calling AchieveTarget once every color is done. The post-construct hook
 * gives CollectTargetAchievedDDDSignal to the base class as its achieved signal.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CollectTargetModel : GameTargetModel, IGameTargetModel, ICollectTargetModel {

    Dictionary<GameColors, ColorCollectionState> collectTargetState;

    [Inject]
    public ColorCollectionCompletedDDDSignal colorCollectionCompletedDDDSignal { get; set; }

    [Inject]
    public CollectTargetAchievedDDDSignal collectTargetAchievedDddSignal { get; set; }

    [PostConstruct]
    public void Postor() {
        // Runs after injection, so the injected signal exists when it is assigned to the base's
        // achievedSignal.
        achievedSignal = collectTargetAchievedDddSignal;
    }

    public void SetCollectParameters(ICollectTargetParameters collectParameters) {
        // Replaces any earlier state, so a second call resets all progress.
        collectTargetState = new Dictionary<GameColors, ColorCollectionState>();
        foreach (KeyValuePair<GameColors, int> pair in collectParameters.GetCollectTargetParameter()) {
            GameColors color = pair.Key;
            int quantity = pair.Value;
            // The lambda captures the per-iteration local color, so each state reports its own
            // color.
            collectTargetState.Add(color, new ColorCollectionState(quantity, () => {
                OnColorCollectionCompleted(color);
            }));
        }
    }

    public void Collect(GameColors colorToCollect, int quantity) {
        // Callers check IsInCollection first; a color outside the goal makes the indexer throw.
        collectTargetState[colorToCollect].Collect(quantity);
    }

    public bool IsInCollection(GameColors color) {
        return collectTargetState.ContainsKey(color);
    }

    void OnColorCollectionCompleted(GameColors color) {
        colorCollectionCompletedDDDSignal.Dispatch(color);
        CheckForTargetAchieve();
    }

    void CheckForTargetAchieve() {
        bool collectionCompleted = true;
        foreach (ColorCollectionState ccm in collectTargetState.Values) {
            // ANDs over all states, so any incomplete color keeps the result false.
            collectionCompleted &= ccm.IsCompleted;
        }
        if (collectionCompleted) {
            AchieveTarget();
        }
    }

    class ColorCollectionState {
        int quantityToCollect;
        Action onCollectionCompleted;

        public ColorCollectionState(int quantityToCollect, Action onCollectionCompleted) {
            this.quantityToCollect = quantityToCollect;
            this.onCollectionCompleted = onCollectionCompleted;
            CurrentQuantity = 0;
            IsCompleted = false;
        }

        public int CurrentQuantity { get; set; }
        public bool IsCompleted { get; set; }

        public void Collect(int quantity) {
            CurrentQuantity += quantity;
            CheckIfCompleted();
        }
    
        void CheckIfCompleted() {
            // The IsCompleted guard fires the callback once; collecting 3 then 2 toward a goal of
            // 4 fires at 5 and not again.
            if (!IsCompleted && CurrentQuantity >= quantityToCollect) {
                IsCompleted = true;
                onCollectionCompleted.Invoke();
            }
        }
    }
}

/*
 * Turns one trip's result into collection. For each nume on the chosen side whose color is in the
 * goal, it builds a CollectionInfo; it then sums quantities per color into the model. Finally it
 * dispatches the list for the collect animation or, when nothing matched, dispatches
 * NoCollectAnimationThisTripDDDSignal with the side. Parsing must run before CollectInLogic, since
 * both read collectionsInfo.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using System.Collections.Generic;
using System.Linq;
using strange.extensions.command.impl;

public class CollectTargetUpdaterCommand : Command {
	/// <summary>
	/// Units counted for each matching nume before the multiplier is applied.
	/// </summary>
	const int SINGLE_NUME_COLLECTION_VALUE = 1;
	
	List<CollectionInfo> collectionsInfo = new List<CollectionInfo>();

	[Inject]
	public TripInfoTO tripInfoTO { get; set; }

	[Inject]
	public ICollectTargetModel collectTargetModel { get; set; }

	[Inject]
	public ExecuteCollectAnimationDDDSignal executeCollectAnimationDddSignal { get; set; }

	[Inject]
	public NoCollectAnimationThisTripDDDSignal noCollectAnimationThisTripDDDSignal { get; set; }

    [Inject]
    public IMatrixBoxes matrixBoxes { get; set; }

	public override void Execute() {
		ParseCollectionInfo();
		CollectInLogic();
		if(collectionsInfo.Any()) {
			executeCollectAnimationDddSignal.Dispatch(collectionsInfo);
		}
		else {
			// No nume matched, so no animation runs and listeners only receive the side index.
			noCollectAnimationThisTripDDDSignal.Dispatch(tripInfoTO.TrisSide);
		}
	}

	/// <summary>
    /// Crea un collectionInfo per ogni numero collezionabile che è nel lato trisSelected di matter boxes
	/// </summary>
	void ParseCollectionInfo() {
        GameColors multiplierColor = tripInfoTO.MultiplierStateBeforeTris.MColor;
		int multiplierFactor = tripInfoTO.MultiplierStateBeforeTris.Factor;
		for (int i = 0; i < tripInfoTO.NumesInSide.Length; i++) {
			GameColors numeColor = tripInfoTO.NumesInSide[i].Color;
            if (collectTargetModel.IsInCollection(numeColor))
            {
				// The index in NumesInSide is the position along the side, which locates the box.
				IDBoxes boxId = matrixBoxes.getIDBoxFromMatrixCoordinates(tripInfoTO.TrisSide, i);
				int sideId = tripInfoTO.TrisSide;
				int numeNumber = tripInfoTO.NumesInSide[i].Number;
				int quantity = SINGLE_NUME_COLLECTION_VALUE;
				// Only the multiplier's color is scaled; with a RED ×3 multiplier, a red nume
				// gives quantity 3 and a blue one stays at 1.
				if (multiplierColor == numeColor) {
					quantity *= multiplierFactor;
				}
                CollectionInfo collectionInfo = new CollectionInfo(boxId, sideId, numeColor, numeNumber, quantity);
                // Both multiplier snapshots travel with each info; the animation later dispatches
                // the before-trip state.
                collectionInfo.MultiplierStateAfterTrip = tripInfoTO.MultiplierStateAfterTris;
                collectionInfo.MultiplierStateBeforeTrip = tripInfoTO.MultiplierStateBeforeTris;
				collectionsInfo.Add(collectionInfo);
			}
		}
	}

	/// <summary>
    /// Dice al model di collezionare. Se alla stessa tripla ci sono due numeri dello stesso colore colleziona un unico numero con quantità raddoppiata
	/// </summary>
	void CollectInLogic() {
		Dictionary<GameColors, int> colorToQuantityDictionary = new Dictionary<GameColors, int>();
		foreach (CollectionInfo ci in collectionsInfo) {
			// Summing per color sends the model one Collect per color; two red entries of 1 and 3
			// become one Collect(RED, 4).
			if (!colorToQuantityDictionary.ContainsKey(ci.NumeColor)) {
				colorToQuantityDictionary.Add(ci.NumeColor, 0);
			}
			colorToQuantityDictionary[ci.NumeColor] += ci.Quantity;
		}
		foreach (KeyValuePair<GameColors, int> pair in colorToQuantityDictionary) {
			collectTargetModel.Collect(pair.Key, pair.Value);
		}
	}
}

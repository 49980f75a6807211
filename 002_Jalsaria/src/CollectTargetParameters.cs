/*
 * Fluent builder for per-color quantities. Each AddNumeToCollect records one color and returns the
 * builder, and adding the same color twice throws from Dictionary.Add. GetCollectTargetParameter
 * returns the internal dictionary itself.
 */
using System.Collections.Generic;

public class CollectTargetParameters : ICollectTargetParameters {

    Dictionary<GameColors, int> numesToCollect;

    public CollectTargetParameters() {
        numesToCollect = new Dictionary<GameColors, int>();
    }

    public CollectTargetParameters AddNumeToCollect(GameColors colorToCollect, int quantity) {
        numesToCollect.Add(colorToCollect, quantity);
        return this;
    }

    public Dictionary<GameColors, int> GetCollectTargetParameter() {
        return numesToCollect;
    }
}

/*
 * Builds a color-to-quantity map of numes to collect; AddNumeToCollect returns
 * CollectTargetParameters, so calls can chain.
 */
using System.Collections.Generic;

public interface ICollectTargetParameters {

    CollectTargetParameters AddNumeToCollect(GameColors colorToCollect, int quantity);
    Dictionary<GameColors, int> GetCollectTargetParameter();
    
}

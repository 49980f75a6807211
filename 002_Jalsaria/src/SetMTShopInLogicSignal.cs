using System.Collections.Generic;
using strange.extensions.signal.impl;

/// <summary>
/// Payload is the magic tools the level's shop sells.
/// </summary>
public class SetMTShopInLogicSignal : Signal<IList<IDMagicTools>>
{
}

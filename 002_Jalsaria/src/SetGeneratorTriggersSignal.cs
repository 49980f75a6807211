using System.Collections.Generic;
using strange.extensions.signal.impl;

/// <summary>
/// Carries the generator triggers active in the level.
/// </summary>
public class SetGeneratorTriggersSignal : Signal<IList<GeneratorTriggerID>> {}

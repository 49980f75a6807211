using strange.extensions.signal.impl;

/// <summary>
/// Signal che viene emessa ogni qual volta che un nume venga dato in pasto
/// al cestino.
/// </summary>
public class NumeInCestinoSignal : Signal<MovingNumeTO> {}

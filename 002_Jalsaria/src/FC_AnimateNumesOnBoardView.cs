using strange.extensions.mediation.impl;

/// <summary>
/// Component that FC_TimeTuneView requires on the final-animations object.
/// </summary>
public class FC_AnimateNumesOnBoardView : View
{
}

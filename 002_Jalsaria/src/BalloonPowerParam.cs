/// <summary>
/// Carries the box id of a balloon use to the mediator.
/// </summary>
public class BalloonPowerParam : IMTPowerParam{
    public IDBoxes idBoxOfUse;
}

/// <summary>
/// One planned boss hit: the power used and its target box.
/// </summary>
public class BossAttackParam
{
	public BossAttackParam(IDMagicTools power, IDBoxes boxToHit)
	{
		Power = power;
		BoxToHit = boxToHit;
	}
	public IDMagicTools Power { get; private set; }
	public IDBoxes BoxToHit { get; private set; }
}

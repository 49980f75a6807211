/// <summary>
/// Describes one box's part in a boss attack: which box, how many numes, their colour and number,
/// their damage, and whether an armor blocks it.
/// </summary>
public class AttackToBossInfo
{

	public IDBoxes IdBox { get; set; }
	
	public int IdSide {get; set; }
	
	public MultiplierModel MultiplierStateBeforeTrip { get; set; }

	public MultiplierModel MultiplierStateAfterTrip { get; set; }

	public GameColors NumeColor { get; set; }
	
	public int NumeNumber { get; set; }
	
	public float Damage { get; set; }

	public int Quantity { get; set; }
	
	public bool BlockedByPowerArmor { get; set; }
	
	public bool BlockedByColorArmor { get; set; }

	/// <summary>
	/// Defaults give a single nume with zero damage that is not blocked by either armor.
	/// </summary>
	public AttackToBossInfo(){
		Damage=0f;
		Quantity = 1;
		BlockedByPowerArmor = false;
		BlockedByColorArmor = false;
	}
	
}

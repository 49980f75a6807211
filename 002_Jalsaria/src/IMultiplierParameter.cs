/// <summary>
/// One multiplier: its factor, its colour and the side it sits on.
/// </summary>
public interface IMultiplierParameter {
	int Factor { get; set; }
	GameColors Color { get; set; }
	IDSides Side { get; set; }
}

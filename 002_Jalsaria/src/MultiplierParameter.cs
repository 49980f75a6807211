/// <summary>
/// Mutable holder of a multiplier's factor, color and side; the parameterless constructor leaves
/// all three at their defaults.
/// </summary>
public class MultiplierParameter : IMultiplierParameter {

	public MultiplierParameter() {

	}

	public MultiplierParameter(int factor, GameColors color, IDSides side) {
		Factor = factor;
		Color = color;
		Side = side;
	}

	public int Factor {
		get;
		set;
	}

	public GameColors Color {
		get;
		set;
	}

	public IDSides Side {
		get;
		set;
	}
}

/*
 * Describes a paintbrush use for the view, filled by SuperPaintbrushUseCommand with side,
 * recolored boxes, new color and hit column.
 */
using System.Collections.Generic;

public class SuperPaintbrushPowerParam : IMTPowerParam
{
	public IDSides idSideOfUse{
		get;
		set;
	}

	public List<IDBoxes> idBoxesOfUse{
		get;
		set;
	}

	public GameColors newColorOfSide{
		get;
		set;
	}

	public int boxToHit{
		get;
		set;
	}

	public SuperPaintbrushPowerParam ()
	{
	}
}

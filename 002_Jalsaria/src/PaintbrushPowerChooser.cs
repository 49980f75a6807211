/*
 * Chooses the new color a paintbrush gives to a nume. For a box hit it picks the most common color
 * in the row, or replays colors queued earlier by the simulation. For a gate it picks a color in
 * three fallback steps. All counting works from per-side tables of color counts over full boxes,
 * turned into ColorOccurrence lists and reduced to the colors tied for the top count.
 */
using System;
using strange.extensions.injector.api;
using System.Collections.Generic;
using System.Linq;
using ObreMex.Utils.Random;

public class PaintbrushPowerChooser:IPaintbrushPowerChooser
{
	private int numberOfSides;
	private int boxesPerSide;

	/// <summary>
	/// Colors picked by GetColorForSimulation wait here, and the next GetColor calls return them
	/// first-in first-out before any fresh choice.
	/// </summary>
	private Queue<GameColors> simulationQueue = new Queue<GameColors>();
	public PaintbrushPowerChooser()
	{
	}

	[Inject]
	public IColorGenerator colorGenerator {
		get;
		set;
	}

	[Inject]
	public IMatrixMultiplier matrixMultiplier {
		get;
		set;
	}

	[Inject]
	public IMatrixNumes matrixNumes {
		get;
		set;
	}

	[Inject]
	public IMatrixBoxes matrixBoxes {
		get;
		set;
	}

	[Inject]
	public IMatrixFreeze matrixFreeze {
		get;
		set;
	}

	[Inject]
	public IMatrixUtils matrixUtils {
		get;
		set;
	}

	[PostConstruct]
	public void Postor()
	{
		// Board size is read once after injection and used by every later loop over sides and
		// boxes.
		numberOfSides = matrixBoxes.getNumberOfSides ();
		boxesPerSide = matrixBoxes.getBoxesPerSide();
	}

	public GameColors GetColorForSimulation(NumeModel[] numesInSide, GameColors colorToHit)
	{
		GameColors chosenColor = ChooseWorstColor (numesInSide, colorToHit);
		simulationQueue.Enqueue(chosenColor);
		return chosenColor;
	}

	public GameColors GetColor(GameColors colorToHit, int sideNumber)
	{
		GameColors colorToReturn;
		if (simulationQueue.Count > 0)
		{
			colorToReturn = simulationQueue.Dequeue();
		}
		else
		{
			colorToReturn = ChooseBestColor(colorToHit, sideNumber);			
		}
		return colorToReturn;
	}

	/// <summary>
	/// Picks a playing color that appears nowhere in the side and is not colorToHit. Example:
	/// playing {R,G,B,Y}, side colors {R,G}, colorToHit B, which leaves {Y}.
	/// </summary>
	private GameColors ChooseWorstColor(NumeModel[] numesInSide, GameColors colorToHit)
	{
		GameColors[] currentPlayingColors = colorGenerator.GetCurrentPlayingColors ();
		HashSet<GameColors> notInSidePlayingColorsSet = new HashSet<GameColors>(currentPlayingColors);

		// Removing the intersection of playing colors and side colors is the same as removing the
		// side's colors from the playing set.
		HashSet<GameColors> sidePlayngingColorsSet = GetSetOfColors(numesInSide);
		HashSet<GameColors> setInBothSets = new HashSet<GameColors>(currentPlayingColors);
		setInBothSets.IntersectWith(sidePlayngingColorsSet);
		notInSidePlayingColorsSet.ExceptWith(setInBothSets);
		HashSet<GameColors> result = notInSidePlayingColorsSet;

		if(result.Contains(colorToHit))
		{
			result.Remove(colorToHit);
		}

		return RandomUtil.Choose (result.ToArray());
	}

	private HashSet<GameColors> GetSetOfColors(NumeModel[] numeModelsInSide)
	{
		HashSet<GameColors> setToReturn = new HashSet<GameColors> ();

		foreach (NumeModel nume in numeModelsInSide)
		{
			setToReturn.Add(nume.Color);
		}

		return setToReturn;
	}

	/// <summary>
	/// Takes the side's most frequent colors, leaving out the hit color. The side's multiplier
	/// color wins if it is among them. Example: R=2, G=2 with multiplier G gives G; with multiplier
	/// B it is a random pick between R and G.
	/// </summary>
	private GameColors ChooseBestColor(GameColors numeToHitColor, int sideNumber)
	{
		List<ColorOccurrence> colorOccurs = GetSideOccurConsiderGenerator (sideNumber, numeToHitColor);
		IList<GameColors> maxOccurs = GetMaxOccurs (colorOccurs);

		GameColors multiplierColor = matrixMultiplier.getMultiplierColor (sideNumber);
		return maxOccurs.Contains (multiplierColor) ? multiplierColor : RandomUtil.Choose(maxOccurs);
	}

	/// <summary>
	/// Counts full boxes, frozen ones included, then adds every playing color that is absent and
	/// not excluded with a count of 0. On an empty side every allowed color ties at 0.
	/// </summary>
	private List<ColorOccurrence> GetSideOccurConsiderGenerator(int sideNumber, params GameColors[] excludeTheseColors)
	{
		Dictionary<GameColors, int> occursTable = GetColorOccursFromThisSideNotBoxed (sideNumber, true, excludeTheseColors);
		GameColors[] currentPlayingColors = colorGenerator.GetCurrentPlayingColors ();

		foreach(GameColors color in currentPlayingColors)
		{
			if(!excludeTheseColors.ContainsItem(color) && !occursTable.ContainsKey(color))
			{
				occursTable.Add (color, 0);
			}
		}
		return BoxingColorOccurs (occursTable);
	}

	/// <summary>
	/// Step one keeps colors with at least two numes in a side that has an unfrozen empty box. Step
	/// two keeps colors of sides holding a single nume and an unfrozen empty box. Step three keeps
	/// the colors with the highest count across the whole board. The current color is left out at
	/// every step.
	/// </summary>
	public GameColors GetColorForGate(NumeModel numeToBeChanged)
	{
		Dictionary<int, List<ColorOccurrence>> boardColorOccursTable = GetBoardColorOccurs (true, numeToBeChanged.Color);
		IList<GameColors> colorsToChooseFrom = GetColorsFromSidesThatHaveTheseSameColorAndTheseUnfreezedEmptyBox (2, 1, boardColorOccursTable);
		if(colorsToChooseFrom.Count == 0)
		{
			colorsToChooseFrom = GetColorsFromSidesWithOneNumeAndAtleastAnUnfreezedEmptyBox (numeToBeChanged.Color);
		}

		if(colorsToChooseFrom.Count == 0)
		{
			colorsToChooseFrom = GetMaxGPColorOccurs(boardColorOccursTable, numeToBeChanged.Color);
		}
		return RandomUtil.Choose(colorsToChooseFrom);
	}

	private List<GameColors> GetColorsFromSidesThatHaveTheseSameColorAndTheseUnfreezedEmptyBox(int wantedSameColorNumes, int wantedUnfreezedEmptyBox, Dictionary<int, List<ColorOccurrence>> boardColorOccursTable)
	{
		List<GameColors> colorsWithTheseFeatures=new List<GameColors>();

		foreach(var sideEntry in boardColorOccursTable)
		{
			List<ColorOccurrence> colorOccurs = sideEntry.Value;
			// A side only counts if it has at least wantedUnfreezedEmptyBox unfrozen empty boxes;
			// colors are added once even if several sides qualify.
			if(matrixUtils.GetUnfreezedEmptyBoxFromThisSide(sideEntry.Key) >= wantedUnfreezedEmptyBox)
			{
				for(int i =0; i<colorOccurs.Count; i++)
				{
					ColorOccurrence colorOccurrence = colorOccurs[i];
					if(colorOccurrence.Occurrences >= wantedSameColorNumes && 
						!colorsWithTheseFeatures.Contains(colorOccurrence.Color))
					{
						colorsWithTheseFeatures.Add(colorOccurrence.Color);
					}
				}
			}
		}

		return colorsWithTheseFeatures;
	}

	private Dictionary<int, List<ColorOccurrence>> GetBoardColorOccurs(bool takeAlsoFreezed, params GameColors[] excludeTheseColors)
	{
		Dictionary<int, List<ColorOccurrence>> occursTable= new Dictionary<int, List<ColorOccurrence>>();

		for(int i=0; i<numberOfSides ; i++)
		{
			List<ColorOccurrence> sideColorOccurs = GetColorOccursFromThisSide(i, takeAlsoFreezed, excludeTheseColors);
			// Sides where every full box is excluded or empty get no key, so later loops see only
			// sides with counted colors.
			if(sideColorOccurs.Count > 0)
			{
				occursTable.Add (i, sideColorOccurs);
			}
		}

		return occursTable;
	}

	private List<ColorOccurrence> GetColorOccursFromThisSide(int side, bool takeAlsoFreezed, params GameColors[] excludeTheseColors)
	{
		Dictionary<GameColors,int> colorOccursTable = GetColorOccursFromThisSideNotBoxed (side, takeAlsoFreezed, excludeTheseColors);
		return BoxingColorOccurs (colorOccursTable);
	}

	private Dictionary<GameColors,int> GetColorOccursFromThisSideNotBoxed(int side, bool takeAlsoFreezed, params GameColors[] excludeTheseColors)
	{
		Dictionary<GameColors,int> colorOccursTable= new Dictionary<GameColors, int>();

		for(int i=0; i<boxesPerSide; i++)
		{
			bool isFull = matrixBoxes.isBoxFull(side,i);

			// With takeAlsoFreezed false, frozen boxes are treated as not full and are not
			// counted.
			if(!takeAlsoFreezed)
			{
				isFull = isFull && !matrixFreeze.isBoxFreezed(side,i);
			}

			GameColors colorToConsider = matrixNumes.getNume (side, i).Color;
			// The nume is read for every box, but only full boxes with a color that is not
			// excluded add to the count.
			if(isFull && !excludeTheseColors.ContainsItem(colorToConsider))
			{
				if(colorOccursTable.ContainsKey(colorToConsider))
				{
					colorOccursTable[colorToConsider] ++;
				}
				else
				{
					colorOccursTable.Add(colorToConsider, 1);
				}
			}
		}
		return colorOccursTable;
	}

	private List<ColorOccurrence> BoxingColorOccurs(Dictionary<GameColors, int> occursTable)
	{
		List<ColorOccurrence> listToReturn = new List<ColorOccurrence>();
		foreach(var entry in occursTable)
		{
			listToReturn.Add(new ColorOccurrence(entry.Key, entry.Value));
		}

		return listToReturn;
	}

	/// <summary>
	/// Returns every color tied for the highest count. With [R:3, G:1, B:3] it gives [R, B]. If all
	/// counts are 0, every color is returned, and an empty input gives an empty list.
	/// </summary>
	private List<GameColors> GetMaxOccurs(List<ColorOccurrence> occurs)
	{
		List<GameColors> colorsToReturn = new List<GameColors>();

		int maxOccurs=0;
		for(int i = 0; i < occurs.Count; i++)
		{
			int occurrences = occurs[i].Occurrences;
			if(occurrences > maxOccurs)
			{
				maxOccurs = occurrences;
			}
		}

		for(int i = 0; i < occurs.Count; i++)
		{
			ColorOccurrence colorOccurrence = occurs[i];
			if(colorOccurrence.Occurrences == maxOccurs && !colorsToReturn.Contains(colorOccurrence.Color))
			{
				colorsToReturn.Add(colorOccurrence.Color);
			}
		}

		return colorsToReturn;
	}

	/// <summary>
	/// Only sides with exactly one nume and at least one unfrozen empty box add their color, each
	/// color once.
	/// </summary>
	private List<GameColors> GetColorsFromSidesWithOneNumeAndAtleastAnUnfreezedEmptyBox(params GameColors[] excludeTheseColors)
	{
		List<GameColors> colorsToReturn = new List<GameColors>();
		for(int i = 0; i < numberOfSides; i++)
		{
			if(matrixUtils.GetUnfreezedEmptyBoxFromThisSide(i) >= 1)
			{
				NumeModel[] numesInSide = matrixNumes.getAllNumesFromSide(i);
				if(numesInSide.Length == 1)
				{
					GameColors colorOfNume = numesInSide[0].Color;
					if(!excludeTheseColors.ContainsItem(colorOfNume) && !colorsToReturn.Contains(colorOfNume))
					{
						colorsToReturn.Add(colorOfNume);
					}
				}
			}
		}
		return colorsToReturn;
	}

	private List<GameColors> GetMaxGPColorOccurs(Dictionary<int, List<ColorOccurrence>> boardColorOccursTable, params GameColors[] excludeTheseColors)
	{
		// Playing colors start at 0 so colors missing from the board can still tie for the top.
		// Board colors that are not playing are added by the else branch.
		Dictionary<GameColors, int> gpColorOccurs = new Dictionary<GameColors, int> ();
		GameColors[] currentPlayingColors = colorGenerator.GetCurrentPlayingColors ();
		for(int i = 0; i<currentPlayingColors.Length; i++)
		{
			GameColors color = currentPlayingColors [i];
			if(!excludeTheseColors.ContainsItem(color))
			{
				gpColorOccurs.Add (currentPlayingColors[i], 0);
			}
		}

		foreach(var colorOccurListForSide in boardColorOccursTable.Values)
		{
			for(int i = 0; i<colorOccurListForSide.Count; i++)
			{
				ColorOccurrence colorOccurrence = colorOccurListForSide[i];
				if(gpColorOccurs.ContainsKey(colorOccurrence.Color))
				{
					gpColorOccurs[colorOccurrence.Color] += colorOccurrence.Occurrences;
				}
				else
				{
					gpColorOccurs.Add(colorOccurrence.Color, colorOccurrence.Occurrences);
				}
			}
		}
		return GetMaxOccurs(BoxingColorOccurs(gpColorOccurs));
	}

	/// <summary>
	/// Pairs a color with its count; the color is fixed once built, while the count stays writable.
	/// </summary>
	private class ColorOccurrence
	{
		public ColorOccurrence(GameColors color)
		{
			this.Color = color;
			this.Occurrences = 0;
		}

		public ColorOccurrence(GameColors color, int occurrences)
		{
			this.Color = color;
			this.Occurrences = occurrences;
		}

		public GameColors Color
		{
			get;
			private set;
		}

		public int Occurrences
		{
			get;
			set;
		}
	}
}

/*
 * Chooses the number a dice writes onto a nume by counting numbers on the board's boxes and the
 * numbers the generator currently plays. A box use calls GetNumber, which picks the most frequent
 * other number on that side. A gate use calls GetNumberForGate, which tries three rules in turn. A
 * simulation calls GetNumberForSimulation, which picks a number the side lacks and queues it. That
 * queue is state shared between calls: queued numbers are returned first in, first out by later
 * GetNumber calls instead of a computed choice.
 */
using System;
using System.Collections.Generic;
using strange.extensions.injector.api;
using System.Linq;
using ObreMex.Utils.Random;

public class DicePowerChooser : IDicePowerChooser
{
	/// <summary>
	/// Board size, read once in Postor after injection; every loop over sides or boxes uses these
	/// cached values.
	/// </summary>
	private int numberOfSides, boxesPerSide;
	/// <summary>
	/// Filled by GetNumberForSimulation and drained by GetNumber.
	/// </summary>
	private Queue<int> simulationQueue = new Queue<int>();

	[Inject]
	public INumbaGenerator numbaGenerator
	{
		get;
		set;
	}

	[Inject]
	public IMatrixNumes matrixNumes
	{
		get;
		set;
	}

	[Inject]
	public IMatrixBoxes matrixBoxes
	{
		get;
		set;
	}

	[Inject]
	public IMatrixFreeze matrixFreeze
	{
		get;
		set;
	}

	[Inject]
	public IMatrixUtils matrixUtils
	{
		get;
		set;
	}

	public DicePowerChooser ()
	{
	}
    
    [PostConstruct]    
    public void Postor()
    {
		this.numberOfSides = matrixBoxes.getNumberOfSides();
		this.boxesPerSide = matrixBoxes.getBoxesPerSide();
    }

	/// <summary>
	/// The chosen number is also queued, so a later GetNumber call returns this same number.
	/// </summary>
	public int GetNumberForSimulation(NumeModel[] numesInSide, int numberToHit)
	{
		int targetNumber = ChooseWorstNumber(numberToHit, numesInSide);

		simulationQueue.Enqueue(targetNumber);
		return targetNumber;
	}

	public int GetNumber(int numberToHit, int sideNumber)
	{
		int targetNumber;

		if (simulationQueue.Count > 0)
		{
			targetNumber = simulationQueue.Dequeue();
		}
		else
		{
			targetNumber = ChooseBestNumber(numberToHit, sideNumber);
		}

		return targetNumber;
	}

	/// <summary>
	/// Example: side numbers 4, 4, 6 with numberToHit 6 give counts {4: 2} plus the generator's
	/// other numbers at 0, so 4 is returned; ties are broken at random.
	/// </summary>
	private int ChooseBestNumber(int numberToHit, int sideNumber)
	{
		List<NumberOccurrence> occurs = GetSideOccurConsiderGenerator(sideNumber, numberToHit);

		IList<int> numbersWithMaxOccurs = GetMaxOccurs(occurs);

		return RandomUtil.Choose(numbersWithMaxOccurs);
	}

	/// <summary>
	/// Counts full boxes on the side, frozen ones included, skipping excluded numbers. It then adds
	/// each non-excluded generator number missing from the side with a count of 0, so a side with
	/// nothing countable still yields candidates.
	/// </summary>
	private List<NumberOccurrence> GetSideOccurConsiderGenerator(int sideNumber, params int[] excludeTheseNumbers)
	{
		Dictionary<int, int> sideOccurs = GetNumberOccursFromThisSideNotBoxed(sideNumber, true, excludeTheseNumbers);

		// Se il generator ha un numero (NON escluso) che non c' e' nella side attuale , lo aggiungo per calcoli successivi
		foreach (int numberPlayed in numbaGenerator.getCurrentNumbersPlayed())
		{
			if (!excludeTheseNumbers.ContainsItem(numberPlayed))
			{
				if (!sideOccurs.ContainsKey(numberPlayed))
				{
					sideOccurs.Add(numberPlayed, 0);
				}
			}
		}

		return BoxingNumberOccurs(sideOccurs);
	}

	/// <summary>
	/// Candidates are the generator's numbers that no nume on the side shows, minus numberToHit.
	/// Example: played {1, 2, 3, 5} and side {2, 5} leave {1, 3}; with numberToHit 3 the result is
	/// 1.
	/// </summary>
	private int ChooseWorstNumber(int numberToHit, NumeModel[] numesInSide)
	{
		int[] numbersPlayed = numbaGenerator.getCurrentNumbersPlayed();
		HashSet<int> numbersPlayedSet = new HashSet<int>(numbersPlayed);
		HashSet<int> numbersInSideSet = GetSetOfNumbers(numesInSide);

		// This set ends up holding the played numbers the side does show; removing them from the
		// played set leaves the ones it lacks.
		HashSet<int> numbersPlayedNotInSideSet = new HashSet<int>(numbersPlayed);
		numbersPlayedNotInSideSet.IntersectWith(numbersInSideSet);// intersect
		numbersPlayedSet.ExceptWith(numbersPlayedNotInSideSet);// except

		var candidates = numbersPlayedSet;

		// remove the number to hit
		if (candidates.Contains(numberToHit))
		{
			candidates.Remove(numberToHit);
		}

		return RandomUtil.Choose(candidates.ToArray());
	}

	private HashSet<int> GetSetOfNumbers(NumeModel[] numeModelsInSide)
	{
		HashSet<int> numes = new HashSet<int>();
		foreach (var numeModel in numeModelsInSide)
		{
			numes.Add(numeModel.Number);

		}

		return numes;
	}

	/// <summary>
	/// Tries three rules in order, each excluding the nume's current number, and moves to the next
	/// only when the previous one found nothing. The rules are: a number shown at least twice on a
	/// side with an unfrozen empty box; then the lone nume's number on such a side; then the most
	/// frequent number over the board and the generator's numbers.
	/// </summary>
	public int GetNumberForGate(NumeModel numeToBeChanged)
	{
		Dictionary<int, List<NumberOccurrence>> boardSideNumberOccurs = GetBoardNumberOccurs(true, numeToBeChanged.Number);

		IList<int> numbers = GetNumbersFromSidesThatHaveTheseSameNumbersAndTheseUnfreezedEmptyBox(2, 1, boardSideNumberOccurs);

		if (numbers.Count == 0)
		{
			numbers = GetNumbersFromSidesWithOneNumeAndAtleastAnUnfreezedEmptyBox(numeToBeChanged.Number);
		}

		if (numbers.Count == 0)
		{
			numbers = GetMaxGPNumberOccurs(boardSideNumberOccurs, numeToBeChanged.Number);
		}	

		return RandomUtil.Choose(numbers);
	}

	/// <summary>
	/// Example: with wanted counts 2 and 1, a side holding 7, 7, 3 and one unfrozen empty box
	/// contributes 7, while a side with no unfrozen empty box contributes nothing. Results are
	/// deduplicated across sides.
	/// </summary>
	private List<int> GetNumbersFromSidesThatHaveTheseSameNumbersAndTheseUnfreezedEmptyBox(int wantedSameNumberNumes, int wantedUnfreezedEmptyBox, Dictionary<int, List<NumberOccurrence>> boardNumberOccursTable)
	{
		List<int> result = new List<int>();

		foreach(KeyValuePair<int, List<NumberOccurrence>> entry in boardNumberOccursTable)
		{
			List<NumberOccurrence> occurs = entry.Value;

			var unfreezedEmptyBoxCurSide = matrixUtils.GetUnfreezedEmptyBoxFromThisSide(entry.Key);

			if(unfreezedEmptyBoxCurSide >= wantedUnfreezedEmptyBox)
			{
				for (int i = 0; i < occurs.Count; i++)
				{
					var occurElement = occurs[i];

					if (occurElement.Occurrences >= wantedSameNumberNumes)
					{
						if (!result.Contains(occurElement.Number))
						{
							result.Add(occurElement.Number);
						}
					}
				}
			}			
		}	

		return result;
	}

	/// <summary>
	/// Keys are side indices from 0 to numberOfSides - 1; sides with no counted number are left
	/// out.
	/// </summary>
	private Dictionary<int, List<NumberOccurrence>> GetBoardNumberOccurs(bool takeAlsoFreezed, params int[] excludeTheseNumbers)
	{
		Dictionary<int, List<NumberOccurrence>> boardNumberOccurs = new Dictionary<int, List<NumberOccurrence>>();
		for (int i = 0; i < numberOfSides; i++)
		{
			List<NumberOccurrence> sideOccurs = GetNumberOccursFromThisSide(i, takeAlsoFreezed, excludeTheseNumbers);

			if (sideOccurs.Count > 0)
			{
				boardNumberOccurs.Add(i, sideOccurs);
			}

		}

		return boardNumberOccurs;
	}

	private List<NumberOccurrence> GetNumberOccursFromThisSide(int side, bool takeAlsoFreezed, params int[] excludeTheseNumbers)
	{
		return BoxingNumberOccurs(GetNumberOccursFromThisSideNotBoxed(side, takeAlsoFreezed, excludeTheseNumbers));
	}

	/// <summary>
	/// With takeAlsoFreezed false, frozen boxes are dropped from the count; empty boxes are never
	/// counted, though their nume is still read.
	/// </summary>
	private Dictionary<int, int> GetNumberOccursFromThisSideNotBoxed(int side, bool takeAlsoFreezed, params int[] excludeTheseNumbers)
	{

		Dictionary<int, int> numbers = new Dictionary<int, int>();

		for (int i = 0; i < boxesPerSide; i++)
		{
			bool isFull = matrixBoxes.isBoxFull(side, i);
			if (!takeAlsoFreezed)
			{
				isFull = isFull && !matrixFreeze.isBoxFreezed(side, i);
			}


			int number = matrixNumes.getNume(side, i).Number;

			if (isFull && !excludeTheseNumbers.ContainsItem(number))
			{
				if (numbers.ContainsKey(number))
				{
					numbers[number]++;
				}
				else
				{
					numbers.Add(number, 1);
				}
			}
		}

		return numbers;
	}

	private List<NumberOccurrence> BoxingNumberOccurs(Dictionary<int, int> occursTable)
	{
		List<NumberOccurrence> occurs = new List<NumberOccurrence>();
		foreach (KeyValuePair<int, int> entry in occursTable)
		{
			occurs.Add(new NumberOccurrence(entry.Key, entry.Value));
		}
		return occurs;
	}

	/// <summary>
	/// Returns each number whose count equals the highest. maxValue starts at 0, so when all counts
	/// are 0 every number is returned, and an empty list gives an empty result. Example: {3: 2, 5:
	/// 2, 7: 1} gives [3, 5].
	/// </summary>
	private List<int> GetMaxOccurs(List<NumberOccurrence> occurs)
	{
		List<int> candidates = new List<int>();
		int maxValue = 0;

		for (int i = 0; i < occurs.Count; i++)
		{
			int occurrences = occurs[i].Occurrences;
			if (occurrences > maxValue)
			{
				maxValue = occurrences;
			}
		}

		for (int i = 0; i < occurs.Count; i++)
		{
			var occurElement = occurs[i];

			if (occurElement.Occurrences == maxValue)
			{
				if (!candidates.Contains(occurElement.Number))
				{
					candidates.Add(occurElement.Number);
				}
			}
		}
		return candidates;
	}

	/// <summary>
	/// Only sides with exactly one nume and at least one unfrozen empty box qualify; the lone
	/// nume's number is taken unless excluded.
	/// </summary>
	private List<int> GetNumbersFromSidesWithOneNumeAndAtleastAnUnfreezedEmptyBox(params int[] excludeTheseNumbers)
	{
		List<int> result = new List<int>();

		for (int i = 0; i < numberOfSides; i++)
		{
			int unfreezedEmptyBoxCurSide = matrixUtils.GetUnfreezedEmptyBoxFromThisSide(i);
			if (unfreezedEmptyBoxCurSide >= 1)
			{
				var numeModelsThisSide = matrixNumes.getAllNumesFromSide(i);
				if (numeModelsThisSide.Length == 1)
				{
					int number = numeModelsThisSide[0].Number;

					if (!excludeTheseNumbers.ContainsItem(number) && !result.Contains(number))
					{
						result.Add(number);
					}
				}
			}
		}

		return result;
	}

	/// <summary>
	/// Seeds each non-excluded generator number at 0, then adds every side's counts to get board
	/// totals. Example: generator {2, 4} with sides {2: 1} and {2: 2, 8: 1} gives {2: 3, 4: 0, 8:
	/// 1}, so 2 wins.
	/// </summary>
	private List<int> GetMaxGPNumberOccurs(Dictionary<int, List<NumberOccurrence>> boardNumberOccursTable, params int[] excludeTheseNumbers)
	{

		Dictionary<int, int> occursTable = new Dictionary<int, int>();

		int[] numbersPlayedByGenerator = numbaGenerator.getCurrentNumbersPlayed();

		for (int i = 0; i < numbersPlayedByGenerator.Length; i++)
		{
			int curNumber = numbersPlayedByGenerator[i];

			if (!excludeTheseNumbers.ContainsItem(curNumber))
			{
				occursTable.Add(numbersPlayedByGenerator[i], 0);
			}
		}
		foreach (var sideList in boardNumberOccursTable.Values)
		{
			for (int j = 0; j < sideList.Count; j++)
			{
				var numberOccurs = sideList[j];
				if (occursTable.ContainsKey(numberOccurs.Number))
				{
					occursTable[numberOccurs.Number] += numberOccurs.Occurrences;
				}
				else
				{
					occursTable.Add(numberOccurs.Number, numberOccurs.Occurrences);
				}
			}
		}


		var occurs = BoxingNumberOccurs(occursTable);

		var numbersWithMaxOccurs = GetMaxOccurs(occurs);
		return numbersWithMaxOccurs;
	}

	/// <summary>
	/// A number paired with how many times it was counted.
	/// </summary>
	class NumberOccurrence
	{
		public int Number
		{
			get;
			private set;
		}

		public int Occurrences
		{
			get;
			set;
		}

		public NumberOccurrence(int number)
		{
			this.Number = number;
			Occurrences = 0;
		}

		public NumberOccurrence(int number, int occurrences)
		{
			Number = number;
			Occurrences = occurrences;
		}
	}
}

using UnityEngine;
using System.Collections.Generic;

public class NumberUtil {

	/// <summary>
	/// Splits the number into digits and returns them into ascendent array.
    /// E.g. 1534 => [1, 5, 3, 4]
	/// </summary>
	/// <returns>The number into digits.</returns>
	/// <param name="number">Number.</param>
	public static int[] splitNumberIntoDigits(int number)
	{
		List<int> digitsList = new List<int> ();
		// Zero is handled on its own because the loop below would otherwise return an empty array.
		if (number == 0)
        {
			digitsList.Add (0);
		} else
        {
			// Negative numbers skip the loop and yield an empty array.
			while (number > 0)
			{
				digitsList.Add (number % 10);
				number = number / 10;
			}
		}

		digitsList.Reverse ();
		return digitsList.ToArray(); //returns an Array of Int32 but casted outside like Array of int.

	}

    /// <summary>
    /// Counts the digit of a number
    /// E.g.
    /// 1 -> 1
    /// 100-> 3
    /// 0 -> 1
    /// </summary>
    /// <param name="number">Number.</param>
    /// <returns>Number of digit.</returns>
    public static int countDigit(int number)
    {
        if (number == 0)
        {
            return 1;
        }

        // Log10 of 100 is 2, so the result is 3; negative input makes Log10 NaN, and casting that
        // NaN to int gives an undefined value.
        return (int) System.Math.Floor(System.Math.Log10(number) + 1);
    }
}

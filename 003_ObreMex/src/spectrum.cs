/*
 * Wraps a float that must stay between 0 and 1, and checks that range whenever a value is built,
 * so arithmetic whose result leaves the range throws OverflowException. Values come in from floats
 * directly or from ints read as percentages, and go back out as floats or as whole percentages.
 * Comparison and equality both work on the stored float.
 */
using System;
using UnityEngine;
public struct spectrum : IComparable<spectrum>, IEquatable<spectrum>
{
    public const float MIN_VALUE = 0;
    public const float MAX_VALUE = 1;
    float val;
    /// <summary>
    /// Every conversion and arithmetic operator builds its result here, so the range check applies
    /// to each of them.
    /// </summary>
    spectrum(float value)
    {
        CheckOverflow(value);
        this.val = value;
    }
    public override string ToString()
    {
        return string.Empty + this.val;
    }
    public int CompareTo(spectrum other)
    {
        return this.val.CompareTo(other.val);
    }
    public bool Equals(spectrum other)
    {
        return this.val.Equals((float)other);
    }
    static spectrum CreateFromCent(int centValue)
    {
        if (centValue < 0 || centValue > 100)
        {
            string errorMessage = string.Format("Bad cent value ({0:N}). The cent value must be between {1:N} and {2:N}",
                                                            centValue, 0, 100);
            throw new InvalidOperationException(errorMessage);
        }
        // For example, 25 becomes 0.25. Because the implicit int conversion goes through here, an
        // int literal such as 1 gives 0.01, not 1.
        return new spectrum(centValue / 100f);
    }
    static int GetCent(spectrum spect)
    {
        // Rounds to two decimals before scaling and truncating, so for example 0.5 stays 0.5 and
        // yields 50.
        float value = (float)System.Math.Round(spect.val, 2);
        value *= 100;
        return (int)value;
    }


    #region static
    static void CheckOverflow(float valueToCheck)
    {
        if (IsOutOfTheAllowedRange(valueToCheck)) { ThrowOverflowException(valueToCheck); }
    }
    static bool IsOutOfTheAllowedRange(float valueToCheck)
    {
        return valueToCheck < MIN_VALUE || valueToCheck > MAX_VALUE;
    }
    static void ThrowOverflowException(float badValue)
    {
        string errorMessage = string.Format("Bad value ({0:N}). The value must be between {1:N} and {2:N}",
                                                                badValue, MIN_VALUE, MAX_VALUE);
        throw new OverflowException(errorMessage);
    }
    #endregion

    #region  operators
    public override bool Equals(object obj)
    {
        return base.Equals(obj);
    }
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
    /// <summary>
    /// Each result is range-checked, so 0.7 + 0.6 or 0.2 - 0.5 throws OverflowException.
    /// </summary>
    public static spectrum operator +(spectrum a, spectrum b) { return new spectrum(a.val + b.val); }
    public static spectrum operator -(spectrum a, spectrum b) { return new spectrum(a.val - b.val); }
    public static spectrum operator *(spectrum a, spectrum b) { return new spectrum(a.val * b.val); }
    public static spectrum operator /(spectrum a, spectrum b) { return new spectrum(a.val / b.val); }
    public static bool operator <(spectrum a, spectrum b) { return a.CompareTo(b) < 0; }
    public static bool operator >(spectrum a, spectrum b) { return a.CompareTo(b) > 0; }
    /// <summary>
    /// Built from &lt; and == rather than from CompareTo directly, so both paths still compare the
    /// stored float.
    /// </summary>
    public static bool operator <=(spectrum a, spectrum b) { return a < b || a == b; }
    public static bool operator >=(spectrum a, spectrum b) { return a > b || a == b; }
    public static bool operator ==(spectrum a, spectrum b) { return a.Equals(b); }
    public static bool operator !=(spectrum a, spectrum b) { return !a.Equals(b); }
    /// <summary>
    /// Converting from a float throws OverflowException outside 0 to 1, and converting from an int
    /// throws InvalidOperationException outside 0 to 100.
    /// </summary>
    public static implicit operator spectrum(float floatValue) { return new spectrum(floatValue); }
    public static implicit operator spectrum(int intValue) { return CreateFromCent(intValue); }
    public static implicit operator float(spectrum a) { return a.val; }
    public static implicit operator int(spectrum a) { return GetCent(a); }
    #endregion
}

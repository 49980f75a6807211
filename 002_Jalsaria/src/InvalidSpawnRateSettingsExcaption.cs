/*
 * Exception type with no members beyond its two constructors.
 */
using UnityEngine;

public class InvalidSpawnRateSettingsExcaption : System.Exception
{
    public InvalidSpawnRateSettingsExcaption()
    {

    }
    public InvalidSpawnRateSettingsExcaption(string message)
        : base(message)
    {
    }
}

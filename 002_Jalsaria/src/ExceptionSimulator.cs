/*
 * Throws a custom exception on demand. The exception type is a plain subclass of System.Exception
 * that only forwards its constructors.
 */
using UnityEngine;

public class ExceptionSimulator : MonoBehaviour
{
    public void Throw()
    {
        throw new EccezioneCustom("Eccezione in TrippyNumes");
    }
}

public class EccezioneCustom : System.Exception
{
    public EccezioneCustom() : base()
    {
    }

    public EccezioneCustom(string message) : base(message)
    {
    }
}

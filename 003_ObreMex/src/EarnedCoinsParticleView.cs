/*
 * Particle effect tied to one earned-coins zone, which is read from the GameObject name. Init must
 * run before IAmTheOne or PlayAnimation.
 */
using UnityEngine;

public class EarnedCoinsParticleView : strange.extensions.mediation.impl.View
{
    private const string NAME_SEPARATOR = "_";

    private string animZoneString;

    private ParticleSystem particle;

    public void Init() 
    {
        GetAnimZoneStringFromName();        

        particle = GetComponent<ParticleSystem>();
    }

    /// <summary>
    ///Is the one the animation zone passed needs to animate
    /// </summary>
    /// <param name="animZone"></param>
    /// <returns></returns>
    public bool IAmTheOne(EarnedCoinsAnimZone animZone) 
    { 
        // Compares the text after the first underscore of the name with the enum value's name.
        return animZoneString == animZone.ToString();
    }    

    #region ANIMATE

    public void PlayAnimation(int numberOfCoins)
    {
        particle.Play();
    }

    #endregion

    private void GetAnimZoneStringFromName()
    {
        // Example: "Fx_Zone_A" gives "Zone_A". With no underscore IndexOf returns -1, so
        // Substring(0) keeps the whole name.
        int separatorIndex = name.IndexOf(NAME_SEPARATOR);               
        animZoneString = name.Substring(separatorIndex + 1);
    }
}

/*
 * Maps a side number to its animation zone: 0, 1 and 2 give Side1, Side2 and Side3. Any other
 * number, including a negative one, throws an exception instead of returning a default zone.
 */
using System;
using UnityEngine;

public class EarnedCoinsAnimZonesBijector 
{
    public static EarnedCoinsAnimZone GetAnimZoneFromSideNumber( int side ){ 
       
        switch (side)
        {
            case 0:
                return EarnedCoinsAnimZone.Side1;
               
            case 1:
                return EarnedCoinsAnimZone.Side2;
                
            case 2:
                return EarnedCoinsAnimZone.Side3;
               
            default:
                throw new Exception("EarnedCoinsAnimZonesBijector: numero side non valida");
               
        }
    }

}

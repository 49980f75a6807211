/*
 * Holds the ordered list of tools usable in the shop bar, which defaults to paintbrush, dice and
 * balloon. SetMTtoUse replaces the list only when every id is allowed, no id repeats and the count
 * is between 0 and 3; otherwise it throws and keeps the old list. GetMTtoUse hands out a copy, so
 * callers cannot change the stored array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class MTShopModel : IMTShopModel
{
    private const int MIN_MT_SPOT = 0;
    private const int MAX_MT_SPOT = 3;
   
    private IDMagicTools[] mtToUse = { IDMagicTools.PAINTBRUSH,  IDMagicTools.DICE,  IDMagicTools.BALLOON };

    public void SetMTtoUse(IList<IDMagicTools> mtToUse)
    {
        var mtToUseArray = mtToUse.ToArray();

        if (CheckIfIsAllRight(mtToUseArray))
        {
            this.mtToUse = mtToUseArray;
        }
        else
        {
            throw new InvalidMTSetUsableException();
        }
       
       
    }
    //tests: set [Paint, Paint, none] or [null, none, Paint]  or [Paint,Paint, Paint]
    // these are all not admitted
    public IDMagicTools[] GetMTtoUse()
    {
        return (IDMagicTools[])mtToUse.Clone();
    }

    private bool CheckIfIsAllRight(IDMagicTools[] mBToUse) => NoFreeze(mBToUse) &&NoDuplication(mBToUse) && BetweenMinMax(mBToUse.Length);
        

    private bool NoFreeze(IDMagicTools[] mBToUse)
    {
        var isAdmitted = true;
        foreach (var booster in mBToUse)
        {
            isAdmitted &= booster != IDMagicTools.NONE 
                          && booster != IDMagicTools.FREEZE_LAV;
        }

        return isAdmitted;
    }
    private bool NoDuplication(IDMagicTools[] mBToUse)
    {
        var isAdmitted = true;
        // Compares every pair once; for example, [PAINTBRUSH, DICE, PAINTBRUSH] fails on the pair
        // (0, 2).
        for (var i = 0; i < mBToUse.Length-1; i++)
        {
            for (var j = i + 1; j < mBToUse.Length; j++)
            {
                isAdmitted &= mBToUse[i] != mBToUse[j];
            }
        }

        return isAdmitted;
    }
    private bool BetweenMinMax(int lenght)
    {
       // Both bounds are inclusive, so an empty list passes and a list of four tools fails because
       // 4 is greater than MAX_MT_SPOT.
       return lenght >= MIN_MT_SPOT && !(lenght > MAX_MT_SPOT);
    }
}

public class InvalidMTSetUsableException : Exception { }

/*
 * Checks whether an array holds a value, calling Equals on each element in turn and stopping at
 * the first match; an empty array gives false.
 */
using System;
using UnityEngine;

public static class ArrayExtension
{
    public static bool ContainsItem<T>(this T[] array, T e)
    {
        bool found = false;
        int index = 0;
        while (index < array.Length && !found)
        {
            found = array[index++].Equals(e);
        }

        return found;
    }
}

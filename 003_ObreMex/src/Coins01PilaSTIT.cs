/*
 * After injection, sets this coin pack's price, coin quantity and identifier.
 */
using UnityEngine;

public class Coins01PilaSTIT : CoinsBaseSTIT, ICoins01PilaSTIT
{
    [PostConstruct] public void Postor()
    {
        price = 50;
        quantityGood = 5000;
        IDStit = IDStit.COINS_PILA;
    }

   
}

/*
 * Holds one virtual currency's balance and keeps it persisted. Every write to the balance property
 * saves the value under storageKey and dispatches it on the T signal. The signal, key and initial
 * balance are protected fields and must be set before any write.
 */
using ObreMex.Persistence;
using strange.extensions.signal.impl;
using UnityEngine;

public class VirtualCurrency<T,U> : IVirtualCurrency, ITrippySerializable where T : Signal<int> where U : Signal
{
    
    protected T modelQuantityUpdatedDDDSignal;
    protected U notEnoughCreditSignal;
    
    protected string storageKey;
    
    protected Currency currency;

    protected int initialBalance;
    
    private int _balance;
    private int balance
    {
        get { return _balance; }
        set
        {
            _balance = value;
            StoreChanges();
            
            modelQuantityUpdatedDDDSignal.Dispatch(balance);
        }
    }

    

    public void Deposit(int amount)
    {
        balance += amount;
    }

    public void Withdraw(int amount)
    {
        // Subtracts first and clamps afterwards. For example, withdrawing 300 from 200 writes -100
        // and then 0, so the save and the update signal each run twice.
        balance -= amount;
        if (balance < 0)
            balance = 0;
    }

    public int GetBalance() { return balance; }

    public void SetBalance(int newBalance)
    {
        balance = newBalance;
    }

    public bool EnoughCredit(int amount)
    {
        return amount <= balance;
    }

    public void sendNotEnoughCreditSignal()
    {
        notEnoughCreditSignal.Dispatch();
    }

    
    
    public void InitializeFromDisk()
    {
        int saveBalance;
        bool hasData = DeepSaver.Load(out saveBalance, storageKey);

        if (hasData)
            balance = saveBalance;
        else
            NoDataOnDisk();
    }

    public void StoreChanges()
    {
        DeepSaver.Save<int>(balance, storageKey);
    }

    public Currency GetCurrency()
    {
        return currency;
    }

    private void NoDataOnDisk()
    {
        bool firsAppOpening;
        bool hasData = DeepSaver.Load(out firsAppOpening, "firstappopening");

        // If no first-opening flag is saved, the balance is never written, so there is no save and
        // no signal. A true flag gives initialBalance, and a false flag gives zero.
        if (hasData)
        {
            if (firsAppOpening)
                balance = initialBalance;
            else
                balance = 0;
        }
    }
}

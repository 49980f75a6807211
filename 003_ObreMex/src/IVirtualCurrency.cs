/// <summary>
/// A wallet of one currency; every change of the balance is saved and broadcast.
/// </summary>
public interface IVirtualCurrency
{
    void Deposit(int amount);

    /// <summary>
    /// The balance never goes below zero.
    /// </summary>
    void Withdraw(int amount);

    int GetBalance();

    void SetBalance(int newBalance);

    bool EnoughCredit(int amount);

    void sendNotEnoughCreditSignal();

    Currency GetCurrency();
}

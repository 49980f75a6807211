/// <summary>
/// Outcome of one store purchase: the success flag and message that the plugin's purchase callback
/// hands back, fixed by the constructor.
/// </summary>
public class IAPPPurchaseResult
{

    public IAPPPurchaseResult (bool isSucceeded, string resultMessage)
	{
        this.IsSucceeded = isSucceeded;
        this.ResultMessage = resultMessage;
        
    }

    public bool IsSucceeded { get; private set; }
    public string ResultMessage { get; private set; }


}

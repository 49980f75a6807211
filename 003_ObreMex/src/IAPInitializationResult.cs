/// <summary>
/// Outcome of store billing initialization: a success flag and a message, set once by the
/// constructor and read-only to other code.
/// </summary>
public class IAPInitializationResult
{
    public IAPInitializationResult (bool isSucceded, string resultMessage)
	{
        this.IsSucceded = isSucceded;
        this.ResultMessage = resultMessage;
        
    }

    public bool IsSucceded { get; private set; } 
    public string ResultMessage { get; private set; }

    
}

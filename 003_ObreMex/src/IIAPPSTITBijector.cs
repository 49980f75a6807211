/// <summary>
/// Finds the diamonds shop item sold by an in-app purchase.
/// </summary>
public interface IIAPPSTITBijector
{
    ISingleUseSTIT GetSTIT(IAPPinID iappInID);
}

/*
 * Button view whose tap only dispatches the injected logout signal.
 */
using strange.extensions.mediation.impl;

public class FbLogoutButtonView : View, IButton
{
    [Inject]
    public FbLogoutSingnal fbLogoutSingnal { get; set; }


    public FbLogoutButtonView()
    { }

    public void onTap()
    {
        fbLogoutSingnal.Dispatch();
    }
}

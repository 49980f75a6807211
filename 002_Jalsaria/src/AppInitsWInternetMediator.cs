using strange.extensions.mediation.impl;

/// <summary>
/// Mediator of AppInitsWInternetView, bound in CrossCStuffContext (NetworkBindings). No file of the
/// project says what it does, so it does nothing.
/// </summary>
public class AppInitsWInternetMediator : Mediator
{
}

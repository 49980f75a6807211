using strange.extensions.mediation.impl;

/// <summary>
/// Mediated by CrossCStuffContext (NetworkBindings). No file of the project says what it does
/// beyond being mediated, so it holds nothing.
/// </summary>
public class AppInitsWInternetView : View
{
}

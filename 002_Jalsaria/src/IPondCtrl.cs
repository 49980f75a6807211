/// <summary>
/// Pool controller that is set up at run time from the level settings.
/// </summary>
public interface IPondCtrl {
	void InitializeDinamically(ILevelSettings levelSettings);
}

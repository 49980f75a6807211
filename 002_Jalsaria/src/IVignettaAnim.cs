using System;

/// <summary>
/// The enter and exit animation of one tutorial balloon shape.
/// </summary>
public interface IVignettaAnim
{
	void EnterInScene();
	void ExitFromScene();
	/// <summary>
	/// Called once at the end of the next exit animation.
	/// </summary>
	void setOnExitFromSceneCallback(Action onExitFromSceneCallback);
}

using System;

/// <summary>
/// A view that tells its listeners when it leaves the scene.
/// </summary>
public interface IExitFromSceneNotifier
{
	event Action ExitFromScene;
}

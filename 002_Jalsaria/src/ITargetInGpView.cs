/// <summary>
/// A goal's view during play, which is told when its goal is reached and when to enter the scene.
/// </summary>
public interface ITargetInGpView {
	void TargetReached();
	void EnterInScene();
}

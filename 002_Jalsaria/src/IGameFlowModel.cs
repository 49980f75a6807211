/// <summary>
/// Holds the current scene and a scene transition, which BeginTransition starts and
/// FinishTransition ends.
/// </summary>
public interface  IGameFlowModel  {

    SceneType CurrentScene { get; set; }
    bool IsInTransition { get; }
    SceneTransition Transition { get; }
    void BeginTransition (SceneTransition transition);
    void FinishTransition ();
}

/*
 * Holds the current scene and whether a scene transition is running.
 */
using strange.extensions.signal.impl;

public class GameFlowModel : IGameFlowModel {
    private SceneType _currentScene;
    private bool _isInTransition;
    private SceneTransition _transition;

    [Inject]
    public GameSceneChangedDDDSignal gameSceneChangedDddSignal { get; set; }

    [PostConstruct]
    public void Postr() {
        // Assigned to the field, not the property, so no scene-changed signal is sent for the
        // starting scene.
        _currentScene = SceneType.MAIN_SCREEN;
    }

    public SceneType CurrentScene {
        get { return _currentScene; }
        set {
            _currentScene = value;
            // Every assignment dispatches, even when the value is unchanged.
            gameSceneChangedDddSignal.Dispatch(value);
        }
    }

    public bool IsInTransition {
        get { return _isInTransition; }
    }

    public SceneTransition Transition {
        get { return _transition; }
    }

    public void BeginTransition(SceneTransition transition) {
        _isInTransition = true;
        _transition = transition;
    }

    public void FinishTransition() {
        // Transition keeps its last value; only IsInTransition is cleared.
        _isInTransition = false;
    }
}

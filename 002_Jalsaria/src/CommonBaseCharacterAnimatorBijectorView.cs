/*
 * Base for character animator views. Subclasses send named animator triggers tagged with this
 * object's character ID, and report animation start and end either through Waller or through the
 * internal started and ended signals.
 */
using strange.extensions.mediation.impl;

public class CommonBaseCharacterAnimatorBijectorView : View
{
    [Inject]
    public CharacterAnimatorTriggerSignal characterAnimatorTriggerSignal {get;set;}

    [Inject]
    public InternalAnimationStartedDDDSignal internalAnimationStartedDDDSignal {get;set;}

    [Inject]
    public InternalAnimationEndedDDDSignal internalAnimationEndedDDDSignal {get;set;}

    protected AnimationsAllowedEditorSetter animationsAllowedEditorSetter;

    /// <summary>
    /// Set in the inspector and sent with every trigger, so each listener can tell whether the
    /// trigger is meant for its character.
    /// </summary>
    public IDCharacters id; 

    protected override void Awake() {
        // Looked up among the children once; subclasses read its flags, such as Speak, to decide
        // whether to animate.
        animationsAllowedEditorSetter = GetComponentInChildren<AnimationsAllowedEditorSetter>();
    }

    protected void GeneralCharacterTriggerDispatcher (string trigger) 
    {
        characterAnimatorTriggerSignal.Dispatch(id, trigger);
    }

    protected void dispatchingStartedAnimationSignal (IDAnimations idAnim) 
    {
        Waller.AnimationStarted(idAnim);
    }

    protected void dispatchingEndedAnimationSignal (IDAnimations idAnim) 
    {
        Waller.AnimationEnded(idAnim);
    }

    protected void dispatchingINTERNALStartedAnimationSignal (IDAnimations idAnim) 
    {
        internalAnimationStartedDDDSignal.Dispatch(idAnim);
    }

    protected void dispatchingINTERNALEndedAnimationSignal (IDAnimations idAnim) 
    {
        internalAnimationEndedDDDSignal.Dispatch(idAnim);
    }
}

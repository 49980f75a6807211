/*
 * Parameterless signal; BoardAnimatorMediator answers it with the ResumeInScene trigger.
 */
using strange.extensions.signal.impl;

public class BoardResumeInSceneDDDSignal : Signal {
}

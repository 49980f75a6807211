/*
 * Signal carrying one TutMomentParamStructure, the parameter type that ResetTutorialMomentsCommand
 * receives.
 */
using Scripts.Tutorial.Models.Structures;
using strange.extensions.signal.impl;

public class ResetTutorialMomentsSignal : Signal<TutMomentParamStructure>
{

}

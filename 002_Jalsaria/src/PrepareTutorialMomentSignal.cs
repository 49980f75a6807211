/*
 * Signal carrying the parameters that describe one tutorial moment to prepare.
 */
using Scripts.Tutorial.Models.Structures;
using strange.extensions.signal.impl;

public class PrepareTutorialMomentSignal : Signal<TutMomentParamStructure> {
}

/*
 * Preplay version of the save-element description. It places the same element prefabs but writes a
 * shorter text: the localized word for save followed by the nume's name, or a dedicated CESTINO
 * text.
 */
using UnityEngine;
public class SaveElementTargetInPreplaySetter : SaveElementTargetDescription {

    /// <summary>
    /// This hides the non-virtual base method, so a call through a SaveElementTargetDescription
    /// reference runs the base text instead.
    /// </summary>
    public void SetSaveElementTarget(int levelNumber){
        CageElement elementInCage = LevelSettingsDataBanker.GetElementToSave(levelNumber);
        string save = I2.Loc.ScriptLocalization.Get("CommonKey/Save");
        switch(elementInCage){
            case CageElement.BLU:
                SetElementInCage(Blue);
                SetElementDescription(save + " Blueny");
                break;
            case CageElement.GREEN:
                SetElementInCage(Verde);
                SetElementDescription(save + " Fury");
                break;
            case CageElement.ORANGE:
                SetElementInCage(Arancio);
                SetElementDescription(save + " Melony");
                break;
            case CageElement.CESTINO:
                SetElementInCage(Cestino);
                SetElementDescription(I2.Loc.ScriptLocalization.Get("Panels/TargetDescriptionInPreplay/SaveCestinoDescription"));
                break;
        }
    }

}

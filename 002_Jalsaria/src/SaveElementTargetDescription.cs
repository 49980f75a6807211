/*
 * Fills a target-description panel for a save-element level. It looks up which caged element the
 * level asks to save, places a copy of the matching prefab in the placeholder and writes a
 * localized description. Nume elements get a prefix, their name and a suffix, while CESTINO gets
 * its own localized text.
 */
using UnityEngine;
using UnityEngine.UI;

public class SaveElementTargetDescription : MonoBehaviour {

    private const int ELEMENT_NAME_TEXT_FICO_ORDER = 1;

    public Transform ElementInside_PH;

    public GameObject Arancio;
    public GameObject Blue;
    public GameObject Verde;
    public GameObject Cestino;

    private Text ElementNameText;

    private void Awake(){
        ElementNameText = transform.GetChild(ELEMENT_NAME_TEXT_FICO_ORDER).GetComponent<Text>();
    }

    public void SetSaveElementTarget(int levelNumber){
        CageElement elementInCage = LevelSettingsDataBanker.GetElementToSave(levelNumber);
        // Any CageElement value not listed here leaves both the placeholder and the text
        // unchanged.
        switch(elementInCage){
            case CageElement.BLU:
                SetElementInCage(Blue);
                SetNumeDescription("Blueny");
                break;
            case CageElement.GREEN:
                SetElementInCage(Verde);
                SetNumeDescription("Fury");
                break;
            case CageElement.ORANGE:
                SetElementInCage(Arancio);
                SetNumeDescription("Melony");
                break;
            case CageElement.CESTINO:
                SetElementInCage(Cestino);
                SetElementDescription(I2.Loc.ScriptLocalization.Get("Panels/TargetInfoPanel/SaveElement/CestinoCageDescription"));
                break;
        }
    }

    protected void SetElementDescription(string description){
        ElementNameText.text = description;
    }

    protected void SetNumeDescription(string numeName){
        // For numeName "Fury" the result is the localized prefix, a space, "Fury! ", a blank line
        // and the localized suffix.
        string txt = I2.Loc.ScriptLocalization.Get("Panels/TargetInfoPanel/SaveElement/SaveNumeDescriptionPrefix") + " " + numeName + "! \n\n" + I2.Loc.ScriptLocalization.Get("Panels/TargetInfoPanel/SaveElement/SaveNumeDescriptionSuffix");
        SetElementDescription(txt);
    }

    protected void SetElementInCage(GameObject nume){
        Transform cageElement = GameObject.Instantiate(nume).transform;
        cageElement.SetParent( ElementInside_PH );
        // Local scale is reset to one after parenting, so the copy takes on the placeholder's
        // scale instead of keeping its world size.
        cageElement.position = ElementInside_PH.position;
        cageElement.localScale = Vector3.one;
    }

}

/*
 * Bridges SetCharacterInSceneDDDSignal to CharacterPutterView. On register it initialises the view
 * and subscribes, and each dispatched id goes to SetCharachterInScene. Removal unsubscribes so no
 * call reaches a removed view.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class CharacterPutterMediator : Mediator {
     [Inject]
    public CharacterPutterView characterView { get; set; }
    [Inject]
    public SetCharacterInSceneDDDSignal setCharacterInSceneDDDSignal { get; set; }


    public override void OnRegister() {
        characterView.Init();
        setCharacterInSceneDDDSignal.AddListener(OnCharacterSetting);
    }

    public override void OnRemove() {
         setCharacterInSceneDDDSignal.RemoveListener(OnCharacterSetting);
    }

    void OnCharacterSetting(IDCharacters idCharacter){
        characterView.SetCharachterInScene(idCharacter);
    }

}

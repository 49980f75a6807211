/*
 * Shows the caged element to save inside the gameplay target by switching its child sprite to a
 * fixed sprite index for each element.
 */
using UnityEngine;

public class SaveElementTargetInGpView : MonoBehaviour {

    private const int ELEMENT_SPRITE_FICO_ORDER = 0;

    private tk2dSprite elementSprite;

    private void Awake(){
        elementSprite = transform.GetChild(ELEMENT_SPRITE_FICO_ORDER).GetComponent<tk2dSprite>();
    }

    public void SetSaveElementDescription(CageElement cageElement){
        int spriteIndex = 0;
        switch(cageElement){
            case CageElement.BLU:
                spriteIndex = 50;
                break;
            case CageElement.GREEN:
                spriteIndex = 47;
                break;
            case CageElement.ORANGE:
                spriteIndex = 51;
                break;
            case CageElement.CESTINO:
                spriteIndex = 52;
                elementSprite.transform.localPosition = new Vector3(0f, -2.2f);
                break;
        }
        elementSprite.SetSprite(spriteIndex);
    }

}

/*
 * Puts a character into the scene from its id. Each id maps to a prefab path under Resources. The
 * instance is created and parented under this view, and its prefab local position is kept as an
 * offset from the view. Evil variants pass through InstantiateEvilBoss, which adds a
 * BossOffensiveView to the new instance. Kindly variants, MENTORE and CAGE get no extra component.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class CharacterPutterView : View
{
    public void Init() {
    }
    public void SetCharachterInScene(IDCharacters IdChar) {
        switch (IdChar) {
            case IDCharacters.MENTORE:
                InstantiateCharachter("GP_Resos/Characters/MENTORE_BUONO");
                    break;
            case IDCharacters.MR_BEEN_EVIL:
                    InstantiateEvilBoss("GP_Resos/Characters/MR_BEEN_EVIL");
                    break;
            case IDCharacters.MR_BEEN_KINDLY:
                    InstantiateCharachter("GP_Resos/Characters/MR_BEEN_KINDLY");
                    break;
            case IDCharacters.MOONIEMAN_EVIL:
                    InstantiateEvilBoss("GP_Resos/Characters/MOONIEMAN_EVIL");
                    break;
            case IDCharacters.MOONIEMAN_KINDLY:
                    InstantiateCharachter("GP_Resos/Characters/MOONIEMAN_KINDLY");
                    break;
            case IDCharacters.VAMPY_MAN_EVIL:
                    InstantiateEvilBoss("GP_Resos/Characters/VAMPY_MAN_EVIL");
                    break;
            case IDCharacters.VAMPY_MAN_KINDLY:
                    InstantiateCharachter("GP_Resos/Characters/VAMPY_MAN_KINDLY");
                    break;
            case IDCharacters.JOHN_ONE_EYE_EVIL:
                    InstantiateEvilBoss("GP_Resos/Characters/JOHN_ONE_EYE_EVIL");
                    break;
            case IDCharacters.JOHN_ONE_EYE_KINDLY:
                        InstantiateCharachter("GP_Resos/Characters/JOHN_ONE_EYE_KINDLY");
                    break;
            case IDCharacters.JUSTY_MAN_EVIL:
                    InstantiateEvilBoss("GP_Resos/Characters/JUSTY_MAN_EVIL");
                    break;
            case IDCharacters.JUSTY_MAN_KINDLY:
                    InstantiateCharachter("GP_Resos/Characters/JUSTY_MAN_KINDLY");
                    break;
            case IDCharacters.CAGE:
                    InstantiateCharachter("GP_Resos/Characters/DA_CAGE");
                    break;
            // An id without a case spawns nothing.
            default:break;
            
        }
        
    }

    /// <summary>
    /// Loads the prefab by path and clones it, then reparents the clone under this view and returns
    /// its transform. If the path has no prefab, Load returns null and Instantiate throws.
    /// </summary>
    private Transform InstantiateCharachter(string characterResourcePath){
        Transform instance = Instantiate(Resources.Load<GameObject>(characterResourcePath)).transform;
        // The clone starts unparented, so its local position equals the prefab's. SetParent keeps
        // the world position by default, so the value is saved here and restored after parenting.
        // This makes the prefab's offset relative to this view.
        Vector3 localPosition = instance.transform.localPosition;
        instance.SetParent(this.transform);
        instance.localPosition = localPosition;
        return instance;
    }

    /// <summary>
    /// The component is added only after the instance has been parented under this view.
    /// </summary>
    private void InstantiateEvilBoss (string characterResourcePath){
        Transform instance = InstantiateCharachter(characterResourcePath);
        instance.gameObject.AddComponent<BossOffensiveView>();
    }
        
}

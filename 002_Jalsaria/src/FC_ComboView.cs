/*
 * Pooled combo container with placeholder transforms. It fetches a red number object from
 * NumberGOsCreator, parents it under numberPH, and passes it back to the creator on despawn.
 * OnSpawned finds the creator by object name, so setNumberInNume must run after a spawn.
 */
using UnityEngine;
using UnityEngine.UI;

public class FC_ComboView : MonoBehaviour
{
    public Text pointsText;
    public Transform numePH;
    public Transform numberPH;
    public Transform mbPH;
    public ParticleSystem fireworkParticle;

    private NumberGOsCreator numberGoCreator;
    private int number;
    private Transform numberTransform;

    private void OnSpawned()
    {
        numberGoCreator= GameObject.Find("NumberGOsCreator").GetComponent<NumberGOsCreator>();
    }
    
    public void setNumberInNume(int number)
    {
        this.number = number;
        // The scale is saved before reparenting and restored afterwards, with local position and
        // rotation zeroed, so the digit sits at the placeholder origin at its own scale.
        numberTransform = numberGoCreator.GetNumberGo(number, "UnderPanelLayer", 11,NumberGOsCreator.DigitColor.RED);
        Vector3 initScale = numberTransform.localScale;
        numberTransform.SetParent(numberPH);
        numberTransform.localPosition = Vector3.zero;
        numberTransform.localScale = initScale;
        numberTransform.localRotation = Quaternion.Euler(Vector3.zero);
    }

    public void OnDespawned()
    {
        // The guard covers a despawn before any number was set; the stored number is passed back
        // together with its transform.
        if (numberGoCreator != null && numberTransform != null)
        {
            numberGoCreator.DespawnNumber(this.number,numberTransform);
        }
    }

}

/*
 * Wraps the Animator on its own GameObject. TakeTheCNTCorpoNumeAnimator must be called before
 * setTrigger, or anim is still null.
 */
using UnityEngine;

public class CNTCorpoNumeManager : MonoBehaviour
{
    private Animator anim;

    public void setTrigger(string trigger)
    {
        this.anim.SetTrigger(trigger);
    }

    public void TakeTheCNTCorpoNumeAnimator()
    {
        this.anim = transform.GetComponent<Animator>();
    }
}

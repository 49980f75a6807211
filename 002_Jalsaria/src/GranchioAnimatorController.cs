/*
 * Starts the walk, eye-rotation and scared animations by setting the matching named triggers on
 * the assigned Animator.
 */
using UnityEngine;

public class GranchioAnimatorController : MonoBehaviour
{
    public Animator animator;
    
    public void Walk()
    {
        animator.SetTrigger("GranchioWalk");
    }

    public void EyesRotation()
    {
        animator.SetTrigger("GranchioEyesRotation");
    }

    public void Scared()
    {
        animator.SetTrigger("GranchioScared");
    }       
}

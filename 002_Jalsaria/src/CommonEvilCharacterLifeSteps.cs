/*
 * Registers four visual damage stages with the BossLifeStepAdvisorLogicView on the same
 * GameObject. Each stage pairs an inspector value (FirstStep to FourthStep) with a callback that
 * activates one object: CerottoOne, CerottoTwo, OcchioViola1 or OcchioViola2. When each callback
 * fires is decided by the advisor view. Here the stages are only declared once, in Start.
 */
using UnityEngine;
using ObreMex.SuperInvoke;
using SuperInvokeTag = ObreMex.SuperInvoke.SuperInvokeTag;

public class CommonEvilCharacterLifeSteps : MonoBehaviour {
    public GameObject CerottoOne;
    public float FirstStep;
    public GameObject CerottoTwo;
    public float SecondStep;
    public GameObject OcchioViola1;
    public float ThirdStep;
    public GameObject OcchioViola2;
    public float FourthStep;

    private BossLifeStepAdvisorLogicView bossLifeStepAdvisorLogicView;

    void Start () {
        // Requires the advisor on this same GameObject; otherwise the next call fails on null.
        bossLifeStepAdvisorLogicView = this.GetComponent<BossLifeStepAdvisorLogicView>();
        bossLifeStepAdvisorLogicView.SetLifeSteps(new BossLifeStep[]{
            new BossLifeStep(FirstStep, Step1),
            new BossLifeStep(SecondStep,Step2),
            new BossLifeStep(ThirdStep,Step3),
            new BossLifeStep(FourthStep,Step4),
        });
    }
    
    void Step1 (){
        CerottoOne.SetActive(true);
    }
    void Step2 (){
        CerottoTwo.SetActive(true);
    }
    void Step3 (){
        OcchioViola1.SetActive(true);
    }
    void Step4 (){
        OcchioViola2.SetActive(true);
    }
}

/*
 * Target badge for one color. SetUp finds the face sprite and check-mark children by index, stores
 * the color and starting count, and shows the count. Each arriving container calls
 * DecreaseQuantity, which lowers the count, plays a sound and punches the face. Reaching zero
 * fades the count and pops the check mark instead of updating the text. CollectAnimationStarted
 * wiggles the face when a collect batch begins.
 */
using UnityEngine;
using DG.Tweening;

public class SingleColorCollectTargetView : TargetInGpView {

    /// <summary>
    /// Child indices in the prefab: the face is the first child and the check mark the third.
    /// </summary>
    const int NumeFace_FICO_NUMBER = 0;
    const int SpuntaGO_FICO_NUMBER = 2;

    tk2dSprite NumeFace;
    GameObject SpuntaGo;
    GameColors myColor;
    UnityEngine.UI.Text quantityText;
    int quantity;

    [Inject]
    public PlaySoundFxDDDSignal playSoundFxDddSignal { get; set; }


    public void SetUp(GameColors color, int initialQuantity) {
        NumeFace = transform.GetChild(NumeFace_FICO_NUMBER).GetComponent<tk2dSprite>();
        SpuntaGo = transform.GetChild(SpuntaGO_FICO_NUMBER).gameObject;
        myColor = color;
        quantity = initialQuantity;
        SetMyFace(color);
        // Uses the first Text found among the children; SetUp must run before DecreaseQuantity so
        // these fields are set.
        quantityText = GetComponentInChildren<UnityEngine.UI.Text>();
        quantityText.text = quantity.ToString();
    }

    public void DecreaseQuantity() {
        quantity--;
        // At zero the text keeps showing 1 while it fades; below zero only the sound and punch
        // play.
        if (quantity == 0) {
            TargetReached();
        }
        else if (quantity > 0) {
            quantityText.text = quantity.ToString();
        }
        playSoundFxDddSignal.Dispatch("NumeRaccoltaFaccina");
        // Completing any running tween first stops rapid arrivals from stacking punches onto a
        // mid-punch scale.
        NumeFace.transform.DOComplete();
        NumeFace.transform.DOPunchScale(new Vector3(0.2f,0.2f), 1, 6, 1);
    }

    public override void TargetReached() {
        quantityText.DOFade(0, 0.25f);
        DG.Tweening.DOTween.Sequence().Append(SpuntaGo.transform.DOScale(new Vector3(1.4f,1.4f), 0.5f)).Append(SpuntaGo.transform.DOScale(Vector3.one, 0.2f));
        PlayTargetReachedSound();
    }

    public void CollectAnimationStarted() {
        DG.Tweening.DOTween.Sequence().Append(NumeFace.transform.DORotate(new Vector3(0, 0, 15), 0.2f))
                                      .Append(NumeFace.transform.DORotate(new Vector3(0, 0, -15), 0.2f))
                                      .Append(NumeFace.transform.DORotate(new Vector3(0, 0, 0), 0.2f));
    }

    public GameColors GetCollectionColor() {
        return myColor;
    }

    void SetMyFace(GameColors color) {
        int faceFico = 0;
        // Each listed color selects a fixed sprite id; any other color keeps 0.
        switch (color)
        {
            case GameColors.BLUE:
                faceFico = 50;
                break;
            case GameColors.GREEN:
                faceFico = 47;
                break;
            case GameColors.ORANGE:
                faceFico = 51;
                break;
            case GameColors.RED:
                faceFico = 49;
                break;
            case GameColors.VIOLET:
                faceFico = 46;
                break;
            case GameColors.YELLOW:
                faceFico = 48;
                break;
            default: break;
        }
        NumeFace.SetSprite(faceFico);
    }
    
}

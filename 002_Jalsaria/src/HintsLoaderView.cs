/*
 * Fills a Text with a random localized hint for the running scene transition and fades it in and
 * out.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using ObreMex.Utils.Random;

public class HintsLoaderView : strange.extensions.mediation.impl.View {
    private Text hintText;

    [Inject]
    public IGameFlowModel gameFlowModel { get; set; }

    protected override void Awake() {
        base.Awake();
        // The Text is fetched in Awake, so SetHint and the fades need Awake to have run.
        hintText = GetComponent<Text>();
    }

    public void SetHint() {
        // Without an active transition that has hints, the text is emptied, so no stale hint
        // remains.
        if (gameFlowModel.IsInTransition && Loc_Hints.AnyHintsForThisTransition(gameFlowModel.Transition)) {
            string[] applicableHints = Loc_Hints.GetHintKeysForThisTransition(gameFlowModel.Transition);
            string randomHint = RandomUtil.Choose(applicableHints);

            hintText.text = I2.Loc.ScriptLocalization.Get(randomHint);
        }
        else {
            hintText.text = string.Empty;
        }
    }

    public void FadeIn(float duration) {
        hintText.DOFade(1f, duration);
    }

    public void FadeOut(float duration) {
        hintText.DOFade(0f, duration);
    }
}

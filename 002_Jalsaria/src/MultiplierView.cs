using ObreMex.SuperInvoke;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Classe che si occupa di implementare
/// i comportamenti base dell' aggionamento visuale del numero del moltiplicatore e del suo colore.
/// </summary>
/// <seealso cref="strange.extensions.mediation.impl.View" />
public class MultiplierView : View {
    public int sideMultiplier;

    public Image multiplierCupola;

    public Image colorPezzoDrittoSX;
    public Image colorPezzoDrittoDX;
    public Image colorCurvaSX;
    public Image colorCurvaDX;

    public GameObject Factor_PH;

    public GameObject CrossGO;
    public GameObject Cifra_PH;

    private NumberGOsCreator numberGOsCreator;
    private GameObject visualMultFactor;
    private Color RGBColor;

    private Animator animator;

    // Con questa variabile mi tengo in memoria quale sia il fattore corrente al quale mi trovo con il moltiplicatore.
    // Mi voglio allineare a quella che è la logica del multiplierI, quando il multiplier passa il turno, resetto il
    // moltiplicatore
    private int actualFactor;

    // Valore Posseduto perchè server a confrontare il valore del factor di partenza (quello a visualizzare nella pedana)
    // con quello eventuale di arrivo(quello attuale nella pedana). Il valore di partenza è quello che vede il player
    // mentre vanno avanti le animazioni, mentre quello di arivo non corrisponde al valore saldo finquanto le animazioni non (ri)finiscono.
    // NB: Il valore di arrivo è anche quello che corrisponde a quello del multiplierI
    private int lastMultiplierFactor = 1;

    internal void init() {
        numberGOsCreator = GameObject.Find("NumberGOsCreator").GetComponent<NumberGOsCreator>();
        animator = GetComponent<Animator>();
    }

    /// <summary>
    /// The colour is stored at once but applied late while the gauge is above 1, through an
    /// animator trigger that presumably calls setColorVisually.
    /// </summary>
    internal void updateColorVisually(GameColors newColor) {
        RGBColor = ColorBijector.getRGBColorFromGameColor(newColor);

        // Il colore si applica subito solo con fattore 1, altrimenti dopo l'animazione
        if (lastMultiplierFactor == 1) {
            setColorVisually();
        }
        else {
            animator.SetTrigger("setColorAfterAnimation");
        }
    }

    internal void setColorVisually() {
        multiplierCupola.color            = RGBColor;
        colorPezzoDrittoSX.color = RGBColor;
        colorPezzoDrittoDX.color = RGBColor;
        colorCurvaSX.color = RGBColor;
        colorCurvaDX.color = RGBColor;
    }

    internal void updateFactorVisually(int factor) {
        // Mi tengo in memoria quale sia l'attuale fattore, che magari non è il fattore al quale debba tornarmi dopo il reset dell' animazione
        actualFactor = factor;
        factorSwitcher(factor);
    }

    /// <summary>
    /// Segue passo passo la logica del moltiplicatore. Nominalmente e successivamente a gli spostamenti, sarà richiamato sul multi
    /// qualora essi abbiamo pulito la loro pila di azioni (multiplierStatesCommands)
    /// </summary>
    internal void UpdateFactor() {
        // C'e solo quando il numero non e di 1. Dove c'e il Cifra_PH ci sarà il resto
        if (lastMultiplierFactor != 1) {
            // Distruggiamo la cifra precedente
            if (Cifra_PH.transform.childCount > 0) Destroy(Cifra_PH.transform.GetChild(0).gameObject);
        }

        CrossGO.SetActive(true);

        visualMultFactor = numberGOsCreator.CreateAndPutNumber(actualFactor, Cifra_PH.transform, "Board", NumberGOsCreator.DigitColor.WHITE).gameObject;
        visualMultFactor.transform.localRotation = new Quaternion(0, 0, 0, 0);
    }

    internal void startTheFactorHighlight() {
        Factor_PH.GetComponent<Animator>().SetTrigger("Start");
    }

    internal void resetMultiplierVisually() {
        // Se il multiplierI (senza animazioni, semplicemente effetto del reset) ha moltiplicatore 1,
        // allora parte l' animazione che va a fare il cambio di moltiplicatore visivo da X a 1
        factorSwitcher(1);

        CrossGO.SetActive(false);
        if (Cifra_PH.transform.childCount > 0) Destroy(Cifra_PH.transform.GetChild(0).gameObject);
    }

    /// <summary>
    /// Triggers are picked by target factor alone, assuming steps of one, except for 2. Reaching 2
    /// from anything but 1 is treated as a reset back to 1 plus a deferred colour change. Factors
    /// outside 0 to 10 fire nothing but are still recorded.
    /// </summary>
    private void factorSwitcher(int factor) {
        int oldLastMFactor = lastMultiplierFactor;

        switch (factor) {
            case 0:
            case 1:
                animator.SetTrigger("to1");
                break;
            case 2:
                if (oldLastMFactor == 1) {
                    animator.SetTrigger("level1to2");
                }
                else {
                    animator.SetTrigger("to1");
                    animator.SetTrigger("setColorAfterAnimation");
                }
                break;
            case 3:
                animator.SetTrigger("level2to3");
                break;
            case 4:
                animator.SetTrigger("level3to4");
                break;
            case 5:
                animator.SetTrigger("level4to5");
                break;
            case 6:
                animator.SetTrigger("level5to6");
                break;
            case 7:
                animator.SetTrigger("level6to7");
                break;
            case 8:
                animator.SetTrigger("level7to8");
                break;
            case 9:
                animator.SetTrigger("level8to9");
                break;
            case 10:
                animator.SetTrigger("level9to10");
                break;
        }

        lastMultiplierFactor = factor;
    }
}

/*
 * Runs a reward panel in which a figure swings a staff twice, launches and bursts a booster, then
 * opens a gift pack whose diamonds fly into an on-screen counter before a continue button scales
 * in. Start caches scene objects, resets every animated part and waits for the panel animator's
 * enter event. That handler builds two SuperInvoke sequences of DOTween calls and runs only the
 * figure's sequence, which itself starts the booster sequence during the second swing. When the
 * gift pack manager reports it has opened, CollectDiamonds sends twenty diamonds along a path,
 * each dispatching one gift signal as it lands.
 */
using DG.Tweening;
using ObreMex.SuperInvoke;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using strange.extensions.mediation.impl;
using strange.extensions.command.impl;

public class IRPView_WithMentore : View
    {
        /// <summary>
        /// Injected properties are set by the StrangeIoC injector; the signals carry sounds,
        /// highlight toggles, gifts and panel changes to listeners elsewhere.
        /// </summary>
        [Inject] public ToggleStateDDDSignal toggleeStateDDDSignal { get; set; }
        [Inject] public ID0_OneDiamondSTIT D0_OneDiamondStit { get; set; }
        [Inject] public GiftSTITDDDSignal giftStitDDDSignal { get; set; }
        [Inject] public GiftOnSerpeDeliveredDDDSignal giftOnSerpeDeliveredDddSignal { get; set; }
        [Inject] public ITrippyLevelProgressModel trippyLevelProgressModel { get; set; }
        [Inject] public PlaySoundFxDDDSignal playSoundFxDDDSignal { get; set; }
        [Inject] public PanelShowerAfterRPDDDSignal panelShowerAfterRPDDDSignal { get; set; }


        [Header("Mentore")] 
        public Transform mentorePH;
        public tk2dSprite mentore_bastone;
        public tk2dSprite mentore_braccioSx;
        
        [Header("Booster")] 
        public Transform boosterPH;
        public tk2dSprite onda_urto;
        public tk2dSprite sfondoArancioneSprite;
        public tk2dSprite mtSprite;
        public Transform mtPH;
        public ParticleSystem onda_urto_sparkle;
        
        [Header("Gift pack")] 
        public GiftPackManagerBehaviour giftPackManager;
        public Transform diamondsSpawnPoint;
        public GameObject diamondImageGO;
        public Transform[] collectTrackPointsPHs;
        
        [Header("Other vars")]
        public Transform bodyPH;
        public ParticleSystem coriandoli;
        public Transform continueButton;
        
        /// <summary>
        /// Both are looked up by name in Start; CollectDiamonds throws if the first is missing or
        /// inactive, and the second receives a punch scale per landed diamond.
        /// </summary>
        private GameObject collectDiamondsPH;
        private GameObject collectDiamondsBarPH;
        private GeneralPanelAnimatorController gpac;

        /// <summary>
        /// Each diamond dispatches one single-diamond gift signal, so this count is also the number
        /// of gift signals sent.
        /// </summary>
        const int NUMBER_OF_DIAMONDS_TO_COLLECT = 20;
        /// <summary>
        /// Public, so a value set in the Inspector replaces this default; it is both the flight
        /// time and the wait before a diamond counts as landed.
        /// </summary>
        public float DURATION_OF_SINGLE_DIAMOND_COLLECT_ANIM = 0.45f;
        const float DELAY_4_PLAY_SOUND_SPAWN_PACK_GIFT = 0.05f;
        const float DELAY_4_PLAY_SOUND_OPEN_PACK_GIFT = 1.015f;
        const float DELAY_4_SHOWING_CONT_BUTTON = 2.8f;
        
        /// <summary>
        /// Each sequence is filled once by DoCompleteAnimation; the booster sequence must already
        /// hold its steps before the figure's sequence reaches the step that runs it.
        /// </summary>
        private readonly ISuperInvokeSequence mentoreAnimSequence = SuperInvoke.CreateSequence();
        private readonly ISuperInvokeSequence boosterAnimSequence = SuperInvoke.CreateSequence();
        private const float movementDuration = 0.65f;
        /// <summary>
        /// Captured in Start and reused by setInitialSettings and returnBastoneToInitialState to
        /// put the staff back.
        /// </summary>
        private Vector3 bastoneStartRotation;
        private Vector2 mentoreStartPosition;
        private Vector2 mentoreStartScale;
        private readonly Vector2 bastoneScaleBehind = new Vector2(0.91f, 0.93f);
        private readonly Vector2 bastoneScaleAhead = new Vector2(1.1f, 1.035f);
        private const float bastoneMaxInclinationLeft = 13.5f;
        private const float bastoneMaxInclinationRight = -11.5f;
        /// <summary>
        /// Counts swings while the sequence is being built, not while it plays; setInitialSettings
        /// resets it to 1, which mentoreShakeBastone relies on for its first-swing branches.
        /// </summary>
        private int loopsCounter = 1;
        private const int numberOfLoops = 2;

        //Override
        protected override void Start()
        {
            base.Start();

            gpac = GetComponent<GeneralPanelAnimatorController>();
            gpac.onEnterInScene += DoCompleteAnimation;
            gpac.onExitFromScene += HideSerpeUISupHighlight;

            giftPackManager.onGiftPackOpened += CollectDiamonds;

            // GameObject.Find returns only active objects, so either field is null if its object
            // is inactive when Start runs.
            collectDiamondsPH = GameObject.Find("DiamondImageInSerpe_NOCU");
            collectDiamondsBarPH = GameObject.Find("DIAMONDS_BAR_IN_SERPE_PH_NOCU");

            bastoneStartRotation = new Vector3(0, 0, mentore_bastone.transform.rotation.z);
            mentoreStartPosition = mentorePH.localPosition;
            mentoreStartScale = mentorePH.localScale;
            
            // Runs before any enter event fires, so the figure, booster and button start from a
            // known state.
            setInitialSettings();
        }

        private void setInitialSettings()
        {
            toggleeStateDDDSignal.Dispatch(GOToggleeName.SerpeUISupHighlight, ToggleState.Show);
            loopsCounter = 1;
            // The booster starts as a child of the staff so it follows the swings until
            // throwBooster moves it under bodyPH.
            boosterPH.SetParent(mentore_bastone.transform);
            boosterPH.localPosition = new Vector3(0f, 18.6f);
            // Zero scale keeps the booster invisible until bornBooster grows it to 0.25.
            boosterPH.localScale = Vector3.zero;
            // Alpha 0 hides these sprites until throwBooster fades them to 0.5.
            sfondoArancioneSprite.color = new Color32(178, 188, 249, 0);
            mtSprite.color = new Color32(204, 209, 248, 0);
            onda_urto.scale = Vector3.one;
            onda_urto.color = new Color32(64, 165, 255, 28);
            mentorePH.localPosition = mentoreStartPosition;
            mentorePH.localScale = mentoreStartScale;
            // Hidden until the scale-in step queued by enterButton plays.
            continueButton.localScale = Vector2.zero;
            mentore_bastone.transform.rotation = Quaternion.Euler(bastoneStartRotation);
        }
        

        private void HideSerpeUISupHighlight()
        {
            // The handler removes itself, so a later exit event does not dispatch the hide again.
            gpac.onExitFromScene -= HideSerpeUISupHighlight;
            // Pairs with the Show dispatched in setInitialSettings.
            toggleeStateDDDSignal.Dispatch(GOToggleeName.SerpeUISupHighlight, ToggleState.Hide);
        }

        private void DoCompleteAnimation()
        {
            // Unsubscribing first means the sequences are built and run only once.
            gpac.onEnterInScene -= DoCompleteAnimation;
            playSoundFxDDDSignal.Dispatch("PreUnlock");
            // The booster sequence is filled before the figure's sequence is built and run, since
            // the second swing starts it.
            makeBoosterAnimSequence();
            makeMentoreAnimSequence();
            mentoreAnimSequence.Run();
        }

        private void makeMentoreAnimSequence()
        {
            // Called at build time, so the eye look-up starts immediately rather than as a queued
            // step.
            mentoreEnterInScene();
            // Recurses once, queuing two swings in total.
            mentoreShakeBastone();
            returnBastoneToInitialState();
            mentoreAnimSequence.AddDelay(1f);
            moveMentoreToEndPosition();
            mentoreAnimSequence.AddDelay(0.5f);
            mentoreAnimSequence.AddMethod(() => giftPackManager.Spawn());
            mentoreAnimSequence.AddMethod(() => giftPackManager.Open());
            mentoreAnimSequence.AddMethod(() => { playSoundFxDDDSignal.Dispatch("PaccoRegaloSpawn"); },
                DELAY_4_PLAY_SOUND_SPAWN_PACK_GIFT);
            mentoreAnimSequence.AddMethod(() => { playSoundFxDDDSignal.Dispatch("PaccoRegaloOpening"); },
                DELAY_4_PLAY_SOUND_OPEN_PACK_GIFT);
            mentoreAnimSequence.AddDelay(DELAY_4_SHOWING_CONT_BUTTON);
            enterButton();
            mentoreAnimSequence.AddMethod(() =>
            { 
                // Sends the current level number minus one, e.g. level 5 reports 4.
                giftOnSerpeDeliveredDddSignal.Dispatch(trippyLevelProgressModel.CtpLevelNumber-1);
            });
        }
    
        private void makeBoosterAnimSequence()
        {
            throwBooster();
            boosterAnimSequence.AddDelay(0.45f);
            explodeBooster();
        }

        #region MentoreAnimSequence
        
        private void mentoreEnterInScene()
        {
            GetComponentInChildren<EyeAnimatorCTRL>().StartLookUP();
        }
        
        private void mentoreShakeBastone()
        {
            mentoreAnimSequence.AddMethod(() =>
            {
                mentore_braccioSx.transform.DOLocalRotate(new Vector3(0,0,-65), movementDuration).SetEase(Ease.InOutCubic);
            });
            mentoreAnimSequence.AddMethod(() =>
            {
                mentore_bastone.transform.DOLocalRotate(new Vector3(0,0,bastoneMaxInclinationLeft), movementDuration).SetEase(Ease.InOutCubic);
            });

            // On the first swing (loopsCounter 1) the sparkle starts instead of the squash, and
            // the wait is 0.65 / 2 × 1.1 = 0.3575 s; on the second, the staff shrinks and regrows,
            // then waits 0.65 / 4 × 1.1 = 0.17875 s.
            if (loopsCounter != 1)
            {
                mentoreAnimSequence.AddMethod(() =>
                {
                    mentore_bastone.DOScale(bastoneScaleBehind, movementDuration/2).SetEase(Ease.InSine);
                });
                mentoreAnimSequence.AddMethod(() =>
                {
                    mentore_bastone.DOScale(Vector3.one, movementDuration/2).SetEase(Ease.InSine);
                }, movementDuration/2);
                mentoreAnimSequence.AddDelay((movementDuration/4) * 1.1f);
            }
            else
            {
                mentoreAnimSequence.AddMethod(() =>
                {
                    onda_urto_sparkle.Play();
                });
                mentoreAnimSequence.AddDelay((movementDuration/2) * 1.1f);
            }
            
            // The second swing launches the booster and uses quarter and half durations, so the
            // forward stroke is quicker than the first swing's full 0.65 s.
            if (loopsCounter == 2)
            {
                mentoreAnimSequence.AddMethod(() =>
                {
                    // The booster sequence starts here with a 0.15 argument and plays alongside
                    // the rest of the figure's sequence, not as part of it.
                    boosterAnimSequence.Run(0.15f);
                });
                mentoreAnimSequence.AddMethod(() =>
                {
                    mentore_braccioSx.transform.DOLocalRotate(new Vector3(0,0,-105), movementDuration/4).SetEase(Ease.InSine);
                });
                mentoreAnimSequence.AddMethod(() =>
                {
                    mentore_bastone.transform.DOLocalRotate(new Vector3(0,0,bastoneMaxInclinationRight), movementDuration/2).SetEase(Ease.InOutCubic);
                });
                mentoreAnimSequence.AddMethod(() =>
                {
                    mentore_bastone.DOScale(bastoneScaleAhead, movementDuration/4).SetEase(Ease.InSine);
                });
                mentoreAnimSequence.AddMethod(() =>
                {
                    mentore_bastone.DOScale(Vector3.one, movementDuration/4).SetEase(Ease.InSine);
                }, movementDuration/2);
                // Waits 0.65 / 8 × 1.1 ≈ 0.089 s.
                mentoreAnimSequence.AddDelay((movementDuration/8) * 1.1f);
            }
            else
            {
                mentoreAnimSequence.AddMethod(() =>
                {
                    mentore_braccioSx.transform.DOLocalRotate(new Vector3(0,0,-105), movementDuration).SetEase(Ease.InSine);
                });
                mentoreAnimSequence.AddMethod(() =>
                {
                    mentore_bastone.transform.DOLocalRotate(new Vector3(0,0,bastoneMaxInclinationRight), movementDuration).SetEase(Ease.InOutCubic);
                });
                mentoreAnimSequence.AddMethod(() =>
                {
                    mentore_bastone.DOScale(bastoneScaleAhead, movementDuration/2).SetEase(Ease.InSine);
                });
                mentoreAnimSequence.AddMethod(() =>
                {
                    mentore_bastone.DOScale(Vector3.one, movementDuration/2).SetEase(Ease.InSine);
                }, movementDuration/2);
                mentoreAnimSequence.AddDelay((movementDuration/4) * 1.1f);
            }
            
            // Only the first swing queues the booster's growth, so it appears on the staff before
            // the second swing throws it.
            if (loopsCounter == 1)
            {
                bornBooster();
            }
            
            // Increments after the first swing to 2, which still passes the limit of 2, so the
            // method recurses once; after the second swing it is 3 and the recursion stops.
            loopsCounter++;
            
            if (loopsCounter <= numberOfLoops)
            {
                mentoreShakeBastone();
            }
        }

        private void moveMentoreToEndPosition()
        {
            // The end point is the start offset by (3, 9); tweens here last 0.65 + 0.15 = 0.8 s.
            Vector2 mentoreEndPosition = mentoreStartPosition + new Vector2(3f, 9f);
            Vector2 mentoreEndScale = new Vector2(0.7f, 0.7f);
            mentoreAnimSequence.AddMethod(() =>
            {
                mentorePH.DOLocalMove(mentoreEndPosition, movementDuration+0.15f);
            });
            mentoreAnimSequence.AddMethod(() =>
            {
                mentorePH.DOScale(mentoreEndScale, movementDuration+0.15f);
            });
            // Read when the sequence is built, so the staff is moved back to the x it had at that
            // moment.
            float bastoneXposition = mentore_bastone.transform.localPosition.x;
            mentoreAnimSequence.AddMethod(() =>
            {
                mentore_bastone.transform.DOLocalMoveX(bastoneXposition, movementDuration+0.15f);
            });
        }

        private void bornBooster()
        {
            mentoreAnimSequence.AddMethod(() =>
            {
                // OutBounce makes the booster overshoot slightly while growing from zero to 0.25
                // over 0.7 s.
                boosterPH.DOScale(new Vector3(0.25f,0.25f), movementDuration+0.05f).SetEase(Ease.OutBounce);
            });
            
        }

        private void returnBastoneToInitialState()
        {
            mentoreAnimSequence.AddMethod(() =>
            {
                mentore_braccioSx.transform.DOLocalRotate(Vector3.zero, movementDuration/2).SetEase(Ease.InOutCubic);
            });
            mentoreAnimSequence.AddMethod(() =>
            {
                mentore_bastone.transform.DOLocalRotate(bastoneStartRotation, movementDuration/2).SetEase(Ease.InOutCubic);
            });
            mentoreAnimSequence.AddMethod(() =>
            {
                // Undoes the scale changes from the swings in 0.325 s.
                mentore_bastone.DOScale(Vector2.one, movementDuration/2).SetEase(Ease.InSine);
            });
        }

        
        #endregion

        #region BoosterAnimSequence
        private void throwBooster()
        {
            // Local to bodyPH, because the first queued step reparents the booster there.
            Vector3 endPosition = new Vector2(0,24);
            boosterAnimSequence.AddMethod(() =>
            {
                // Detaching from the staff stops later staff rotations from carrying the booster.
                boosterPH.SetParent(bodyPH);
            });
            boosterAnimSequence.AddMethod(() =>
            {
                boosterPH.transform.DOLocalMove(endPosition, 1.15f).SetEase(Ease.OutQuint);
            });
            
            boosterAnimSequence.AddMethod(() =>
            {
                mtSprite.DOFade(0.5f, 0.5f);
            });
            boosterAnimSequence.AddMethod(() =>
            {
                onda_urto.DOFade(0.5f, 0.5f);
            });
            boosterAnimSequence.AddMethod(() =>
            {
                sfondoArancioneSprite.DOFade(0.5f, 0.5f);
            });
            boosterAnimSequence.AddMethod(() =>
            {
                // −3030° is about 8.4 turns in 3 s; FastBeyond360 lets the tween spin through full
                // turns rather than take the shortest angle.
                mtPH.transform.DOLocalRotate(new Vector3(0,0,-3030), 3f, RotateMode.FastBeyond360).
                    SetEase(Ease.OutQuint);
            });
        }

        private void explodeBooster()
        {
            boosterAnimSequence.AddMethod(() =>
            {
                // Grows the booster from 0.25 to 0.9 as the burst.
                boosterPH.DOScale(new Vector2(0.9f,0.9f), 0.2f);
            });
            boosterAnimSequence.AddMethod(() =>
            {
                coriandoli.Play();
                playSoundFxDDDSignal.Dispatch("ItemUnlocked");
            });
            // Waits 0.1 s before the shockwave doubles in size and then fades out.
            boosterAnimSequence.AddMethod(() =>
            {
                onda_urto.DOScale(new Vector2(2,2), 0.15f);
            }, 0.1f);
            boosterAnimSequence.AddMethod(() =>
            {
                onda_urto.DOFade(0, 0.1f);
            });
            boosterAnimSequence.AddMethod(() =>
            {
                // The sprite is tinted white while its alpha is raised to 1, giving a flash.
                sfondoArancioneSprite.DOColor(Color.white, 0.1f);
            });
            boosterAnimSequence.AddMethod(() =>
            {
                sfondoArancioneSprite.DOFade(1, 0.1f);
            });
            boosterAnimSequence.AddMethod(() =>
            {
                mtSprite.DOColor(Color.white, 0.1f);
            });
            boosterAnimSequence.AddMethod(() =>
            {
                mtSprite.DOFade(1, 0.1f);
            });
            // The sparkle started during the first swing stops here, 0.1 s later.
            boosterAnimSequence.AddMethod(() =>
            {
                onda_urto_sparkle.Stop();
            }, 0.1f);
        }
        
        #endregion

        /// GIFT SECTION

        public void CollectDiamonds()
        {
            // Throws rather than animate toward a missing target, since every diamond's path ends
            // at this object.
            if (collectDiamondsPH == null || !collectDiamondsPH.activeSelf)
                throw new System.Exception("Could not find Diamond Image in scene. It should exist and be active in scene!");

            // One extra slot holds the final destination after the track points.
            Vector3 [] pathsTrackForCollect = new Vector3[collectTrackPointsPHs.Length + 1];
            for (int i = 0; i < collectTrackPointsPHs.Length; i++)
            {
                pathsTrackForCollect[i] = collectTrackPointsPHs[i].position;
            }
            // The path ends at the counter image's world position, e.g. three track points give a
            // four-point path.
            pathsTrackForCollect[pathsTrackForCollect.Length - 1] = collectDiamondsPH.transform.position;

            ISuperInvokeSequence trackSequence = SuperInvoke.CreateSequence();
            
            // Twenty steps spaced 0.05 s apart, so the last diamond spawns at 0.95 s and lands at
            // about 1.4 s.
            for (int i = 0; i < NUMBER_OF_DIAMONDS_TO_COLLECT; i++)
            {
                trackSequence.AddMethod(() =>
                {
                    Transform tempDiamondGo = Instantiate(diamondImageGO).transform;
                    tempDiamondGo.SetParent(diamondsSpawnPoint);
                    tempDiamondGo.localScale = new Vector3(0.3f, 0.3f);
                    // Each diamond starts at the spawn point at 0.3 scale and grows to full size
                    // during its flight.
                    tempDiamondGo.localPosition = Vector2.zero;
                    tempDiamondGo.DOScale(new Vector3(1f, 1f), DURATION_OF_SINGLE_DIAMOND_COLLECT_ANIM);
                    tempDiamondGo.DOPath(pathsTrackForCollect, DURATION_OF_SINGLE_DIAMOND_COLLECT_ANIM, PathType.CatmullRom)
                        .SetEase(Ease.InOutQuad)
                        .OnComplete(() =>
                        {
                            // The diamond is destroyed 0.3 s after reaching the counter.
                            Destroy(tempDiamondGo.gameObject, 0.3f);
                        });
                    playSoundFxDDDSignal.Dispatch("DiamondGift");
                    // Fires after the flight duration, so the counter reacts when the diamond
                    // arrives.
                    SuperInvoke.Run(() =>
                    {   
                        // Completing any running tween before punching again stops overlapping
                        // punches from stacking on the counter's scale.
                        collectDiamondsBarPH.transform.DOComplete();
                        collectDiamondsBarPH.transform.DOPunchScale(new Vector3(0.1f, 0.1f), 0.25f, 10);
                        giftStitDDDSignal.Dispatch(D0_OneDiamondStit);
                    }, DURATION_OF_SINGLE_DIAMOND_COLLECT_ANIM);
                }, 0f);

                // No delay is added after the last diamond.
                if (i != NUMBER_OF_DIAMONDS_TO_COLLECT - 1)
                {
                    // Reuses the 0.05 s spawn-sound constant as the spacing between diamonds.
                    trackSequence.AddDelay(DELAY_4_PLAY_SOUND_SPAWN_PACK_GIFT);
                }
            }
            trackSequence.Run();
        }
        
        
        /// BUTTONS
        private void enterButton()
        {
            mentoreAnimSequence.AddMethod(() => 
            {
                // Scales the button from zero to 0.85 with a bounce, once the 2.8 s delay has
                // elapsed.
                continueButton.DOScale(new Vector3(0.85f,0.85f), 0.4f).SetEase(Ease.OutBounce);
            });
        }

        private void enterVignetta()
        {
        }

        public void ShowNextPanel()
        {
            // Passes this GameObject's name to the listener that shows the next panel.
            panelShowerAfterRPDDDSignal.Dispatch(name);
        }
    }

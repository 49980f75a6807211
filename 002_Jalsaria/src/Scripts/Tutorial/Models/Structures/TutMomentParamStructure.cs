/*
 * Describes one tutorial moment. Its parts are: an optional balloon with text, an optional hand
 * animation between two gameplay elements, touch blocking, the set of elements left interactive,
 * the condition that starts the moment, an optional extra operation signal, element highlights, an
 * arrow highlight and a fake-animation flag. Each optional feature pairs a stored value with a
 * flag that its setter raises. Callers check the matching Is or Are method before reading a value,
 * because unset values stay null or default. The start trigger setters overwrite one another.
 */
using System;
using System.Collections.Generic;
using strange.extensions.signal.impl;
using UnityEngine;
using Random = UnityEngine.Random;


namespace Scripts.Tutorial.Models.Structures
{
    public class TutMomentParamStructure
    {
        //indica il tipo di vignetta
        private IDVignetta tipoVignetta;

        //indica il testo della vignetta
        private string testoVignetta;

        //indica se si richiede la mano tutorial
        private bool isManoRequested;

        //indica la partenza della mano nel caso fosse richiesta
        private GameplayElement partenzaMano;

        //indica la destinazione della mano nel caso fosse richiesta
        private GameplayElement destinazioneMano;

        //indica se si richiede di limitare l'interazione
        private bool disableTouchRequested;

        //indica se ci sono limitazioni all'interazione per questo momento di tutorial
        private bool thereAreLimitations;

        //rappresenta la lista di elementi attivi in questo momento di tutorial
        private HashSet<GameplayElement> activeElements;

        //indica il trigger nel quale far partire il momento di tutorial
        private TutorialTriggerID startTrigger;

        //indica la mossa a partire dalla quale far partire questo momento di tutorial se start trigger è MOVES
        private int startTurn;

        //indica il tempo allo scadere del quale far partire questo momento di tutorial se il trgger è BY_TIME
        private float startTime;

        /// <summary>
        /// Signal to wait for when the trigger is SPECIFICTRIGGER; it is handed out only through
        /// GetSpecificTriggerSignal.
        /// </summary>
        private Signal specificTrigger;

        /// <summary>
        /// Extra operation signal; areSpecificOperationRequested tells whether one was set.
        /// </summary>
        private Signal specificOperationSignal;

        private bool areSpecificOperationRequested;

        private bool isHighlightRequested;

        private GameplayElement[] highlightElements;

        private bool isHighlightWithArrowRequested;

        private Direction arrowDirection;

        private HighlitableElement elementToHighWithArrow;

        private bool tutorialFakeAnimationRequested;

        /// <summary>
        /// The start trigger, turn and time stay at their type defaults until a trigger setter
        /// runs.
        /// </summary>
        public TutMomentParamStructure()
        {
            tipoVignetta = IDVignetta.NONE;
            isManoRequested = false;
            disableTouchRequested = false;
            thereAreLimitations = false;
            areSpecificOperationRequested = false;
            isHighlightRequested = false;
            isHighlightWithArrowRequested = false;
            tutorialFakeAnimationRequested = false;
        }

        public bool IsVignettaRequested()
        {
            return tipoVignetta != IDVignetta.NONE;
        }

        public IDVignetta GetTipoVignetta()
        {
            return tipoVignetta;
        }

        /// <summary>
        /// Setting any type other than NONE makes IsVignettaRequested true; passing NONE switches
        /// the balloon off again.
        /// </summary>
        public void SetVignetta(IDVignetta tipoVignetta, string testoVignetta)
        {
            this.tipoVignetta = tipoVignetta;
            this.testoVignetta = testoVignetta;
        }

        public string GetTestoVignetta()
        {
            return testoVignetta;
        }

        public bool IsManoRequested()
        {
            return isManoRequested;
        }

        public void SetMano(GameplayElement partenza, GameplayElement destinazione)
        {
            isManoRequested = true;
            partenzaMano = partenza;
            destinazioneMano = destinazione;
        }

        /// <summary>
        /// Also limits interaction to the two hand endpoints; if both are the same element, the set
        /// holds just one.
        /// </summary>
        public void SetManoAndSameLimitations(GameplayElement partenza, GameplayElement destinazione)
        {
            isManoRequested = true;
            partenzaMano = partenza;
            destinazioneMano = destinazione;
            SetLimitazioni(partenza, destinazione);
        }

        public GameplayElement GetPartenzaMano()
        {
            return partenzaMano;
        }

        public GameplayElement GetDestinazioneMano()
        {
            return destinazioneMano;
        }

        /// <summary>
        /// Flags raised in this class are never lowered by it.
        /// </summary>
        public void DisableTouchForThisTutorialMoment()
        {
            disableTouchRequested = true;
        }

        public bool IsDisableTouchRequested()
        {
            return disableTouchRequested;
        }

        public bool ThereAreLimitazions()
        {
            return thereAreLimitations;
        }

        /// <summary>
        /// Replaces any earlier set and collapses duplicate arguments. Calling it with no arguments
        /// still raises the flag, with an empty set.
        /// </summary>
        public void SetLimitazioni(params GameplayElement[] activeElement)
        {
            thereAreLimitations = true;
            activeElements = new HashSet<GameplayElement>(activeElement);
        }

        /// <summary>
        /// Null until SetLimitazioni or SetManoAndSameLimitations has run.
        /// </summary>
        public HashSet<GameplayElement> GetLimitations()
        {
            return activeElements;
        }

        public void SetStartTrigger(TutorialTriggerID triggerType)
        {
            // MOVES is refused because it needs a turn number. Every other value, including
            // SPECIFICTRIGGER and BY_TIME, is accepted without its extra data.
            if (triggerType != TutorialTriggerID.MOVES)
            {
                startTrigger = triggerType;
            }
            else
            {
                throw new Exception("Se vuoi settare il trigger delle mosse utilizza l'altro metodo SetStartTriggerByTurn");
            }
        }

        public void SetSpecificTrigger(Signal signalToListen)
        {
            startTrigger = TutorialTriggerID.SPECIFICTRIGGER;
            specificTrigger = signalToListen;
        }

        public void SetStartTriggerByTurn(int startTurn)
        {
            startTrigger = TutorialTriggerID.MOVES;
            this.startTurn = startTurn;
        }

        public void SetStartTriggerByTime(float time)
        {
            startTrigger = TutorialTriggerID.BY_TIME;
            startTime = time;
        }

        public TutorialTriggerID GetStartTrigger()
        {
            return startTrigger;
        }

        public int GetStartTriggerTurn()
        {
            return startTurn;
        }

        public float GetStartTriggerTime()
        {
            return startTime;
        }
        /// <summary>
        /// Throws unless the last trigger setter chose SPECIFICTRIGGER. If that choice came through
        /// SetStartTrigger, the result is whatever signal was stored before, possibly null.
        /// </summary>
        public Signal GetSpecificTriggerSignal()
        {
            if(startTrigger != TutorialTriggerID.SPECIFICTRIGGER)
            {
                throw new Exception("Non hai settato nessun trigger specifico per questo momento di tutorial");
            }
            return specificTrigger;
        }

        public bool AreSpecificOperationRequested()
        {
            return areSpecificOperationRequested;
        }

        public void SetSpecificCommandOperation(Signal signalToDispatch)
        {
            specificOperationSignal = signalToDispatch;
            areSpecificOperationRequested = true;
        }

        public Signal GetSpecificCommandOperation()
        {
            return specificOperationSignal;
        }

        public bool IsHighlightRequested()
        {
            return isHighlightRequested;
        }

        public void SetHighlightElements(params GameplayElement[] elem)
        {
            isHighlightRequested = true;
            // Keeps the array reference, so later changes to an array passed in directly show up
            // here.
            highlightElements = elem;
        }

        public GameplayElement[] GetElementsToHighlight()
        {
            return highlightElements;
        }
        public bool IsHighlightWithArrowRequested()
        {
            return isHighlightWithArrowRequested; 
        }
        public void SetHighlightWithArrow(HighlitableElement elementToHighlight, Direction arrowDirection)
        {
            isHighlightWithArrowRequested = true;
            elementToHighWithArrow = elementToHighlight;
            this.arrowDirection = arrowDirection;
        }
        /// <summary>
        /// Computed from the current scene on every call, so the target must be present; it throws
        /// for elements that HighlitableElementsUtil cannot place.
        /// </summary>
        public Vector3 GetArrowPosition()
        {
            return HighlitableElementsUtil.GetArrowPositionForHighlight(elementToHighWithArrow);
        }
        public Direction GetArrowDirection()
        {
            return arrowDirection;
        }
        public void ActivateTutorialFakeAnimation()
        {
            tutorialFakeAnimationRequested = true;
        }

        public bool IsTutorialFakeAnimationRequested()
        {
            return tutorialFakeAnimationRequested;
        }

    }
}

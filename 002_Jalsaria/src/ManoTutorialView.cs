/*
 * Plays a looping hand animation between two world points: snap to the start, fade in, slide to
 * the destination, fade out, pause and repeat. SetMovimento replaces any running loop with a new
 * one, and HideManoTutorial kills the loop and deactivates the object. Init must run first,
 * because it caches the sprite that the fades use.
 */
using DG.Tweening;
using strange.extensions.mediation.impl;
using UnityEngine;

public class ManoTutorialView : View{
	
    private const float FADE_TIME = 0.3f;
    private  const float MOVE_TIME = 1.2f;
    private const float INTERVAL_TIME = 0.5f;

    private bool onMovement;
    private Vector3 startPosition;
    private Vector3 destinationPosition;
    private tk2dSprite spriteMano;
    private Sequence dotweenSequence;
    public void Init()
    {
        onMovement = false;
        gameObject.SetActive(false);
        spriteMano = GetComponent<tk2dSprite>();
    }

    public void SetMovimento(Vector3 partenza, Vector3 destinazione)
    {
        if (onMovement)
        {
            dotweenSequence.Kill();
        }
        startPosition = partenza;
        destinationPosition = destinazione;

        this.gameObject.SetActive(true);
        onMovement = true;
        Move();
    }
    public void HideManoTutorial()
    {
        dotweenSequence.Kill();
        this.gameObject.SetActive(false);
        onMovement = false;
    }

    private void Move()
    {
        if(onMovement)
        {
            transform.position = startPosition;
            // One cycle lasts 0.3 + 1.2 + 0.3 + 0.5 = 2.3 seconds, after which OnComplete calls
            // Move again.
            dotweenSequence = DOTween.Sequence();
            dotweenSequence.Append(spriteMano.DOFade(1, FADE_TIME))
                .Append(transform.DOMove(destinationPosition, MOVE_TIME))
                .Append(spriteMano.DOFade(0, FADE_TIME))
                .AppendInterval(INTERVAL_TIME)
                .OnComplete(Move);
        }
    }

}

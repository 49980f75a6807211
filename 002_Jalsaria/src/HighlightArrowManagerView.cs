/*
 * Shows one arrow sprite, the first child of this object, at a given point and rotation, and makes
 * it pulse along its direction until it is hidden. The pulse is a DOTween sequence that moves this
 * object's own transform, which carries the child with it. The sequence restarts itself on
 * completion for as long as onShowing is true. Hiding kills the loop, fades the sprite out and
 * deactivates the child.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using DG.Tweening;

public class HighlightArrowManagerView : View{
    private const int ARROW_FICO_ORDER = 0;
    private const float PULSE_OFFSET = 2f;
    public float ArrowMovDuration = 0.5f;
    public float ArrowBackMovDur = 0.2f;
    /// <summary>
    /// Pulse displacement on each axis: PULSE_OFFSET times the direction's sign on that axis, set
    /// by SetArrowPosition.
    /// </summary>
    private float x_Offset;
    private float y_Offset;
    private float angle;
    private Transform arrow;
    private tk2dSprite arrowSprite;
    private bool onShowing;
    /// <summary>
    /// Current pulse loop; it is killed before every show or hide so that only one loop runs.
    /// </summary>
    private Sequence animSequence;
    protected override void Awake()
    {
        // Expects at least one child that carries a tk2dSprite; that child stays inactive until
        // the first show.
        arrow = transform.GetChild(0).transform;
        arrowSprite = arrow.GetComponent<tk2dSprite>();
        arrow.gameObject.SetActive(false);
        onShowing = false;
    }

    public void Init()
    {
    }

    public void ShowHighlightArrow(Vector3 position, Direction direction)
    {
        animSequence.Kill();
        SetArrowPosition(position, direction);
        arrow.gameObject.SetActive(true);
        onShowing = true;
        StartPulseAnimation();
    }

    public void HideHighlightArrow()
    {
        animSequence.Kill();
        // The child is deactivated only after the 0.1 second fade completes.
        arrowSprite.DOFade(0, 0.1f).OnComplete(()=> arrow.gameObject.SetActive(false));
        onShowing = false;
    }

    private void StartPulseAnimation()
    {
        arrowSprite.DOFade(1, 0.2f);
        Move();
    }

    private void Move()
    {
        // The origin is re-read at the start of each cycle. With offset (2, 2) and origin (10,
        // 10), the loop goes to (12, 12), then (8, 8), then back to (10, 10): 0.9 seconds with the
        // default durations. The first two targets get z = 0.
        Vector3 showSpritePosition = transform.position; ;

        if (onShowing)
        {
            animSequence = DOTween.Sequence();
            animSequence.Append(transform.DOMove(new Vector3(showSpritePosition.x + x_Offset, showSpritePosition.y + y_Offset), ArrowBackMovDur))
                .Append(transform.DOMove(new Vector3(showSpritePosition.x - x_Offset, showSpritePosition.y - y_Offset), ArrowMovDuration))
                .Append(transform.DOMove(showSpritePosition, ArrowBackMovDur))
                .OnComplete(Move);
        }
    }

    private void SetArrowPosition(Vector3 position, Direction direction)
    {
        int coefficenteX=0;
        int coefficenteY = 0;
        // The angle grows by 45 degrees counterclockwise from UP. A direction with no case leaves
        // both offsets at zero and keeps the angle from the previous call.
        switch (direction)
        {
            case Direction.UP:
                coefficenteX = 0;
                coefficenteY = 1;
                angle = 0;
                break;
            case Direction.UPRIGHT:
                coefficenteX = 1;
                coefficenteY = 1;
                angle = 315;
                break;
            case Direction.RIGHT:
                coefficenteX = 1;
                coefficenteY = 0;
                angle = 270;
                break;
            case Direction.DOWNRIGHT:
                coefficenteX = 1;
                coefficenteY = -1;
                angle = 225;
                break;
            case Direction.DOWN:
                coefficenteX = 0;
                coefficenteY = -1;
                angle = 180;
                break;
            case Direction.DOWNLEFT:
                coefficenteX = -1;
                coefficenteY = -1;
                angle = 135;
                break;
            case Direction.LEFT:
                coefficenteX = -1;
                coefficenteY = 0;
                angle = 90;
                break;
            case Direction.UPLEFT:
                coefficenteX = -1;
                coefficenteY = 1;
                angle = 45;
                break;
        }

        x_Offset = PULSE_OFFSET * coefficenteX;
        y_Offset = PULSE_OFFSET * coefficenteY;
        arrow.position = position;
        // Reset before Rotate so the angle is absolute instead of being added to the previous
        // rotation.
        arrow.rotation = Quaternion.identity;
        arrow.Rotate(0, 0, angle);

    }
}

using UnityEngine;
using DG.Tweening;

/// <summary>
/// Moves this object with a DOTween tween toward the end position; the start position is not used,
/// so the move begins wherever the object currently is.
/// </summary>
public class LerpMover : MonoBehaviour {

  //START LERP
  internal void StartLerping(Vector2 startPosition, Vector2 endPosition) {

    _endPosition = endPosition;
    // move the object, over time, to _endPosition
    
    this.transform.DOMove(_endPosition, timeTakenDuringLerp);
  }

  private Vector2 _endPosition;

  /// <summary>
  /// Tween duration in seconds.
  /// </summary>
  public float timeTakenDuringLerp = 0.1f;


}

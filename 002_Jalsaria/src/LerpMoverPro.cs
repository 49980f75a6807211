/*
 * Moves its GameObject from one 2D point to another over lerpTime, shaped by one of seven easing
 * curves. Each Start method stores a formula number and calls commonOperations, which records the
 * start time and both points and raises isLerping; FixedUpdate then turns elapsed time into a 0 to
 * 1 fraction, eases it with executeFormula and places the transform by Vector3.Lerp until the
 * eased value reaches 1. Calling a Start method mid-move restarts from the new points.
 */
using UnityEngine;

public class LerpMoverPro : MonoBehaviour {


  public float lerpTime;

  [Range(0, 1)]
  private float currentLerpTime;

  private bool isLerping;
  private Vector2 internalStartPosition;
  private Vector2 internalEndPosition;
  private float timeStartedLerping;
  private float timeSinceStarted;
  /// <summary>
  /// Values 1 to 7 pick the curves in the order of the Start methods below; executeFormula treats
  /// any other value as linear.
  /// </summary>
  private int currentFormulaSelected;

  internal void commonOperations(
    Vector2 startPosition,
    Vector2 endPosition) {
    timeStartedLerping = Time.time;

    internalStartPosition = startPosition;
    internalEndPosition = endPosition;

    isLerping = true;
  }

  internal void StartSmootherStep(Vector2 startPosition,
    Vector2 endPosition) {
    currentFormulaSelected = 1;
    commonOperations(startPosition, endPosition);
  }

  internal void StartSmoothStep(Vector2 startPosition,
    Vector2 endPosition) {
    currentFormulaSelected = 2;

    commonOperations(startPosition, endPosition);
  }

  internal void StartQuadratic(Vector2 startPosition,
    Vector2 endPosition) {
    currentFormulaSelected = 3;

    commonOperations(startPosition, endPosition);
  }

  internal void StartCubic(Vector2 startPosition,
    Vector2 endPosition) {
    currentFormulaSelected = 4;

    commonOperations(startPosition, endPosition);
  }

  internal void StartCoserping(Vector2 startPosition,
    Vector2 endPosition) {
    currentFormulaSelected = 5;

    commonOperations(startPosition, endPosition);
  }

  internal void StartSinerping(Vector2 startPosition,
    Vector2 endPosition) {
    currentFormulaSelected = 6;

    commonOperations(startPosition, endPosition);
  }

  internal void StartLerping(Vector2 startPosition,
    Vector2 endPosition) {
    currentFormulaSelected = 7;

    commonOperations(startPosition, endPosition);
  }

  internal void StartRandomLerping(Vector2 startPosition,
    Vector2 endPosition) {
    // Random.Range with int bounds excludes the upper one, so this picks one of 1 to 7.
    currentFormulaSelected = UnityEngine.Random.Range(1, 8);

    commonOperations(startPosition, endPosition);
  }


  /// <summary>
  /// At p = 0.5 the curves give 0.5 for 1, 2 and 7, 0.25 for 3 and 0.125 for 4; every curve gives 0
  /// when p is 0.
  /// </summary>
  internal float executeFormula( int currentFormulaSelected, float p){
    switch (currentFormulaSelected) {
      case 1:
        return p * p * p * (p * (6f * p - 15f) + 10f);
      case 2:
        return p * p * (3f - 2f * p);
      case 3:
        return p * p;
      case 4:
        return p * p * p;
      case 5:
        return 1f - Mathf.Cos(p * Mathf.PI * .5f);
      case 6:
        return Mathf.Sin(p * Mathf.PI * .5f);
      case 7:
        return p;
      default:
        return p;
    }
  }


  void FixedUpdate() {
    if (isLerping) {
      timeSinceStarted = Time.time - timeStartedLerping;
      float percentageComplete = Mathf.Clamp01(timeSinceStarted / lerpTime);

      percentageComplete = executeFormula(
        currentFormulaSelected,
        percentageComplete
      );

     

      // The Vector2 fields convert to Vector3 with z = 0, so the object's z position is set to 0.
      transform.position = Vector3.Lerp(
        internalStartPosition,
        internalEndPosition,
        percentageComplete
      );

      // lerping has finished
      if (percentageComplete >= 1.0f) {
        // stop lerping
        isLerping = false;
      }
    }
  }
}

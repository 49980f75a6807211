/*
 * Shared constants for collider setup: two corners of a square area from (-10, 10) to (10, -10), a
 * radius of 14, and six string names.
 */
using UnityEngine;

public class CollidersParameters {

	public const float NUME_UPLEFT_X = -10f;
	public const float NUME_UPLEFT_Y =  10f;
	
	public const float NUME_DOWNRIGHT_X = 10f;
	public const float NUME_DOWNRIGHT_Y = -10f;
	
	/// <summary>
	/// Built from the float constants above, so the Vector2 corners always match the separate X and
	/// Y values.
	/// </summary>
	public static readonly Vector2 NUME_UPLEFT = new Vector2 (NUME_UPLEFT_X, NUME_UPLEFT_Y);
	public static readonly Vector2 NUME_DOWNRIGHT = new Vector2 (NUME_DOWNRIGHT_X, NUME_DOWNRIGHT_Y);

	public const float MT_RADIUS = 14f;
	
	public const string COLLIDER_LAYER_MASK = "Box";
	public const string NO_COLLIDER_LAYERMASK = "Default";
	public const string MASK_NOT_TOUCHABLE = "NotTouchable";
	public const string MASK_TOUCHABLE = "Touchable";
	public const string ADDY_ELEM_TOUCHABLE = "AddyElemTouchable";
	public const string FLYING_OBJECT = "FlyingObject";
	
}

/*
 * Marker view; RequireComponent makes Unity add the general and kindly bijector views.
 */
using UnityEngine;

[RequireComponent(typeof(GeneralKindlyCharacterAnimatorBijectorView), typeof(GeneralCharacterAnimatorBijectorView))]
public class SpecificMoonieManKindlyAnimatorBijectorView : CommonBaseCharacterAnimatorBijectorView {

	public void init() {}
}

/*
 * Marker view; RequireComponent makes Unity add the general and evil bijector views.
 */
using UnityEngine;

[RequireComponent(typeof(GeneralEvilCharacterAnimatorBijectorView), typeof(GeneralCharacterAnimatorBijectorView))]
public class SpecificVampyManEvilAnimatorBijectorView : CommonBaseCharacterAnimatorBijectorView {

	public void init() {}
}

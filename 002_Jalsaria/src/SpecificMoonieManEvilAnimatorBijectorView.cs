/*
 * RequireComponent makes Unity keep GeneralEvilCharacterAnimatorBijectorView and
 * GeneralCharacterAnimatorBijectorView alongside; init is empty.
 */
using UnityEngine;

[RequireComponent(typeof(GeneralEvilCharacterAnimatorBijectorView), typeof(GeneralCharacterAnimatorBijectorView))]
public class SpecificMoonieManEvilAnimatorBijectorView : CommonBaseCharacterAnimatorBijectorView {

	public void init(){
		
	}
		

}

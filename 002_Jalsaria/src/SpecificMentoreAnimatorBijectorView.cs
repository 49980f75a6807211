/*
 * RequireComponent makes Unity keep GeneralKindlyCharacterAnimatorBijectorView and
 * GeneralCharacterAnimatorBijectorView alongside; init is empty.
 */
using UnityEngine;

[RequireComponent(typeof(GeneralKindlyCharacterAnimatorBijectorView), typeof(GeneralCharacterAnimatorBijectorView))]
public class SpecificMentoreAnimatorBijectorView : CommonBaseCharacterAnimatorBijectorView {

	public void init(){
		
	}

}

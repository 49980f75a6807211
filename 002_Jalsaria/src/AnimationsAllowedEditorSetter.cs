/*
 * Holds one public inspector flag per character animation, plus isBuono; this component reads none
 * of them itself.
 */
using UnityEngine;

public class AnimationsAllowedEditorSetter : MonoBehaviour {
	    public bool isBuono;
		public bool Attack;
		public bool TakeAttck;
		public bool Defeated;
		public bool Spavento;
		public bool Speak;
		public bool Esulto;
		public bool Sleep;
		public bool Felice;
		public bool Sbigottito;
		public bool EntryOnScene;
}

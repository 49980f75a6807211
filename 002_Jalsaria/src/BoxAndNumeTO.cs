/*
 * Pairs a box object with a nume object, both readable and replaceable through properties; the
 * parameterless constructor leaves both null.
 */
using UnityEngine;

public class BoxAndNumeTO  {

	private GameObject boxGO;
	private GameObject numeGO;

	public BoxAndNumeTO(GameObject boxGO, GameObject numeGO) {
		this.boxGO = boxGO;
		this.numeGO = numeGO;
	}

	public BoxAndNumeTO() {
		boxGO = null;
		numeGO = null;
	}

	public GameObject BoxGO {
		get {
			return boxGO;
		}
		set {
			boxGO = value;
		}
	}

	public GameObject NumeGO {
		get {
			return numeGO;
		}
		set {
			numeGO = value;
		}
	}
}

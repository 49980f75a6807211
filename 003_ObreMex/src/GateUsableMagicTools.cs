/*
 * Holds a fixed array of two magic tool IDs for gate use; IsGateUsable checks an ID against it
 * with ArrayExtension.ContainsItem.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public static class GateUsableMagicTools {
	
	
	private static readonly IDMagicTools[] gateUsableMt = 
		new IDMagicTools[] {IDMagicTools.PAINTBRUSH, IDMagicTools.DICE};
	
	public static bool IsGateUsable(IDMagicTools idMt) {
		return ArrayExtension.ContainsItem(gateUsableMt, idMt);
	}

	public static IDMagicTools[] GetMts() {
		return gateUsableMt;
	}
}

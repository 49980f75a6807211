/*
 * Names layer numbers as integer constants and builds 32-bit masks from lists of them, with only
 * those layers set or with all others set.
 */
namespace Cost {
	public static class Layers {
		public const int DEFAULT = 0;
		public const int TRANSPARENT_FX = 1;
		public const int IGNORE_RAYCAST = 2;
		public const int WATER = 4;
		public const int UI = 5;
		public const int BOX = 8;
		public const int TOUCHABLE = 9;
		public const int NOT_TOUCHABLE = 10;
		public const int ADDY_ELEM_TOUCHABLE = 11;
		public const int FLYING_OBJECT = 12;
		public const int GATE = 13;
		public const int FAST_BOXING = 14;
		
		
		public static int onlyIncluding(params int[] layers) {
			
			int returnLayersMask = 0;
			for (int iLayer = 0; iLayer < layers.Length; iLayer++) {
				
				// The 0x1f mask keeps shifts within 0..31; for example, layers (9, 12) give
				// 0x1200.
				returnLayersMask |= (1 << (layers[iLayer] & 0x1f));
				
			}
			
			return returnLayersMask;
		}
		
		public static int everythingBut(params int[] layers) {
			// Inverts every bit, so an empty call returns -1, which has all layers set.
			return ~onlyIncluding(layers) ;
		}
	}
}

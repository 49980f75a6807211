/*
 * Names scenes by string and gives the index of the next loaded scene, wrapping to 0.
 */
using UnityEngine;

namespace Cost {
	public static class Scenes{
		public const string SILENT_ENTRY_POINT = "SilentEntryPoint";
		public const string FACEBOOK_TESTING = "Facebook testing";
		public const string AWS_DYNAMO_DB_TEST_SCENE = "AWS_DynamoDB_test scene";
		public const int TOTAL_SCENES = 3;

		public static int nextSceneIndex(){
			// With TOTAL_SCENES at 3, index 2 yields 0 and index 0 yields 1.
			if (Application.loadedLevel + 1 == TOTAL_SCENES) {
				return 0;
			}
			
			return Application.loadedLevel  + 1;
		}
	}	
}

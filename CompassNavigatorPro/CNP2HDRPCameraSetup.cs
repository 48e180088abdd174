/*
 * Static holder for a shared HDRP flag, false by default, plus a camera setup entry point.
 */
using UnityEngine;

namespace CompassNavigatorPro {

	public static class CNP2HDRPCameraSetup {

		public static bool usesHDRP;

		public static void SetupHDRPCamera (Camera cam, bool renderShadows, Color backgroundColor) {
		}

	}

}

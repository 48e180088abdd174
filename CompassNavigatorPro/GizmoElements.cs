/*
 * Hands other code a gizmo's icon, distance text, title text and arrow pivot.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

namespace CompassNavigatorPro {
	// Gizmo instances get this component
	public class GizmoElements : MonoBehaviour {

		public Image iconImage;
		public TextMeshProUGUI distanceText;
		public TextMeshProUGUI titleText;
		public RectTransform arrowPivot;
	}

}

using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace CompassNavigatorPro {
	// POI instances get this component
	public class CompassPOIElements : MonoBehaviour {
	
		/// <summary>
		/// Public, so Unity serializes them and shows them in the Inspector.
		/// </summary>
		public Image iconImage;
		public TextMeshProUGUI distanceText;
	}
}

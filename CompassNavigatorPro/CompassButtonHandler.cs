/*
 * Calls actionHandler once per frame, at frame end, for as long as a pointer is held down on this
 * UI object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;

namespace CompassNavigatorPro {
	[AddComponentMenu("")] // Hide from Add Component menu
	public class CompassButtonHandler : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

		public void OnPointerDown(PointerEventData eventData) {
			// Ending any earlier loop first keeps a repeated press from running two loops at once.
			if (co != null)
				StopCoroutine (co);
			co = StartCoroutine(ExecuteHandler());
		}

		public void OnPointerUp(PointerEventData eventData) {
			if (co != null)
				StopCoroutine (co);
		}

		IEnumerator ExecuteHandler() {
			WaitForEndOfFrame waitForEndOfFrame = new WaitForEndOfFrame ();
			while (true) {
				actionHandler ();
				yield return waitForEndOfFrame;
			}
		}
		
		public UnityEngine.Events.UnityAction actionHandler;
		Coroutine co = null;

	}
}

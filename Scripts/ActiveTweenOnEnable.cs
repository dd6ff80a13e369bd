/*
 * Restarts this object's tween from its start whenever it is enabled.
 */
using UnityEngine;

public class ActiveTweenOnEnable : MonoBehaviour {
	private void OnEnable() {
		UITweener tween = GetComponent<UITweener>();
		if (tween != null) {
			tween.Play(true);
			tween.Reset();
		} 
	}
}

/*
 * Spins the two optional decoration objects in opposite directions by 30 degrees about Z each
 * frame and lets callers swap the centre sprite by name.
 */
using UnityEngine;

public class HeroTopSprite : MonoBehaviour {
	public GameObject zzLeft;
	public UISprite pictureSprite;
	public GameObject zzRight;
	
	private Transform leftTransform;
	private Transform rightTransform;
	// Use this for initialization
	void Start () {
		if(zzLeft != null) {
			leftTransform = zzLeft.transform;
		}
		if(zzRight != null) {
			rightTransform = zzRight.transform;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// The step is per frame, not per second, so the spin speed follows the frame rate.
		if(zzLeft != null && gameObject.activeSelf) {
			leftTransform.Rotate (new Vector3 (0, 0, -30));
		}
		if(zzRight != null && gameObject.activeSelf) {
			rightTransform.Rotate (new Vector3 (0, 0, 30));
		}
	}

	public void ChangePictureSprtie(string _spriteName) {
		if(pictureSprite != null) {
			pictureSprite.spriteName = _spriteName;
		}
	}
}

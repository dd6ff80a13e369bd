using UnityEngine;

public class UIRootAdjustment : MonoBehaviour
{
	int mTargetHeight;
	UIRoot mRoot;
	
	/// <summary>
	/// The shorter screen side is read once here, so later size changes are measured against the
	/// starting short side.
	/// </summary>
	void Awake ()
	{
		mRoot = gameObject.GetComponent<UIRoot> ();
		mTargetHeight = Mathf.Min (Screen.width, Screen.height);
	}
	
	void Update ()
	{
		// In portrait the height scales by height over width, e.g. 1080 x 1920 gives 1080 *
		// 1920/1080 = 1920.
		if (Screen.width > Screen.height) {
			mRoot.manualHeight = mTargetHeight;
		} else {
			mRoot.manualHeight = Mathf.RoundToInt (mTargetHeight * ((float)Screen.height / (float)Screen.width));
		}
	}
}

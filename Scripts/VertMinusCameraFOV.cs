using UnityEngine;
/// <summary>
/// Holds the design-time horizontal FOV fixed by recomputing every perspective camera's vertical
/// FOV when the screen size changes.
/// </summary>
public class VertMinusCameraFOV : MonoBehaviour {

	public float designTimeVericalFieldOfView = 45.0f;
	public int designTimeWidth = 854;
	public int designTimeHeight = 480;
	
	private float mHorizontalFOVInRads;
	private int mPrevWidth;
	private int mPrevHeight;
	
	// Use this for initialization
	void Start () {
	
		//Caculate the horizontal FOV according to the VerticalFOV and aspect
		float designTimeAspect = (float) designTimeWidth / designTimeHeight;
		float fovInRads = designTimeVericalFieldOfView * Mathf.Deg2Rad;
		// hFOV = 2*atan(tan(vFOV/2)*aspect); at 854x480 and 45 degrees this gives about 72.9
		// degrees.
		mHorizontalFOVInRads = 2 * Mathf.Atan(Mathf.Tan(fovInRads * 0.5f) * designTimeAspect);
		// Runs the resize check once right away; the previous size starts at 0x0, so the cameras
		// are set on the first frame.
		Update();
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Screen.width!=mPrevWidth || Screen.height!=mPrevHeight)
		{
			//Calculate vertical fov required to maintain horizontal fov
	        float newAspect = (float) Screen.width / Screen.height;
	        // Inverse of the start formula, dividing by the new aspect; a narrower screen gives a
	        // taller vertical FOV.
	        float newFovInRads = 2 * Mathf.Atan(Mathf.Tan(mHorizontalFOVInRads * 0.5f) / newAspect);
	        float newFovInDeg = newFovInRads * Mathf.Rad2Deg;
	
			//Fit things into this camera FOV
			Camera[] cameras = (Camera[])FindObjectsOfType(typeof(Camera));
			for (int i=0, imax=cameras.Length; i<imax; i++)
			{
	            // Orthographic cameras have no field of view to adjust.
	            if (!cameras[i].isOrthoGraphic)
	            {
	                cameras[i].fieldOfView = newFovInDeg;
	            }
			}		
			
			// Recorded only after applying, so the next change is picked up again.
			mPrevWidth = Screen.width;
			mPrevHeight = Screen.height;
		}
	}
}

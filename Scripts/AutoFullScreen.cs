/*
 * Stretches the attached object's local scale once at startup so it covers the screen. It converts
 * the screen size into UI units with UIRoot's pixel-size adjustment and adds a fixed padding, with
 * each axis optional.
 */
using UnityEngine;

public class AutoFullScreen : MonoBehaviour {

	GameObject go;

	private float paddingWidth = 10;
	private float paddingHeight = 10;
	public bool scaleWidth = true;
	public	bool scaleHeight =true;

	// Use this for initialization
	void Start () 
	{
		go = this.gameObject;
		
		UpdateOne();
	}
	
	void UpdateOne()
	{
		//按设备屏幕分辨率换算出的大小，加上留白后拉伸
		float scale = UIRoot.GetPixelSizeAdjustment(go);
		// An axis with scaling turned off keeps its current scale. Example: a screen 1280 pixels
		// wide at adjustment 0.5 gives 1280*0.5+10 = 650.
		float newWidth = scaleWidth?(Screen.width*scale + paddingWidth):go.transform.localScale.x;							
		float newHeight = scaleHeight?(Screen.height*scale + paddingHeight):go.transform.localScale.y;

		go.transform.localScale = new Vector3(newWidth, newHeight, go.transform.localScale.z);
	}
}

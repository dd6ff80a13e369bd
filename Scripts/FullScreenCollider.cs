/*
 * On start, ensures the object has a BoxCollider and sets the collider's width and height to the
 * screen size in UI units via UIRoot's pixel-size adjustment. It then removes this component, so
 * later screen changes are not tracked.
 */
using UnityEngine;

public class FullScreenCollider : MonoBehaviour
{
	void Start () {
		GameObject go = this.gameObject;

		BoxCollider c =  go.GetComponent<BoxCollider>();
		if(c == null)
		{
			c = go.AddComponent<BoxCollider>();
		}
		
		//获取设备屏幕分辨率大小实现碰撞边界大小伸展
		if(c != null) 	
		{
			float scale = UIRoot.GetPixelSizeAdjustment(go);
			float newWidth = Screen.width*scale;							
			float newHeight = Screen.height*scale;
			//碰撞定位
			Vector3 si = c.size;
			si.x = newWidth;
			si.y = newHeight;
			c.size = si;
		}

		Destroy(this);
	}
}

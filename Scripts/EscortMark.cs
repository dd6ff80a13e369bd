/*
 * Spins the child transforms zzLeft and zzRight in opposite directions about Z, 30 degrees each
 * frame, so the speed follows frame rate; Mark is fetched but not animated.
 */
using UnityEngine;

public class EscortMark : MonoBehaviour {

    public Transform zzLeft;
    public Transform zzRight;
	public UISprite mark;

	void Awake () {
	  zzLeft = this.gameObject.transform.FindChild("zzLeft");
	  zzRight = this.gameObject.transform.FindChild("zzRight");
	  mark = this.gameObject.transform.FindChild("Mark").GetComponent<UISprite>();
	}
	
	// Update is called once per frame
	void Update () {
	  if(zzLeft != null)
	  {
	     zzLeft.Rotate(0,0,-30);  
	  } 
	  if(zzRight != null)
	  {
	     zzRight.Rotate(0,0,30);  
	  } 
	}
}

/*
 * Base for content views under a tab; subclasses override the empty hooks, and Destroy notifies
 * receivers before destroying.
 */
using UnityEngine;

/// <summary>
/// 有滚动功能的tabBar里具体功能的显示界面的父类
/// </summary>
public class BaseTabContentView : MonoBehaviour {
    // Use this for initialization
    public virtual void InitView(string tabType){
		
	}
	//填充奖励
	public virtual void UpDateView(){
		
	}

    public virtual void Destroy()
    {
        gameObject.SendMessage("OnResourceDestroy",SendMessageOptions.DontRequireReceiver);
        NGUITools.Destroy(gameObject);
    }
}

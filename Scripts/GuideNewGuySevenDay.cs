/*
 * Points at the newbie activity button with a fixed prompt and finishes immediately. No click or
 * pause is handled.
 */
using UnityEngine;

public class GuideNewGuySevenDay : BaseGuideAction
{
	public GuideNewGuySevenDay()
	{
	}
	
	protected override void DoExcute()
    {
        GameObject go = Utility.GetGameObjectWithNameLink("MainUIObject", "TopRightAnchor/ActivityGroup/4_NewBieButton");
		string str = "有可完成的目标奖励";
        PointToGameObject.Instance.PointTo(go, null, null, null, str,0,0,false, false, GuideTipDirection.Auto,0f,3);
        Finish();
    }
}

/*
 * Points at the newbie button in the main UI's activity group with a fixed prompt, and finishes at
 * once without waiting for a click.
 */
using UnityEngine;

public class GuideNewGuy : BaseGuideAction
{
	public GuideNewGuy()
	{
	}
	
	protected override void DoExcute()
    {
        GameObject go = Utility.GetGameObjectWithNameLink("MainUIObject", "TopRightAnchor/ActivityGroup/4_NewBieButton");
		string str = "\u9886\u53D6\u5956\u52B1";
        PointToGameObject.Instance.PointTo(go, null, null, null, str,0,0,false, false, GuideTipDirection.Auto,0f,3);
        Finish();
    }
}

/*
 * Points at the head sprite and, once it is clicked, at the Packet tab, and finishes right after
 * the second pointer. NeedReExcute stays raised until the head is clicked. Neither pointer has a
 * pause handler.
 */
using UnityEngine;

public class GuideOpenPacket : BaseGuideAction
{
	public GuideOpenPacket()
	{
	}
	
	protected override void DoExcute()
    {
        NeedReExcute = true;
        GameObject go = Utility.GetGameObjectWithNameLink("MainUIObject", "TopLeftAnchor/PlayerInfoPane/HeadSprite");

        PointToGameObject.Instance.PointTo(go, onHeadClickFinish, null, null, string.Empty , 50, -50, true);
    }
	
	void onHeadClickFinish()
    {
        NeedReExcute = false;
        GameObject go = Utility.GetGameObjectWithNameLink("NewMainModulePrefab(Clone)",
            "TabViewContainer/TabBarGroup/TabBar/Packet(Clone)");

        PointToGameObject.Instance.PointTo(go, null, null, null, string.Empty);
        Finish();
    }
}

/*
 * Clears NeedReExcute, points at the remaining-pet label of the copy-scene HUD with a prompt, and
 * finishes immediately.
 */
using UnityEngine;
public class GuideNextCopyScene : BaseGuideAction
{
	public GuideNextCopyScene()
	{
	}

    protected override void DoExcute()
    {
        NeedReExcute = false;
        GameObject go = GameObject.Find("TopRightCopy/Remainder/RemainPetCountLbl");
        PointToGameObject.Instance.PointTo(go, null, null, null, I18nMessagesManager.gettext("点击这里通往下一关场景"),0,0,false);
        Finish();
    }
	
	void OnGuidePause()
    {
        Finish();
    }
}

using com.obrevel.xy.modules.player.data;

/// <summary>
/// Talent (cultivation) side of a grade up: when the talent function opens at the grade just
/// reached, the talent guide icon is shown.
/// </summary>
public class UITalentManger
{
    private static readonly UITalentManger instance = new UITalentManger();

    public static UITalentManger Instance
    {
        get { return instance; }
    }

    private UITalentManger()
    {
    }

    public void HandlePlayerGradeUpdate()
    {
        FunctionOpen open = DataCache.getDtoByCls<FunctionOpen>(FunctionPermissionConst.Fun_Talent_Id);
        if (open == null || open.grade != PlayerModel.Instance.GetPlayer().grade)
        {
            return;
        }
        if (FunctionPermissionConst.checkFunctionPermission(FunctionPermissionConst.Fun_Talent_Id))
        {
            GuideManager.Instance.ActiveGuideTalent();
        }
    }
}

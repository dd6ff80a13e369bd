/*
 * Lets the player cycle game speed through configured GameUIUp entries: each click moves to the
 * entry with the next id, falls back to entry 1 when the player's grade is too low, stores its
 * actualMulti in SystemSetting.TimeScale and updates the button sprite.
 */
using UnityEngine;

public class TimeScaleController : MonoBehaviour 
{
    public UISprite btnSprite;
	// Use this for initialization
	void Start () 
    {
        // Shown only when the speed-up permission is granted and the battle is not in watch mode.
        NGUITools.SetActiveSelf(gameObject, FunctionPermissionConst.gameUIUp() && !BattleManager.Instance.isWatchMode());
        SetLbl();
	}   

    private void SetLbl()
    {
        com.obrevel.xy.modules.game.data.GameUIUp gui = GetGameUIUpByActualMulti(SystemSetting.TimeScale);
        // The sprite name is built from the display multiplier, so a showMulti of 2 selects
        // "GameUIUpx2".
        btnSprite.spriteName = "GameUIUpx" + gui.showMulti;
    }

    private void OnClick()
    {
        com.obrevel.xy.modules.game.data.GameUIUp gui = GetGameUIUpByActualMulti(SystemSetting.TimeScale);
        // When id + 1 has no entry, GetGameUIUpByID returns entry 1, so clicks wrap from the last
        // speed back to the first.
        com.obrevel.xy.modules.game.data.GameUIUp nextGui = GetGameUIUpByID(gui.id + 1); 
        
        // A locked next speed shows a tip with its required grade and multiplier and resets to
        // entry 1 instead.
        if (PlayerModel.Instance.GetPlayer().grade < nextGui.grade)
        {
            TipManager.AddRedTip(AppUtils.toText("{}级开启{}倍加速", new object[] { nextGui.grade.ToString(), nextGui.showMulti.ToString() }));
            nextGui = GetGameUIUpByID(1);
        }
        SystemSetting.TimeScale = nextGui.actualMulti;
        SetLbl();
    }

    private com.obrevel.xy.modules.game.data.GameUIUp GetGameUIUpByID(int id)
    {
        com.obrevel.xy.modules.game.data.GameUIUp gui = DataCache.getDtoByCls<global::com.obrevel.xy.modules.game.data.GameUIUp>(id);
        if (gui != null)
            return gui;
        return DataCache.getDtoByCls<global::com.obrevel.xy.modules.game.data.GameUIUp>(1);
    }

    private com.obrevel.xy.modules.game.data.GameUIUp GetGameUIUpByGrade(float grade)
    {
        System.Collections.Generic.List<com.obrevel.xy.modules.game.data.GameUIUp> list = DataCache.getArrayByClsWithoutSort<com.obrevel.xy.modules.game.data.GameUIUp>();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].grade == grade)
                return list[i];
        }
        return list[0];
    }

    private com.obrevel.xy.modules.game.data.GameUIUp GetGameUIUpByActualMulti(float actualMulti)
    {
        System.Collections.Generic.List<com.obrevel.xy.modules.game.data.GameUIUp> list = DataCache.getArrayByClsWithoutSort<com.obrevel.xy.modules.game.data.GameUIUp>();
        for (int i = 0; i < list.Count; i++)
        {
            // Exact float match; if the stored TimeScale matches no entry, the first entry in the
            // list is used.
            if (list[i].actualMulti == actualMulti)
                return list[i];
        }
        return list[0];
    }
}

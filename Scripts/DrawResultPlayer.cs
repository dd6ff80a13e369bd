/*
 * Passes a draw result from the battle video to the battle manager singleton, then finishes
 * immediately.
 */
using com.obrevel.xy.modules.game.dto;
using UnityEngine;

public class DrawResultPlayer : BaseBattleInstPlayer
{
    public override void Excute(GameVideoAction inst)
    {
        DrawResult wsInfo = inst as DrawResult;
        BattleManager.Instance.SetDrawResult(wsInfo);
        Finish();
    }
}

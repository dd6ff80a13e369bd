/*
 * Shows an item-use action through the battle info output and applies the resulting states of all
 * targets. DelayFinish is then given half a second.
 */
using com.obrevel.xy.modules.game.dto;
using UnityEngine;

public class GameVideoApplyItemActionPlayer : BaseBattleInstPlayer
{
    public override void DoExcute(GameVideoAction inst)
    {
        GameVideoApplyItemAction action = inst as GameVideoApplyItemAction;
        BattleInfoOutput.Instance.ShowGameVideoApplyItemAction(action, _instController.GetBattleController());
        BattleStateHandler.HandleBattleState(null, action.allTargetState, null, 1, _instController.GetBattleController());
        DelayFinish(0.5f);
    }
}

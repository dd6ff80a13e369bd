/*
 * Shows a buff action through the battle info output and applies the resulting states of all
 * targets. DelayFinish is then given half a second.
 */
using com.obrevel.xy.modules.game.dto;

public class GameVideoBuffActionPlayer : BaseBattleInstPlayer
{
    public override void DoExcute(GameVideoAction inst)
    {
        var action = inst as GameVideoBuffAction;
        BattleInfoOutput.Instance.ShowGameVideoBuffAction(action, _instController.GetBattleController());
        BattleStateHandler.HandleBattleState(null, action.allTargetState, null, 1, _instController.GetBattleController());
        DelayFinish(0.5f);
    }
}

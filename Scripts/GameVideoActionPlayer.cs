/*
 * Shows a generic video action through the battle info output and applies all target states.
 * DelayFinish is then given half a second.
 */
using com.obrevel.xy.modules.game.dto;

public class GameVideoActionPlayer : BaseBattleInstPlayer
{
    public override void DoExcute(GameVideoAction inst)
    {
        var action = inst as GameVideoAction;
        BattleInfoOutput.Instance.ShowGameVideoAction(action, _instController.GetBattleController());
        BattleStateHandler.HandleBattleState(null, action.allTargetState, null, 1, _instController.GetBattleController());
        DelayFinish(0.5f);
    }
}

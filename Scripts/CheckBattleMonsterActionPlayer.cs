/*
 * Asks the battle controller to check the video's battle monster ids. A completed load gets a
 * three-second DelayFinish; otherwise the step finishes at once.
 */
using com.obrevel.xy.modules.game.dto;
using UnityEngine;

public class CheckBattleMonsterActionPlayer : BaseBattleInstPlayer
{
    public override void Excute(GameVideoAction inst)
    {
        CheckBattleMonsterAction checkBattleMonsterAction = inst as CheckBattleMonsterAction;
        bool isLoadComplete = _instController.GetBattleController().CheckBattleMonsterIds(checkBattleMonsterAction.battleIds);

        if (isLoadComplete == true)
            DelayFinish(3f);
        else
            Finish();
    }
}

/*
 * Plays nothing for a failed flee; DelayFinish gets half a second.
 */
using com.obrevel.xy.modules.game.dto;
using UnityEngine;

public class GameVideoFleeFailedActionPlayer : BaseBattleInstPlayer
{
    public override void DoExcute(GameVideoAction inst)
    {
        DelayFinish(0.5f);
    }
}

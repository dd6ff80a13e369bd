/*
 * Stores a draw action on the battle controller only when the instruction casts to one; it
 * finishes either way.
 */
using com.obrevel.xy.modules.game.dto;
using UnityEngine;

public class GameDrawPlayer : BaseBattleInstPlayer
{
    public override void Excute(GameVideoAction inst)
    {
        DrawAction drawAction = inst as DrawAction;
        if (drawAction != null)
        {
            _instController.GetBattleController().SetGameDrawAction(drawAction);
        }
        Finish();
    }
}

using System.Collections.Generic;
using com.obrevel.xy.modules.game.dto;

/// <summary>
/// Client-side action naming the soldiers that must stand on the field; CheckBattleMonsterActionPlayer
/// asks the battle controller whether all of them are loaded.
/// </summary>
public class CheckBattleMonsterAction : GameVideoAction
{
    public List<string> battleIds;
}

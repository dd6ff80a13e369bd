/*
 * Turns battle-video actions into debug log lines. Each public Show method picks a head (the
 * acting soldier and skill, or a fixed label) and passes it to Output. Output prefixes the
 * controller's current round and appends one segment per target state. Within each segment,
 * SoldierName supplies the name and Describe the details.
 */
using System.Text;
using com.obrevel.xy.modules.buff.dto;
using com.obrevel.xy.modules.game.dto;

/// <summary>
/// The battle log: one line per action played, naming who acted and what each target got (HP and
/// MP change, dodge, buff, death). Lines go to the debug log.
/// </summary>
public class BattleInfoOutput
{
    /// <summary>
    /// One shared instance, created once and returned by Instance.
    /// </summary>
    private static readonly BattleInfoOutput instance = new BattleInfoOutput();

    public static BattleInfoOutput Instance
    {
        get { return instance; }
    }

    public void ShowGameVideoAction(GameVideoAction action, BattleController bc)
    {
        string actor = string.Empty;
        // Only general actions carry a trigger and skill; other action types get an empty head.
        GameVideoGeneralAction general = action as GameVideoGeneralAction;
        if (general != null)
        {
            // With no monster found, the raw id is used; a null id adds nothing when concatenated.
            actor = SoldierName(general.trigger != null ? general.trigger.id : null, bc);
            if (general.skill != null)
                actor += " " + general.skill.name;
        }
        Output(bc, actor, action);
    }

    public void ShowGameVideoApplyItemAction(GameVideoApplyItemAction action, BattleController bc)
    {
        Output(bc, I18nMessagesManager.gettext("使用物品"), action);
    }

    public void ShowGameVideoBuffAction(GameVideoBuffAction action, BattleController bc)
    {
        Output(bc, "Buff", action);
    }

    private void Output(BattleController bc, string head, GameVideoAction action)
    {
        StringBuilder line = new StringBuilder();
        // Round 3 with head "Buff" gives "[3] Buff"; with no controller the round shows as 0.
        line.Append('[').Append(bc != null ? bc.battleRound : 0).Append("] ").Append(head);
        if (action.allTargetState != null)
        {
            foreach (GameVideoTargetState state in action.allTargetState)
            {
                // Each target adds a segment such as " | <name> absorb hp 15", followed by " dead"
                // when it died.
                line.Append(" | ").Append(SoldierName(state.id, bc)).Append(' ').Append(Describe(state));
                if (state.dead)
                    line.Append(" dead");
            }
        }
        GameDebuger.Log(line.ToString());
    }

    private static string SoldierName(string id, BattleController bc)
    {
        MonsterController mc = bc != null ? bc.GetMonsterFromSoldierID(id) : null;
        // Falls back to the soldier id when there is no controller or monster, or the monster has
        // no name.
        return mc != null && mc.monsterData.name != null ? mc.monsterData.name : id;
    }

    private static string Describe(GameVideoTargetState state)
    {
        // The state types are checked in order and the first match wins; any other subtype prints
        // only its class name.
        if (state is ActionState)
        {
            ActionState s = state as ActionState;
            return "hp " + s.hp + " mp " + s.mp + (s.cirt ? " crit" : string.Empty) + (s.block ? " block" : string.Empty);
        }
        if (state is AbsorbState)
            return "absorb hp " + (state as AbsorbState).hp;
        if (state is ReboundState)
            return "rebound hp " + (state as ReboundState).hp;
        if (state is SquelchState)
            return "squelch hp " + (state as SquelchState).hp;
        if (state is RoundBuffState)
            return "buff " + (state as RoundBuffState).buffId;
        return state.GetType().Name;
    }
}

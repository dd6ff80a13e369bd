using System.Collections.Generic;

/// <summary>
/// Commands raised during a battle (by the network handler, the instruction players and the
/// battle controller itself) and carried out in order by BattleController on its next frame.
/// </summary>
public class BattleCommand
{
    public enum Command
    {
        NONE,
        SHOW_BATTLE_PANEL,
        HIDE_BATTLE_PANEL,
        ESCAPE_SUCCESS,
        ESCAPE_FAILED,
        WATCH_EXIT,
        BATTLE_WIN,
        BATTLE_LOST,
    }

    private readonly Queue<Command> _commands = new Queue<Command>();

    public void AddCommand(Command command)
    {
        _commands.Enqueue(command);
    }

    public bool HasCommand()
    {
        return _commands.Count > 0;
    }

    /// <summary>
    /// The oldest command not yet carried out, or NONE when there is none.
    /// </summary>
    public Command NextCommand()
    {
        return _commands.Count > 0 ? _commands.Dequeue() : Command.NONE;
    }

    public void Clear()
    {
        _commands.Clear();
    }
}

using com.obrevel.xy.modules.game.dto;

/// <summary>
/// Plays one action of a round. BattleInstController calls Excute; a player either ends at once
/// (Finish), ends after a wait (DelayFinish), or keeps running and ends itself from CheckFinish,
/// which is asked on every frame until it does. Subclasses override Excute to take the action as
/// is, or DoExcute when the common start (the skill name banner cleared) should run first.
/// </summary>
public class BaseBattleInstPlayer
{
    protected BattleInstController _instController;

    /// <summary>
    /// Set while the action depends on something not ready yet; the controller plays the same
    /// action again once this player has finished with it still set.
    /// </summary>
    public bool NeedReExcute = false;

    private bool _finished = false;
    private float _delay = -1f;

    public void Init(BattleInstController instController)
    {
        _instController = instController;
    }

    public virtual void Excute(GameVideoAction inst)
    {
        DoExcute(inst);
    }

    /// <summary>By default an action has nothing to show and ends at once.</summary>
    public virtual void DoExcute(GameVideoAction inst)
    {
        Finish();
    }

    /// <summary>Ends the action after the given seconds (of battle time).</summary>
    public void DelayFinish(float seconds)
    {
        _delay = seconds;
    }

    public virtual void Finish()
    {
        if (_finished)
            return;
        _finished = true;
        _delay = -1f;
        _instController.OnPlayerFinish(this);
    }

    /// <summary>Asked every frame while the action runs with no wait set.</summary>
    public virtual void CheckFinish()
    {
    }

    /// <summary>Starts the hit reaction of the targets; players with an injure part override it.</summary>
    public virtual void PlayInjureAction()
    {
    }

    public void Update(float deltaTime)
    {
        if (_finished)
            return;
        if (_delay >= 0f)
        {
            _delay -= deltaTime;
            if (_delay <= 0f)
            {
                Finish();
            }
        }
        else
        {
            CheckFinish();
        }
    }
}

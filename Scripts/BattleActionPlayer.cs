using UnityEngine;

/// <summary>
/// Plays one animation of a monster during an action (the attack of the actor, the injure of a
/// target) and tells when it has run its length. Destroy stops it and leaves the monster idle.
/// </summary>
public class BattleActionPlayer
{
    private readonly MonsterController _monster;
    private readonly string _animation;
    private readonly float _length;
    private float _startTime = -1f;
    private bool _destroyed;

    public BattleActionPlayer(MonsterController monster, string animation, float length)
    {
        _monster = monster;
        _animation = animation;
        _length = length;
    }

    public void Play()
    {
        if (_destroyed)
            return;
        _startTime = Time.time;
        if (_monster != null)
        {
            Animation anim = _monster.GetComponentInChildren<Animation>();
            if (anim != null)
            {
                AppUtils.PlayAnimation(anim, _animation);
            }
        }
    }

    /// <summary>True once played for its full length; one never played is not complete.</summary>
    public bool IsComplete()
    {
        return _destroyed || (_startTime >= 0f && Time.time - _startTime >= _length);
    }

    public void Destroy()
    {
        _destroyed = true;
    }
}

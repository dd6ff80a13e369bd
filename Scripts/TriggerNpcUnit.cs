using UnityEngine;

/// <summary>
/// An npc that does something when the hero reaches it (a monster's battle, a collect, a gate, a
/// maze door). Trigger walks the hero to it; NpcView's tick calls CheckTrigger, which fires
/// DoTrigger once the hero is within CheckDistance, and not again until the hero has left or Reset
/// is called.
/// </summary>
public class TriggerNpcUnit : BaseNpcUnit
{
	/// <summary>A disabled unit is never triggered (it is busy with its own request).</summary>
	public bool enabled = true;

	protected GameObject _heroPlayer;

	private bool _inside;
	/// <summary>The hero is walking here (Trigger); the unit fires when it arrives.</summary>
	public bool waitingTrigger;

	public void SetHeroPlayer(GameObject hero)
	{
		_heroPlayer = hero;
	}

	/// <summary>How near the hero has to come, in world units.</summary>
	protected virtual float CheckDistance()
	{
		if (_npc != null && _npc.radius > 0)
		{
			return _npc.radius;
		}
		return 2f;
	}

	/// <summary>
	/// True: the unit fires only for the hero walking up to it (Trigger); false: it also fires when
	/// the hero passes by.
	/// </summary>
	public virtual bool NeedClose()
	{
		return false;
	}

	/// <summary>Walks the hero to the unit; it fires on arrival.</summary>
	public override void Trigger()
	{
		base.Trigger();
		if (_heroPlayer == null || _unitGameObject == null)
		{
			return;
		}
		waitingTrigger = true;
		_inside = false;
		PlayerView view = _heroPlayer.GetComponent<PlayerView>();
		if (view != null)
		{
			view.WalkToPoint(_unitGameObject.transform.position);
		}
	}

	/// <summary>Re-arms the unit, so it fires again although the hero has not left it.</summary>
	public void Reset()
	{
		_inside = false;
	}

	/// <summary>Forgets a walk started by Trigger (the player took the hero elsewhere).</summary>
	public void ResetWaiting()
	{
		waitingTrigger = false;
	}

	public Vector3 GetHeroPosition()
	{
		return _heroPlayer == null ? Vector3.zero : _heroPlayer.transform.position;
	}

	/// <summary>Distance on the ground (x, z) from the hero to the unit.</summary>
	public float GetDistanceToHero()
	{
		if (_heroPlayer == null || _unitGameObject == null)
		{
			return float.MaxValue;
		}
		Vector3 d = _heroPlayer.transform.position - _unitGameObject.transform.position;
		return Mathf.Sqrt(d.x * d.x + d.z * d.z);
	}

	/// <summary>The hero stops where it stands.</summary>
	public void StopHeroWalking()
	{
		PlayerView view = _heroPlayer == null ? null : _heroPlayer.GetComponent<PlayerView>();
		if (view != null)
		{
			view.StopWalk(_heroPlayer.transform.position);
		}
	}

	public void CheckTrigger()
	{
		if (_heroPlayer == null || _unitGameObject == null || !isActiveUnit())
		{
			return;
		}
		bool inside = GetDistanceToHero() <= CheckDistance();
		if (inside && !_inside && enabled && NpcView.EnableTrigger && !UIManager.UILOCK
			&& (waitingTrigger || (NeedTrigger() && !NeedClose())))
		{
			waitingTrigger = false;
			_inside = true;
			DoTrigger();
			return;
		}
		_inside = inside;
	}

	public virtual void DoTrigger()
	{
		GameDebuger.Log("DoTrigger " + (_npc == null ? 0 : _npc.id));
	}
}

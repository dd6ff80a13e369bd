using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of an npc's own walking (RandomFindPathingAI, AssignationFindPathingAI): WalkToPoint finds
/// a path on the map's walk grid (MapWalkGrid) and the npc goes along it at speed, frame by frame;
/// OnReachDestination runs when it arrives. StartWalkAI starts the walking on the first frame
/// after Setup has given the npc's map config.
/// </summary>
public class NpcWalkAI : MonoBehaviour
{
	public float speed = 2f;

	protected NpcConfigInfo _config;
	protected Vector3 _oriPosition;

	private List<Vector3> _path = new List<Vector3>();
	private bool _started;

	public void Setup(NpcConfigInfo config)
	{
		_config = config;
		_oriPosition = transform.position;
		_started = false;
	}

	void Update()
	{
		if (_config == null)
		{
			return;
		}
		if (!_started)
		{
			_started = true;
			StartWalkAI();
		}
		if (_path.Count == 0)
		{
			return;
		}
		Vector3 pos = transform.position;
		Vector3 next = Vector3.MoveTowards(pos, _path[0], speed * Time.deltaTime);
		Vector3 dir = next - pos;
		dir.y = 0f;
		if (dir.sqrMagnitude > 1E-08f)
		{
			transform.rotation = Quaternion.LookRotation(dir);
		}
		transform.position = next;
		if (Vector3.Distance(next, _path[0]) <= 1E-04f)
		{
			_path.RemoveAt(0);
			if (_path.Count == 0)
			{
				OnReachDestination();
			}
		}
	}

	protected virtual void StartWalkAI()
	{
	}

	protected virtual void OnReachDestination()
	{
	}

	public void WalkToPoint(Vector3 targetPoint)
	{
		_path = MapWalkGrid.FindPath(transform.position, targetPoint);
	}

	/// <summary>The npc is put at position and counts as arrived.</summary>
	public void StopWalk(Vector3 position)
	{
		_path.Clear();
		transform.position = position;
		OnReachDestination();
	}

	public virtual void SetEnabled(bool enabled)
	{
		this.enabled = enabled;
	}

	public virtual void Destroy()
	{
	}
}

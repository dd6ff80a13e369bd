using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Turns a click (left button released) on the world into the hero's walk: a click on an npc walks
/// the hero to it and triggers it there; a click on the terrain walks the hero to that point, along
/// the path MapWalkGrid finds, one waypoint after the other. Clicks do nothing while the joystick
/// drives the hero or the UI is locked.
/// </summary>
public class WorldClickChecker : MonoBehaviour
{
	public Camera cam;
	public GameObject heroGO;
	public NpcView npcView;
	public bool isJoystickControlling;

	private const float MAX_RAY = 500f;
	private const float ARRIVED = 0.2f;

	private List<Vector3> _path = new List<Vector3>();

	void Update()
	{
		if (cam == null)
		{
			cam = LayerManager.Instance.getWorldCamera();
		}
		if (heroGO == null)
		{
			_path.Clear();
			return;
		}
		FollowPath();
		if (!Input.GetMouseButtonUp(0) || isJoystickControlling || UIManager.UILOCK || cam == null)
		{
			return;
		}
		Ray ray = cam.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if (npcView != null && Physics.Raycast(ray, out hit, MAX_RAY, 1 << LayerMask.NameToLayer("UnitLayer")) && hit.collider != null)
		{
			INpcUnit unit = FindUnit(hit.collider.gameObject);
			if (unit != null)
			{
				_path.Clear();
				npcView.ResetWaitingTrigger();
				unit.Trigger();
				return;
			}
		}
		if (Physics.Raycast(ray, out hit, MAX_RAY, 1 << LayerMask.NameToLayer("Terrain")))
		{
			WalkTo(hit.point);
		}
	}

	private INpcUnit FindUnit(GameObject clicked)
	{
		foreach (INpcUnit unit in npcView.GetNpcs().Values)
		{
			if (unit.GetNpcColliderGO() == null || unit.GetUnitGO() == null)
			{
				continue;
			}
			for (Transform t = clicked.transform; t != null; t = t.parent)
			{
				if (t == unit.GetUnitGO().transform)
				{
					return unit;
				}
			}
		}
		return null;
	}

	/// <summary>Walks the hero to point, around what the walk grid blocks.</summary>
	public void WalkTo(Vector3 point)
	{
		if (npcView != null)
		{
			npcView.ResetWaitingTrigger();
		}
		_path = MapWalkGrid.FindPath(heroGO.transform.position, point);
		PlayerView view = heroGO.GetComponent<PlayerView>();
		if (view != null && _path.Count > 0)
		{
			view.WalkToPoint(_path[0]);
		}
	}

	/// <summary>On reaching a waypoint the hero is sent on to the next one.</summary>
	private void FollowPath()
	{
		if (_path.Count == 0)
		{
			return;
		}
		Vector3 d = heroGO.transform.position - _path[0];
		if (d.x * d.x + d.z * d.z > ARRIVED * ARRIVED)
		{
			return;
		}
		_path.RemoveAt(0);
		PlayerView view = heroGO.GetComponent<PlayerView>();
		if (view != null && _path.Count > 0)
		{
			view.WalkToPoint(_path[0]);
		}
	}
}

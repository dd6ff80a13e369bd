using UnityEngine;

/// <summary>
/// Keeps a riding player's model on its mount's riding point ("Mount_Riding") every frame, while
/// isControl is on.
/// </summary>
public class PlayerRidingPosControl : MonoBehaviour
{
	public bool isControl;

	private Transform _player;
	private Transform _mountPoint;

	public void Setup(Transform player, Transform mountPoint)
	{
		_player = player;
		_mountPoint = mountPoint;
		isControl = true;
	}

	void LateUpdate()
	{
		if (!isControl || _player == null || _mountPoint == null)
		{
			return;
		}
		_player.position = _mountPoint.position;
		_player.rotation = _mountPoint.rotation;
	}

	/// <summary>The player gets off: nothing is held any more and the component goes.</summary>
	public void Remove()
	{
		isControl = false;
		_player = null;
		_mountPoint = null;
		Destroy(this);
	}
}

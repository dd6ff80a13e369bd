using UnityEngine;

/// <summary>
/// Sits on the world camera's pivot and keeps it on the followed target (the hero): each frame the
/// pivot closes in on the target's position; UpdateNow puts it there at once.
/// </summary>
public class CameraMove : MonoBehaviour
{
	public Transform target;
	public bool followTarget;
	/// <summary>How fast the pivot closes in: the share of the gap closed in one second's worth of frames.</summary>
	public float smooth = 8f;

	public void Follow(Transform followed)
	{
		target = followed;
		followTarget = followed != null;
	}

	public void UpdateNow()
	{
		if (followTarget && target != null)
		{
			transform.position = target.position;
		}
	}

	void LateUpdate()
	{
		if (!followTarget || target == null)
		{
			return;
		}
		float t = Mathf.Clamp01(smooth * Time.deltaTime);
		transform.position = Vector3.Lerp(transform.position, target.position, t);
	}
}

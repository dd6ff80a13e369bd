using UnityEngine;

/// <summary>
/// Sits on a unit's renderer and pauses the unit's animation while the renderer is off screen
/// (the engine tells it through OnBecameInvisible / OnBecameVisible).
/// </summary>
public class UnitAnimationOptimizer : MonoBehaviour
{
	void OnBecameVisible()
	{
		SetAnimating(true);
	}

	void OnBecameInvisible()
	{
		SetAnimating(false);
	}

	private void SetAnimating(bool on)
	{
		for (Transform t = transform; t != null; t = t.parent)
		{
			Animation anim = t.GetComponent<Animation>();
			if (anim != null)
			{
				anim.enabled = on;
				return;
			}
		}
	}
}

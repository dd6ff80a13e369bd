// Stand-in for the Particle Scaler plug-in: scales every particle system under its object (start
// size and start speed), and the object itself unless alsoScaleGameobject is off, by a multiple of
// the values they had when it first scaled them, so setting the multiple again replaces the earlier
// one instead of compounding it. InFrontOfNGUI is a drawing-order setting kept as state; nothing is
// drawn here.
using System.Collections.Generic;
using UnityEngine;

public class ParticleScaler : MonoBehaviour
{
	public bool alsoScaleGameobject = true;
	public bool InFrontOfNGUI;

	private readonly Dictionary<ParticleSystem, Vector2> _original = new Dictionary<ParticleSystem, Vector2>();
	private Vector3? _originalScale;

	public void SetscaleMultiple(float multiple)
	{
		foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>(true))
		{
			Vector2 baseValues;
			if (!_original.TryGetValue(ps, out baseValues))
			{
				baseValues = new Vector2(ps.startSize, ps.startSpeed);
				_original[ps] = baseValues;
			}
			ps.startSize = baseValues.x * multiple;
			ps.startSpeed = baseValues.y * multiple;
		}
		if (alsoScaleGameobject)
		{
			if (_originalScale == null)
			{
				_originalScale = transform.localScale;
			}
			transform.localScale = _originalScale.Value * multiple;
		}
	}
}

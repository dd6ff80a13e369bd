/*
 * Holds the settings EffectManager reads when placing an effect: its type, whether it goes to a
 * world position or under a transform, and its timing, loop count, scale, offset and rotation.
 */
using UnityEngine;

public class EffectOption
{
	/// <summary>
	/// Each constructor picks the target mode from its argument: no argument or a position means
	/// SPECIFIC_POSITION, and a transform means SKELETON.
	/// </summary>
	public EffectOption()
    {
		effectTarget = EffectTarget.SPECIFIC_POSITION;
    }
	public EffectOption(Vector3 position)
	{
		effectTarget = EffectTarget.SPECIFIC_POSITION;
		this.position = position;
	}
	public EffectOption(Transform transform)
    {
		effectTarget = EffectTarget.SKELETON;
		parentTransform = transform;
    }


    public float delayTime
    {
        get { return _delayTime; }
        set { _delayTime = value; }
    }

    public int loopTime
    {
        get { return _loopTime; }
        set { 
			// Negative counts are clamped, so setting -3 stores 0.
			if (value < 0)
			{
				value = 0;
			}
			_loopTime = value;
		}
    }

	public Vector3 position
	{
		get { return _position; }
		set { _position = value; }
	}
	public Transform parentTransform
	{
		get { return _parentTransform; }
		set { _parentTransform = value; }
	}
	public float scale
	{
		get { return _scale; }
		set { _scale = value; }
	}
	public Vector3 offsetVec
	{
		get { return _offsetVec; }
		set { _offsetVec = value; }
	}
	public Vector3 rotationVec
	{
		get { return _rotationVec; }
		set { _rotationVec = value; }
	}

    private float _delayTime;
    private int _loopTime;
    public bool isLoop;

    public EffectType effectType = EffectType.SCENE_EFFECT;
    public EffectTarget effectTarget;
    private Vector3 _position = new Vector3();
    private Transform _parentTransform;
    /// <summary>
    /// Defaults to 1, so an option whose scale is never set gives the effect unit scale and a
    /// particle multiple of 1.
    /// </summary>
    private float _scale = 1f;
    private Vector3 _offsetVec = new Vector3();
    private Vector3 _rotationVec = new Vector3();
}

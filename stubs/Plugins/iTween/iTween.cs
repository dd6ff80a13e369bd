// Stand-in for the iTween animation plug-in: MoveTo, RotateTo and ScaleTo add an iTween component to
// the target, which moves the value to its end over the frame loop in its Update (after an optional
// delay, linear or easing out), turns the object toward a look target, and calls the "onupdate" and
// "oncomplete" methods by SendMessage on their target object (the tweened object unless given).
// A new tween of the same kind on an object stops the one already running there.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	private enum Kind { Move, Rotate, Scale }

	private Kind _kind;
	private Hashtable _args;
	private float _time;
	private float _delay;
	private float _elapsed;
	private bool _begun;
	private bool _done;
	private bool _local;
	private bool _linear;
	private Vector3 _from;
	private Vector3 _to;
	private float _lookTime;
	private float _lookElapsed;

	/// <summary>Builds the argument table from name/value pairs; names match case-insensitively.</summary>
	public static Hashtable Hash(params object[] args)
	{
		if (args.Length % 2 != 0)
		{
			throw new ArgumentException("iTween.Hash needs name/value pairs");
		}
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2)
		{
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, Kind.Move, args);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, Kind.Rotate, args);
	}

	public static void ScaleTo(GameObject target, Vector3 scale, float time)
	{
		Launch(target, Kind.Scale, Hash("scale", scale, "time", time));
	}

	private static void Launch(GameObject target, Kind kind, Hashtable args)
	{
		foreach (iTween running in target.GetComponents<iTween>())
		{
			if (running._kind == kind && !running._done)
			{
				running.Stop();
			}
		}
		iTween tween = target.AddComponent<iTween>();
		tween._kind = kind;
		tween._args = args;
		tween._time = Number(args, "time", 1f);
		tween._delay = Number(args, "delay", 0f);
		tween._local = args.ContainsKey("islocal") && (bool)args["islocal"];
		tween._linear = args.ContainsKey("easetype") && "linear".Equals(args["easetype"].ToString(), StringComparison.OrdinalIgnoreCase);
		tween._lookTime = Number(args, "looktime", 0f);
	}

	private void Stop()
	{
		_done = true;
		Destroy(this);
	}

	private static float Number(Hashtable args, string key, float fallback)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	private void Update()
	{
		if (_done)
		{
			return;
		}
		if (!_begun)
		{
			_delay -= Time.deltaTime;
			if (_delay > 0f)
			{
				return;
			}
			Begin();
		}
		_elapsed += Time.deltaTime;
		float t = _time > 0f ? Mathf.Clamp01(_elapsed / _time) : 1f;
		Apply(t >= 1f ? 1f : Ease(t));
		Look();
		Send("onupdate");
		if (t >= 1f)
		{
			_done = true;
			Send("oncomplete");
			Destroy(this);
		}
	}

	private void Begin()
	{
		_begun = true;
		Transform tr = transform;
		switch (_kind)
		{
		case Kind.Move:
			_from = _local ? tr.localPosition : tr.position;
			_to = Target("position", _from, false);
			break;
		case Kind.Rotate:
			_from = _local ? tr.localEulerAngles : tr.eulerAngles;
			_to = Target("rotation", _from, true);
			break;
		case Kind.Scale:
			_from = tr.localScale;
			_to = (Vector3)_args["scale"];
			break;
		}
	}

	/// <summary>The end value: a whole vector (or a transform's) under key, else the start with x/y/z replaced.</summary>
	private Vector3 Target(string key, Vector3 start, bool angles)
	{
		if (_args.ContainsKey(key))
		{
			object v = _args[key];
			Transform other = v as Transform;
			if (other != null)
			{
				if (angles)
				{
					return _local ? other.localEulerAngles : other.eulerAngles;
				}
				return _local ? other.localPosition : other.position;
			}
			return (Vector3)v;
		}
		return new Vector3(Number(_args, "x", start.x), Number(_args, "y", start.y), Number(_args, "z", start.z));
	}

	private float Ease(float t)
	{
		// Linear when asked; otherwise iTween's default, an exponential ease-out.
		return _linear ? t : 1f - (float)Math.Pow(2.0, -10.0 * t);
	}

	private void Apply(float k)
	{
		Transform tr = transform;
		switch (_kind)
		{
		case Kind.Move:
			Vector3 p = Vector3.Lerp(_from, _to, k);
			if (_local)
			{
				tr.localPosition = p;
			}
			else
			{
				tr.position = p;
			}
			break;
		case Kind.Rotate:
			// Each angle turns the short way round.
			Vector3 e = new Vector3(Turn(_from.x, _to.x, k), Turn(_from.y, _to.y, k), Turn(_from.z, _to.z, k));
			if (_local)
			{
				tr.localEulerAngles = e;
			}
			else
			{
				tr.eulerAngles = e;
			}
			break;
		case Kind.Scale:
			tr.localScale = Vector3.Lerp(_from, _to, k);
			break;
		}
	}

	private static float Turn(float from, float to, float k)
	{
		float delta = ((to - from) % 360f + 540f) % 360f - 180f;
		return from + delta * k;
	}

	/// <summary>Turns toward "looktarget" over "looktime", only about "axis" when one is named.</summary>
	private void Look()
	{
		if (!_args.ContainsKey("looktarget"))
		{
			return;
		}
		Transform tr = transform;
		object v = _args["looktarget"];
		Vector3 point = v is Transform ? ((Transform)v).position : (Vector3)v;
		Vector3 dir = point - tr.position;
		if (dir.sqrMagnitude < 1e-8f)
		{
			return;
		}
		Vector3 now = tr.eulerAngles;
		Vector3 want = Quaternion.LookRotation(dir).eulerAngles;
		string axis = _args.ContainsKey("axis") ? _args["axis"].ToString().ToLowerInvariant() : null;
		if (axis != null)
		{
			want = new Vector3(axis == "x" ? want.x : now.x, axis == "y" ? want.y : now.y, axis == "z" ? want.z : now.z);
		}
		_lookElapsed += Time.deltaTime;
		float left = _lookTime - (_lookElapsed - Time.deltaTime);
		float k = left > Time.deltaTime ? Time.deltaTime / left : 1f;
		tr.eulerAngles = new Vector3(Turn(now.x, want.x, k), Turn(now.y, want.y, k), Turn(now.z, want.z, k));
	}

	private void Send(string key)
	{
		if (!_args.ContainsKey(key))
		{
			return;
		}
		GameObject target = _args.ContainsKey(key + "target") ? (GameObject)_args[key + "target"] : gameObject;
		if (target != null)
		{
			target.SendMessage((string)_args[key], _args[key + "params"], SendMessageOptions.DontRequireReceiver);
		}
	}
}

using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads a unit's model only while the unit is near the hero: twice a second it measures the
/// distance from the hero (the object named "hero", else the main camera) and calls onNew when
/// the unit comes within SHOW_DISTANCE, onDelete when it goes beyond HIDE_DISTANCE (the gap keeps
/// a unit on the edge from flickering). Units of a limited kind (any kind but "nolimit", e.g.
/// the other players, "hero") show at most MAX_SHOWN of that kind at once; the next one shows
/// when a place frees.
/// </summary>
public class ShowChecker : MonoBehaviour
{
	public delegate void OnShowCallback(GameObject go);

	public const string NO_LIMIT = "nolimit";

	private const float CHECK_INTERVAL = 0.5f;
	private const float SHOW_DISTANCE = 25f;
	private const float HIDE_DISTANCE = 30f;
	private const int MAX_SHOWN = 20;

	private static Dictionary<string, int> shownCount = new Dictionary<string, int>();
	private static Transform heroTransform;

	private OnShowCallback mOnNew;
	private OnShowCallback mOnDelete;
	private string mKind = NO_LIMIT;
	private bool mShown = false;
	private bool mRunning = false;
	private float mNextCheck = 0f;

	/// <summary>
	/// Starts checking at once; a unit already in range shows on this call.
	/// </summary>
	public void Setup(OnShowCallback onNew, OnShowCallback onDelete, string kind)
	{
		mOnNew = onNew;
		mOnDelete = onDelete;
		mKind = string.IsNullOrEmpty(kind) ? NO_LIMIT : kind;
		mRunning = true;
		Check();
	}

	/// <summary>
	/// Stops checking: a shown unit is hidden through onDelete, then this component goes.
	/// </summary>
	public void RemoveChecker()
	{
		mRunning = false;
		Hide();
		Destroy(this);
	}

	void Update()
	{
		if (!mRunning || Time.time < mNextCheck)
		{
			return;
		}
		Check();
	}

	void OnDestroy()
	{
		// Frees the place without a callback: the unit's object is going away with it.
		if (mShown)
		{
			mShown = false;
			AddShown(mKind, -1);
		}
	}

	private void Check()
	{
		mNextCheck = Time.time + CHECK_INTERVAL;
		float distance = DistanceToHero();
		if (!mShown)
		{
			if (distance <= SHOW_DISTANCE && HasPlace())
			{
				mShown = true;
				AddShown(mKind, 1);
				if (mOnNew != null)
				{
					mOnNew(gameObject);
				}
			}
		}
		else if (distance > HIDE_DISTANCE)
		{
			Hide();
		}
	}

	private void Hide()
	{
		if (!mShown)
		{
			return;
		}
		mShown = false;
		AddShown(mKind, -1);
		if (mOnDelete != null)
		{
			mOnDelete(gameObject);
		}
	}

	private bool HasPlace()
	{
		if (mKind == NO_LIMIT)
		{
			return true;
		}
		int count;
		shownCount.TryGetValue(mKind, out count);
		return count < MAX_SHOWN;
	}

	private static void AddShown(string kind, int add)
	{
		int count;
		shownCount.TryGetValue(kind, out count);
		shownCount[kind] = Mathf.Max(0, count + add);
	}

	/// <summary>
	/// Distance on the ground (x and z); 0 when there is nothing to measure from.
	/// </summary>
	private float DistanceToHero()
	{
		if (heroTransform == null)
		{
			GameObject hero = GameObject.Find("hero");
			if (hero != null)
			{
				heroTransform = hero.transform;
			}
		}
		Transform from = heroTransform;
		if (from == null && Camera.main != null)
		{
			from = Camera.main.transform;
		}
		if (from == null || from == transform)
		{
			return 0f;
		}
		Vector3 delta = transform.position - from.position;
		delta.y = 0f;
		return delta.magnitude;
	}
}

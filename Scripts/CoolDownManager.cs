/*
 * Tasks live in one dictionary keyed by name: SetupCoolDown adds them and Tick removes them. Each
 * frame Update converts the frame time to whole milliseconds and ticks every unpaused task. Tick
 * rounds the remaining time up to whole seconds to decide whether to call the update handlers. A
 * finished task is removed before its last handlers run, so a finish handler can start a new
 * countdown under the same name.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Named countdowns in milliseconds, run by the frame loop: each task calls its update handlers
/// whenever the remaining whole second changes and its finish handler once at zero, then is
/// removed.
/// </summary>
public class CoolDownManager : MonoBehaviour
{
	public class CoolDownTask
	{
		public delegate void OnUpdate(long remainTime);
		public delegate void OnFinished();

		public string name;
		public long remainTime;
		public bool paused;
		public OnUpdate onUpdate;
		public OnFinished onFinished;
		/// <summary>
		/// -1 never equals a real second (at least 1 while time remains), so the first Tick always
		/// reports.
		/// </summary>
		public long lastSecond = -1;
	}

	private static CoolDownManager _instance;

	public static CoolDownManager Instance
	{
		get
		{
			if (_instance == null)
			{
				GameObject go = new GameObject("CoolDownManager");
				DontDestroyOnLoad(go);
				_instance = go.AddComponent<CoolDownManager>();
			}
			return _instance;
		}
	}

	private Dictionary<string, CoolDownTask> _tasks = new Dictionary<string, CoolDownTask>();

	/// <summary>Starts a countdown; false when one of that name already runs.</summary>
	public bool SetupCoolDown(string name, long remainTime, CoolDownTask.OnUpdate onUpdate, CoolDownTask.OnFinished onFinished)
	{
		if (_tasks.ContainsKey(name))
		{
			return false;
		}
		CoolDownTask task = new CoolDownTask();
		task.name = name;
		task.remainTime = remainTime;
		task.onUpdate = onUpdate;
		task.onFinished = onFinished;
		_tasks.Add(name, task);
		// Ticking with no elapsed time reports the start time at once; a remainTime of 0 or less
		// finishes and removes the task right here, yet the method still returns true.
		Tick(task, 0);
		return true;
	}

	public bool IsCoolDownExist(string name)
	{
		return _tasks.ContainsKey(name);
	}

	public long GetRemainTime(string name)
	{
		CoolDownTask task;
		return _tasks.TryGetValue(name, out task) ? task.remainTime : 0L;
	}

	public void ResetCoolDownTime(string name, long remainTime)
	{
		CoolDownTask task;
		if (_tasks.TryGetValue(name, out task))
		{
			task.remainTime = remainTime;
			// Clearing lastSecond makes the next tick report the new time even when its whole
			// second equals the old one.
			task.lastSecond = -1;
		}
	}

	public void CancelCoolDown(string name)
	{
		_tasks.Remove(name);
	}

	public void PauseCoolDown(string name)
	{
		CoolDownTask task;
		if (_tasks.TryGetValue(name, out task))
		{
			task.paused = true;
		}
	}

	public void ResumeCoolDown(string name)
	{
		CoolDownTask task;
		if (_tasks.TryGetValue(name, out task))
		{
			task.paused = false;
		}
	}

	public void AddUpdateHandler(string name, CoolDownTask.OnUpdate onUpdate)
	{
		CoolDownTask task;
		if (_tasks.TryGetValue(name, out task))
		{
			// Removing first keeps a handler from being subscribed twice when this is called again
			// with it.
			task.onUpdate -= onUpdate;
			task.onUpdate += onUpdate;
		}
	}

	public void RemoveUpdateHandler(string name, CoolDownTask.OnUpdate onUpdate)
	{
		CoolDownTask task;
		if (_tasks.TryGetValue(name, out task))
		{
			task.onUpdate -= onUpdate;
		}
	}

	private void Tick(CoolDownTask task, long elapsed)
	{
		task.remainTime -= elapsed;
		if (task.remainTime <= 0)
		{
			task.remainTime = 0;
			_tasks.Remove(task.name);
			if (task.onUpdate != null)
			{
				task.onUpdate(0);
			}
			if (task.onFinished != null)
			{
				task.onFinished();
			}
			return;
		}
		// Rounds up: 4001 ms gives 5, 4000 gives 4, 1 gives 1, so handlers fire only when the
		// displayed second changes.
		long second = (task.remainTime + 999) / 1000;
		if (second != task.lastSecond)
		{
			task.lastSecond = second;
			if (task.onUpdate != null)
			{
				task.onUpdate(task.remainTime);
			}
		}
	}

	void Update()
	{
		// Fractions of a millisecond are dropped each frame; 0.0167 s becomes 16 ms. Paused tasks
		// keep their remainTime untouched.
		long elapsed = (long)(Time.deltaTime * 1000f);
		// Iterating a copy is needed because Tick removes finished tasks from _tasks during the
		// loop.
		foreach (CoolDownTask task in new List<CoolDownTask>(_tasks.Values))
		{
			// A handler may cancel or replace another task; only tasks still registered tick.
			CoolDownTask current;
			if (!task.paused && _tasks.TryGetValue(task.name, out current) && current == task)
			{
				Tick(task, elapsed);
			}
		}
	}
}

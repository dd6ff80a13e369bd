// Stand-in for the Echo FX shader-effects plug-in's event pool: PoolAlloc makes the pool of effect
// events, ProcessAllInUpdate advances the running events once a frame and returns finished ones to
// the pool. The scripts start no effect event of their own, and effects draw nothing here.
using System.Collections.Generic;
using UnityEngine;

public class EchoFXEvent
{
	private static readonly List<EchoFXEvent> s_free = new List<EchoFXEvent>();
	private static readonly List<EchoFXEvent> s_running = new List<EchoFXEvent>();

	private float _timeLeft;

	public static void PoolAlloc(int count, bool dynamicAdd)
	{
		s_free.Clear();
		s_running.Clear();
		for (int i = 0; i < count; i++)
		{
			s_free.Add(new EchoFXEvent());
		}
	}

	public static void ProcessAllInUpdate()
	{
		for (int i = s_running.Count - 1; i >= 0; i--)
		{
			EchoFXEvent e = s_running[i];
			e._timeLeft -= Time.deltaTime;
			if (e._timeLeft <= 0f)
			{
				s_running.RemoveAt(i);
				s_free.Add(e);
			}
		}
	}
}

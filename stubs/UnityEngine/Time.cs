// Stand-in for Unity's Time: the clock the FrameLoop advances each frame.
namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; private set; }

		internal static void Advance(float dt)
		{
			deltaTime = dt * timeScale;
			time += deltaTime;
			// Adds the raw dt on each tick, not Unity's wall clock.
			realtimeSinceStartup += dt;
			frameCount++;
		}
		internal static void Reset()
		{
			time = deltaTime = realtimeSinceStartup = 0f;
			timeScale = 1f;
			frameCount = 0;
		}
	}
}

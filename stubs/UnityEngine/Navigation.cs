// Stand-in for Unity's NavMeshAgent and Terrain: the agent walks straight to its destination at its speed each frame
// (there is no navigation mesh); the terrain is flat at its own height.
namespace UnityEngine
{
	public class NavMeshAgent : Behaviour
	{
		Vector3 m_Destination;
		bool m_HasPath, m_Stopped;
		public float speed = 3.5f;
		public float angularSpeed = 120f;
		public float acceleration = 8f;
		public float radius = 0.5f;

		public Vector3 destination { get { return m_Destination; } set { SetDestination(value); } }
		public bool hasPath { get { return m_HasPath; } }
		public bool isOnOffMeshLink { get { return false; } }
		public float remainingDistance { get { return m_HasPath ? Vector3.Distance(transform.position, m_Destination) : 0f; } }
		public bool SetDestination(Vector3 target) { m_Destination = target; m_HasPath = true; m_Stopped = false; return true; }
		public void ResetPath() { m_HasPath = false; }
		public void Stop() { m_Stopped = true; }

		internal override void EngineUpdate()
		{
			if (!m_HasPath || m_Stopped) return;
			Vector3 pos = transform.position;
			Vector3 next = Vector3.MoveTowards(pos, m_Destination, speed * Time.deltaTime);
			Vector3 dir = next - pos;
			if (new Vector3(dir.x, 0f, dir.z).sqrMagnitude > 1E-08f)
				transform.rotation = Quaternion.LookRotation(new Vector3(dir.x, 0f, dir.z));
			transform.position = next;
			if (Vector3.Distance(next, m_Destination) <= 1E-04f) m_HasPath = false;
		}
	}

	public class Terrain : Behaviour
	{
		public static Terrain activeTerrain { get { return (Terrain)Object.FindObjectOfType(typeof(Terrain)); } }
		public float SampleHeight(Vector3 worldPosition) { return transform.position.y; }
	}
}

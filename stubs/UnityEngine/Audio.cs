// Stand-in for Unity's AudioClip: a sound asset that keeps its length; nothing is played.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length { get; internal set; }
	}
}

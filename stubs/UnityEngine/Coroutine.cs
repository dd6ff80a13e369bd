// Stand-in for Unity's coroutine yield types: Coroutine, WaitForSeconds, WaitForEndOfFrame (run by the FrameLoop).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction
	{
		internal virtual bool KeepWaiting { get { return false; } }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour m_Owner;
		internal readonly string m_MethodName;
		internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
		internal YieldInstruction m_Wait;
		internal float m_WaitUntil;
		internal bool m_EndOfFrame, m_Done;
		internal int m_LastFrame;

		internal Coroutine(MonoBehaviour owner, IEnumerator root, string methodName)
		{
			m_Owner = owner;
			m_MethodName = methodName;
			m_Stack.Push(root);
		}
		internal override bool KeepWaiting { get { return !m_Done; } }
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }
}

// Stand-in for Unity's MonoBehaviour: the base of scripts; coroutines and Invoke timers run on the FrameLoop.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool m_Started;

		public Coroutine StartCoroutine(IEnumerator routine) { return FrameLoop.StartCoroutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			// When no method of that name can be called, the error logged here comes from Invoke.
			// Unity instead logs that the coroutine couldn't be started.
			object r = FrameLoop.Invoke(this, methodName, value, true);
			return r is IEnumerator e ? FrameLoop.StartCoroutine(this, e, methodName) : null;
		}
		public void StopCoroutine(string methodName) { FrameLoop.StopCoroutines(this, c => c.m_MethodName == methodName); }
		public void StopAllCoroutines() { FrameLoop.StopCoroutines(this, c => true); }

		public void Invoke(string methodName, float time) { FrameLoop.AddInvoke(this, methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { FrameLoop.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke() { FrameLoop.CancelInvoke(this, null); }
		public void CancelInvoke(string methodName) { FrameLoop.CancelInvoke(this, methodName); }
		public bool IsInvoking(string methodName) { return FrameLoop.IsInvoking(this, methodName); }

	}
}

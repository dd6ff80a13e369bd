// Stand-in for Unity's Android bridge (AndroidJavaObject, AndroidJavaClass): this is a desktop player with no Java side,
// so calls reach nothing and every answer is the type's default (no SDK is signed in, nothing is paid).
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		public AndroidJavaObject(string className, params object[] args) { }
		public void CallStatic(string methodName, params object[] args) { }
		public T CallStatic<T>(string methodName, params object[] args) { return default(T); }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}

// Stand-in for Unity's Android bridge (AndroidJavaObject, AndroidJavaClass): this is a desktop player with no Java side,
// so calls reach nothing and every answer is the type's default (no SDK is signed in, nothing is paid). The static calls
// made are kept in Calls ("class.method"), as a native log would show them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		public static readonly List<string> Calls = new List<string>();
		readonly string _className;

		public AndroidJavaObject(string className, params object[] args) { _className = className; }
		public void CallStatic(string methodName, params object[] args) { lock (Calls) Calls.Add(_className + "." + methodName); }
		public T CallStatic<T>(string methodName, params object[] args) { CallStatic(methodName, args); return default(T); }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}

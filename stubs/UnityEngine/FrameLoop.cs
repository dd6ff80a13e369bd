// Stand-in for Unity's player loop: keeps the scene's objects, calls the script messages by name (Awake, OnEnable, Start,
// Update, LateUpdate, OnDisable, OnDestroy) as Unity does, runs coroutines and Invoke timers, destroys at the end of a frame.
// The start program and the tests drive it: FrameLoop.Tick(dt) runs one frame, FrameLoop.Reset() empties the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public static class FrameLoop
	{
		sealed class InvokeEntry { public MonoBehaviour owner; public string name; public float at, rate; }

		static readonly List<GameObject> s_Objects = new List<GameObject>();
		static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
		static readonly List<KeyValuePair<Object, float>> s_Destroys = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, MethodInfo[]> s_Methods = new Dictionary<string, MethodInfo[]>();

		/// <summary>Runs one frame: time advances by dt, then Start, Update, Invoke timers, coroutines, LateUpdate, end-of-frame coroutines, pending Destroy.</summary>
		public static void Tick(float dt)
		{
			Time.Advance(dt);
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			List<Behaviour> parts = new List<Behaviour>();
			foreach (GameObject go in s_Objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.m_Components.ToArray())
						if (c is MonoBehaviour mb) live.Add(mb);
						else if (c is Behaviour b) parts.Add(b);
			foreach (MonoBehaviour mb in live)
				if (!mb.m_Started && mb.m_Awoken && mb.isActiveAndEnabled && !mb.m_Destroyed)
				{
					mb.m_Started = true;
					if (Call(mb, "Start") is IEnumerator e) StartCoroutine(mb, e, null);
				}
			foreach (Behaviour b in parts)
				if (b.m_Enabled && !b.m_Destroyed) b.EngineUpdate();
			// FixedUpdate runs exactly once per Tick, just before Update, whatever dt is. Unity
			// runs it on its own fixed timestep, so one frame there can call it zero, one or
			// several times.
			RunPass(live, "FixedUpdate");
			RunPass(live, "Update");
			foreach (InvokeEntry i in s_Invokes.ToArray())
			{
				if (i.owner.m_Destroyed) { s_Invokes.Remove(i); continue; }
				if (Time.time < i.at) continue;
				if (i.rate < 0f) s_Invokes.Remove(i);
				else i.at += Math.Max(i.rate, 1E-05f);
				Invoke(i.owner, i.name, null, false);
			}
			ResumeCoroutines(false);
			RunPass(live, "LateUpdate");
			ResumeCoroutines(true);
			foreach (KeyValuePair<Object, float> d in s_Destroys.ToArray())
				if (d.Value <= Time.time)
				{
					s_Destroys.Remove(d);
					if (d.Key) d.Key.DestroyNow();
				}
			Input.EndFrame();
		}

		/// <summary>Destroys every object at once and sets the clock back to zero.</summary>
		public static void Reset()
		{
			foreach (GameObject go in s_Objects.ToArray())
				if (go && go.transform.parent == null) go.DestroyNow();
			s_Objects.Clear();
			s_Coroutines.Clear();
			s_Invokes.Clear();
			s_Destroys.Clear();
			Time.Reset();
		}

		/// <summary>Unity's scene change: destroys every root object not marked DontDestroyOnLoad.</summary>
		internal static void UnloadScene()
		{
			foreach (GameObject go in s_Objects.ToArray())
				if (go && go.transform.parent == null && !go.m_DontDestroyOnLoad) go.DestroyNow();
		}

		static void RunPass(List<MonoBehaviour> live, string message)
		{
			foreach (MonoBehaviour mb in live)
				if (mb.m_Started && !mb.m_Destroyed && mb.isActiveAndEnabled) Call(mb, message);
		}

		internal static void Register(GameObject go) { s_Objects.Add(go); }
		internal static IEnumerable<GameObject> AllObjects() { return s_Objects.ToArray(); }

		internal static object Create(Type type)
		{
			try { return Activator.CreateInstance(type, true); }
			catch (MissingMethodException) { return RuntimeHelpers.GetUninitializedObject(type); }
		}

		// ---- messages by name ----
		static MethodInfo[] Methods(Type type, string name)
		{
			string key = type.AssemblyQualifiedName + ":" + name;
			if (s_Methods.TryGetValue(key, out MethodInfo[] found)) return found;
			List<MethodInfo> list = new List<MethodInfo>();
			for (Type t = type; t != null && t.Assembly != typeof(FrameLoop).Assembly; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition) list.Add(m);
			return s_Methods[key] = list.ToArray();
		}

		static bool TryInvoke(Component target, string name, object arg, bool hasArg, out object result)
		{
			result = null;
			MethodInfo pick = null;
			foreach (MethodInfo m in Methods(target.GetType(), name))
			{
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 0 && pick == null) pick = m;
				else if (ps.Length == 1 && hasArg && (arg == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(arg))) { pick = m; break; }
			}
			if (pick == null) return false;
			try { result = pick.Invoke(target, pick.GetParameters().Length == 1 ? new object[] { arg } : null); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
			return true;
		}

		internal static object Call(Component c, string message)
		{
			if (!(c is MonoBehaviour)) return null;
			TryInvoke(c, message, null, false, out object r);
			return r;
		}

		internal static object Invoke(MonoBehaviour mb, string name, object arg, bool hasArg)
		{
			if (!TryInvoke(mb, name, arg, hasArg, out object r))
				Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + name + " couldn't be called.");
			return r;
		}

		internal static bool Send(GameObject go, string name, object arg)
		{
			bool any = false;
			foreach (Component c in go.m_Components.ToArray())
				if (c is MonoBehaviour && !c.m_Destroyed) any |= TryInvoke(c, name, arg, true, out object _);
			return any;
		}

		// ---- life cycle ----
		internal static void Awaken(Component c)
		{
			if (c.m_Awoken) return;
			c.m_Awoken = true;
			Call(c, "Awake");
			if (c is Behaviour b && b.m_Enabled && !c.m_Destroyed && c.m_GameObject.activeInHierarchy) Call(c, "OnEnable");
		}

		static void Subtree(GameObject go, List<GameObject> into)
		{
			into.Add(go);
			foreach (Transform t in go.m_Transform.m_Children.ToArray()) Subtree(t.m_GameObject, into);
		}

		// the objects whose active-in-hierarchy state follows the root's: children switched off themselves stay as they were
		static void ActiveSubtree(GameObject go, List<GameObject> into)
		{
			into.Add(go);
			foreach (Transform t in go.m_Transform.m_Children.ToArray())
				if (t.m_GameObject.m_ActiveSelf) ActiveSubtree(t.m_GameObject, into);
		}

		internal static void ActivationChanged(GameObject root, bool nowActive)
		{
			List<GameObject> all = new List<GameObject>();
			ActiveSubtree(root, all);
			foreach (GameObject go in all)
			{
				if (go.activeInHierarchy != nowActive) continue;
				foreach (Component c in go.m_Components.ToArray())
				{
					if (nowActive)
					{
						if (!c.m_Awoken) Awaken(c);
						else if (c is Behaviour b && b.m_Enabled) Call(c, "OnEnable");
					}
					else if (c.m_Awoken)
					{
						if (c is Behaviour b && b.m_Enabled) Call(c, "OnDisable");
						if (c is MonoBehaviour mb) StopCoroutines(mb, co => true);
					}
				}
			}
		}

		internal static void QueueDestroy(Object obj, float delay) { s_Destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay)); }

		internal static void DestroyTree(GameObject root)
		{
			if (root.m_Destroyed) return;
			List<GameObject> all = new List<GameObject>();
			Subtree(root, all);
			foreach (GameObject go in all)
			{
				bool active = go.activeInHierarchy;
				foreach (Component c in go.m_Components.ToArray())
				{
					if (active && c.m_Awoken && c is Behaviour b && b.m_Enabled) Call(c, "OnDisable");
				}
			}
			foreach (GameObject go in all)
				foreach (Component c in go.m_Components.ToArray())
					if (c.m_Awoken) Call(c, "OnDestroy");
			foreach (GameObject go in all)
			{
				go.m_Destroyed = true;
				foreach (Component c in go.m_Components) Forget(c);
				s_Objects.Remove(go);
			}
			if (root.m_Transform.m_Parent != null) root.m_Transform.m_Parent.m_Children.Remove(root.m_Transform);
		}

		internal static void DestroyComponent(Component c)
		{
			if (c.m_Destroyed) return;
			// Destroying a Transform here destroys its whole GameObject at once. Unity refuses to
			// destroy a Transform component: it logs an error and leaves the object in place.
			if (c is Transform) { c.m_GameObject.DestroyNow(); return; }
			if (c.m_Awoken && c is Behaviour b && b.m_Enabled && c.m_GameObject.activeInHierarchy) Call(c, "OnDisable");
			if (c.m_Awoken) Call(c, "OnDestroy");
			c.m_GameObject.m_Components.Remove(c);
			Forget(c);
		}

		static void Forget(Component c)
		{
			c.m_Destroyed = true;
			if (c is MonoBehaviour mb)
			{
				StopCoroutines(mb, co => true);
				s_Invokes.RemoveAll(i => i.owner == mb);
			}
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (routine == null) return null;
			if (!owner.m_GameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine(owner, routine, methodName);
			s_Coroutines.Add(co);
			Step(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
		{
			foreach (Coroutine co in s_Coroutines.ToArray())
				if (co.m_Owner == owner && which(co)) { co.m_Done = true; s_Coroutines.Remove(co); }
		}

		static void Step(Coroutine co)
		{
			co.m_LastFrame = Time.frameCount;
			co.m_Wait = null;
			co.m_WaitUntil = 0f;
			co.m_EndOfFrame = false;
			while (!co.m_Done)
			{
				if (co.m_Stack.Count == 0) { co.m_Done = true; break; }
				IEnumerator top = co.m_Stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); co.m_Done = true; break; }
				if (!more) { co.m_Stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator nested) { co.m_Stack.Push(nested); continue; }
				if (y is WaitForSeconds w) co.m_WaitUntil = Time.time + w.m_Seconds;
				else if (y is WaitForEndOfFrame) co.m_EndOfFrame = true;
				else if (y is YieldInstruction yi) co.m_Wait = yi;
				return;
			}
			s_Coroutines.Remove(co);
		}

		static void ResumeCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in s_Coroutines.ToArray())
			{
				if (co.m_Done) continue;
				if (co.m_Owner.m_Destroyed) { co.m_Done = true; s_Coroutines.Remove(co); continue; }
				if (co.m_EndOfFrame != endOfFrame) continue;
				if (!endOfFrame && co.m_LastFrame == Time.frameCount) continue;
				if (co.m_WaitUntil > Time.time) continue;
				if (co.m_Wait != null && co.m_Wait.KeepWaiting) continue;
				Step(co);
			}
		}

		// ---- Invoke timers ----
		internal static void AddInvoke(MonoBehaviour owner, string name, float delay, float rate)
		{
			s_Invokes.Add(new InvokeEntry { owner = owner, name = name, at = Time.time + delay, rate = rate });
		}
		internal static void CancelInvoke(MonoBehaviour owner, string name)
		{
			s_Invokes.RemoveAll(i => i.owner == owner && (name == null || i.name == name));
		}
		internal static bool IsInvoking(MonoBehaviour owner, string name)
		{
			return s_Invokes.Exists(i => i.owner == owner && i.name == name);
		}
	}
}

// Stand-in for Unity's Instantiate: deep copy of an object tree, its components and their serialized field values;
// references to objects inside the copied tree point at the copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Cloner
	{
		const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		internal static Object Instantiate(Object original)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			Object copy = original.CloneObject();
			GameObject go = copy as GameObject ?? (copy as Component)?.gameObject;
			if (go == null) return copy;
			go.name = (original is GameObject g ? g.name : ((Component)original).gameObject.name) + "(Clone)";
			if (go.activeInHierarchy) FrameLoop.ActivationChanged(go, true);
			return copy;
		}

		// copies the tree of the given GameObject (or of a component's GameObject) and returns the copy of the given object
		internal static Object CloneTree(Object original)
		{
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<Component> sources = new List<Component>();
			CopyNode(src, null, map, sources);
			foreach (Component c in sources)
			{
				CopyFields(c, map[c], map);
				((Component)map[c]).OnCloned();
			}
			return map[original];
		}

		static GameObject CopyNode(GameObject src, Transform parent, Dictionary<Object, Object> map, List<Component> sources)
		{
			GameObject dst = new GameObject(src.name, false);
			dst.m_ActiveSelf = src.m_ActiveSelf;
			dst.layer = src.layer;
			dst.tag = src.tag;
			map[src] = dst;
			map[src.m_Transform] = dst.m_Transform;
			Transform t = dst.m_Transform;
			t.m_LocalPosition = src.m_Transform.m_LocalPosition;
			t.m_LocalRotation = src.m_Transform.m_LocalRotation;
			t.m_LocalScale = src.m_Transform.m_LocalScale;
			if (parent != null) t.SetParentRaw(parent);
			foreach (Component c in src.m_Components)
			{
				if (c is Transform || c.m_Destroyed) continue;
				Component n = (Component)FrameLoop.Create(c.GetType());
				dst.AttachRaw(n);
				if (c is Behaviour b) ((Behaviour)n).m_Enabled = b.m_Enabled;
				map[c] = n;
				sources.Add(c);
			}
			foreach (Transform child in src.m_Transform.m_Children) CopyNode(child.m_GameObject, t, map, sources);
			return dst;
		}

		static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
		{
			Assembly engine = typeof(Object).Assembly;
			for (Type t = src.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
			{
				bool engineType = t.Assembly == engine;
				foreach (FieldInfo f in t.GetFields(Fields))
				{
					if (!engineType && (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false))) continue;
					// engine parts copy all their state; scripts copy what Unity serializes (public or [SerializeField])
					if (!engineType && !f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
					if (!engineType && !Serializable(f.FieldType)) continue;
					f.SetValue(dst, Copy(f.GetValue(src), map, engineType));
				}
			}
		}

		static bool Serializable(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
			if (t.Assembly == typeof(Object).Assembly && t.IsValueType) return true;
			return !t.IsAbstract && !t.IsInterface && !typeof(Delegate).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false) && !t.IsGenericType;
		}

		static object Copy(object v, Dictionary<Object, Object> map, bool shallow)
		{
			// A null stays null here; Unity's serializer gives a script's null field of a
			// [Serializable] class, array or List a new empty value instead.
			if (v == null) return null;
			if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
			Type t = v.GetType();
			if (t.IsPrimitive || t.IsEnum || v is string) return v;
			if (v is Array a)
			{
				Array r = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) r.SetValue(Copy(a.GetValue(i), map, shallow), i);
				return r;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList r = (IList)Activator.CreateInstance(t);
				foreach (object e in (IList)v) r.Add(Copy(e, map, shallow));
				return r;
			}
			if (shallow || t.IsValueType) return v;
			object n = FrameLoop.Create(t);
			CopyFields(v, n, map);
			return n;
		}
	}
}

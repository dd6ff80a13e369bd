// Stand-in for Unity's script attributes (inspector and component hints): markers only; RequireComponent is honoured by AddComponent.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		/// <summary>
		/// The menu name is dropped here; Unity's attribute keeps it as componentMenu.
		/// </summary>
		public AddComponentMenu(string menuName) { }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal Type m_Type0;
		internal Type m_Type1;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
		public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
	}
}

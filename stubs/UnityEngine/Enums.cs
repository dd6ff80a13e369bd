// Stand-in for Unity's engine enums (platforms, keys, wrap modes, message options, ...).
namespace UnityEngine
{
	public enum RuntimePlatform { OSXPlayer = 1, WindowsPlayer = 2, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public enum Space { World, Self }

	public enum HideFlags { DontSave = 4 }

	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public enum TextAnchor { MiddleCenter = 4 }

	public enum LightType { Directional = 1, Point = 2 }

	public enum AnimationCullingType { AlwaysAnimate }

	public enum KeyCode { Escape = 27, RightAlt = 307, LeftAlt = 308 }
}

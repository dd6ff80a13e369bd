// Stand-in for Unity's rendering types (Renderer, Material, Shader, Texture, Mesh, Camera, Light, RenderSettings, QualitySettings):
// they keep their state and draw nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public bool castShadows = true;
		public bool receiveShadows = true;
		public Material sharedMaterial;
		Material m_Instance;
		// as in Unity, the first read gives this renderer its own copy of the shared material
		public Material material
		{
			get
			{
				if (m_Instance == null || !ReferenceEquals(m_Instance, sharedMaterial))
					sharedMaterial = m_Instance = sharedMaterial != null ? new Material(sharedMaterial) : new Material((Shader)null);
				return m_Instance;
			}
			set { sharedMaterial = m_Instance = value; }
		}
		internal override void OnCloned() { m_Instance = null; }
	}

	public class MeshRenderer : Renderer { }

	public class SkinnedMeshRenderer : Renderer
	{
		public Transform rootBone;
		public Bounds localBounds;
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
		/// <summary>
		/// The getter hands back the shared mesh itself, and makes a new empty mesh only when none
		/// is set, whereas Unity's mesh getter first swaps a shared mesh for this filter's own
		/// copy.
		/// </summary>
		public Mesh mesh { get { return sharedMesh ?? (sharedMesh = new Mesh()); } set { sharedMesh = value; } }
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> m_Props = new Dictionary<string, object>();
		public Shader shader;
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { shader = source.shader; m_Props = new Dictionary<string, object>(source.m_Props); name = source.name; }
		internal override Object CloneObject() { return new Material(this); }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public void SetColor(string property, Color c) { m_Props[property] = c; }
		public void SetTexture(string property, Texture t) { m_Props[property] = t; }
		Texture GetTexture(string property) { return m_Props.TryGetValue(property, out object v) ? (Texture)v : null; }
	}

	public class Shader : Object
	{
		static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();
		static readonly HashSet<string> s_Keywords = new HashSet<string>();
		static readonly Dictionary<string, Vector4> s_Globals = new Dictionary<string, Vector4>();

		public static Shader Find(string name)
		{
			// Any name yields a shader, made and cached on its first lookup, whereas Unity's
			// Shader.Find gives null for a name that no shader has.
			if (!s_Shaders.TryGetValue(name, out Shader s)) s_Shaders[name] = s = new Shader { name = name };
			return s;
		}
		public bool isSupported { get { return true; } }
		public static void EnableKeyword(string keyword) { s_Keywords.Add(keyword); }
		public static void DisableKeyword(string keyword) { s_Keywords.Remove(keyword); }
		public static void SetGlobalVector(string property, Vector4 v) { s_Globals[property] = v; }
		public static void WarmupAllShaders() { }
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }

		// reads the size from a PNG or JPEG header; the pixels are not decoded (nothing is drawn)
		public bool LoadImage(byte[] data)
		{
			if (data == null || data.Length < 24) return false;
			if (data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
			{
				width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
				height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
			}
			else if (data[0] == 0xFF && data[1] == 0xD8)
			{
				int i = 2;
				while (i + 9 < data.Length && data[i] == 0xFF)
				{
					byte marker = data[i + 1];
					int len = (data[i + 2] << 8) | data[i + 3];
					if (marker >= 0xC0 && marker <= 0xC3)
					{
						height = (data[i + 5] << 8) | data[i + 6];
						width = (data[i + 7] << 8) | data[i + 8];
						break;
					}
					i += 2 + len;
				}
			}
			else return false;
			return true;
		}
	}

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public Vector3[] normals = new Vector3[0];
		public Vector2[] uv = new Vector2[0];
		public Color[] colors = new Color[0];
		public int[] triangles = new int[0];
		public void Clear() { vertices = new Vector3[0]; normals = new Vector3[0]; uv = new Vector2[0]; colors = new Color[0]; triangles = new int[0]; }
		public void RecalculateNormals()
		{
			Vector3[] n = new Vector3[vertices.Length];
			for (int i = 0; i + 2 < triangles.Length; i += 3)
			{
				int a = triangles[i], b = triangles[i + 1], c = triangles[i + 2];
				Vector3 f = Vector3.Cross(vertices[b] - vertices[a], vertices[c] - vertices[a]);
				n[a] += f; n[b] += f; n[c] += f;
			}
			for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
			normals = n;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public bool orthographic;
		public float orthographicSize = 5f;
		public float nearClipPlane = 0.3f, farClipPlane = 1000f;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in FrameLoop.AllObjects())
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() is Camera c && c.enabled) return c;
				return null;
			}
		}
		public bool isOrthoGraphic { get { return orthographic; } set { orthographic = value; } }
		public int pixelWidth { get { return Screen.width; } }
		public int pixelHeight { get { return Screen.height; } }
		public float aspect { get { return (float)pixelWidth / pixelHeight; } }

		Matrix4x4 Projection()
		{
			Matrix4x4 p = new Matrix4x4();
			float n = nearClipPlane, f = farClipPlane;
			if (orthographic)
			{
				p.m00 = 1f / (orthographicSize * aspect); p.m11 = 1f / orthographicSize;
				p.m22 = -2f / (f - n); p.m23 = -(f + n) / (f - n); p.m33 = 1f;
			}
			else
			{
				float t = 1f / Mathf.Tan(fieldOfView * Mathf.Deg2Rad * 0.5f);
				p.m00 = t / aspect; p.m11 = t;
				p.m22 = -(f + n) / (f - n); p.m23 = -2f * f * n / (f - n); p.m32 = -1f;
			}
			return p;
		}
		// view space looks down -z as Unity's camera does
		Matrix4x4 View()
		{
			Matrix4x4 flip = Matrix4x4.identity; flip.m22 = -1f;
			return flip * Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse;
		}

		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 v = View().MultiplyPoint3x4(p);
			Vector3 c = Projection().MultiplyPoint(v);
			return new Vector3((c.x + 1f) * 0.5f, (c.y + 1f) * 0.5f, -v.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 v = WorldToViewportPoint(p);
			return new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 p)
		{
			Matrix4x4 inv = (Projection() * View()).inverse;
			Vector3 near = inv.MultiplyPoint(new Vector3(p.x * 2f - 1f, p.y * 2f - 1f, -1f));
			Vector3 far = inv.MultiplyPoint(new Vector3(p.x * 2f - 1f, p.y * 2f - 1f, 1f));
			Vector3 dir = (far - near).normalized;
			Vector3 fwd = transform.forward;
			float along = Vector3.Dot(dir, fwd);
			return near + dir * ((p.z - nearClipPlane) / (along != 0f ? along : 1f));
		}
		public Vector3 ScreenToWorldPoint(Vector3 p) { return ViewportToWorldPoint(new Vector3(p.x / pixelWidth, p.y / pixelHeight, p.z)); }
		public Vector3 ScreenToViewportPoint(Vector3 p) { return new Vector3(p.x / pixelWidth, p.y / pixelHeight, p.z); }
		public Ray ViewportPointToRay(Vector3 p)
		{
			Vector3 a = ViewportToWorldPoint(new Vector3(p.x, p.y, nearClipPlane));
			Vector3 b = ViewportToWorldPoint(new Vector3(p.x, p.y, nearClipPlane + 1f));
			return new Ray(a, b - a);
		}
		public Ray ScreenPointToRay(Vector3 p) { return ViewportPointToRay(ScreenToViewportPoint(p)); }
	}

	public class Light : Behaviour
	{
		public LightType type = LightType.Point;
		public Color color = Color.white;
		public float intensity = 1f;
	}

	public static class RenderSettings
	{
		public static Color ambientLight = new Color(0.2f, 0.2f, 0.2f, 1f);
		public static bool fog;
	}

	public static class QualitySettings
	{
		public static int vSyncCount = 1;
	}
}

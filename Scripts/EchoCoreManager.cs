/*
 * Pushes scene light colours and positions into global shader vectors, switches on one lighting
 * shader keyword, and drives a pooled effect-event system. Awake publishes Instance, sets the
 * shader globals and allocates the pool. Start repeats the shader setup and warms shaders.
 * LateUpdate processes all pending events each frame. Because of ExecuteInEditMode, these
 * callbacks also run in the editor.
 */
using UnityEngine;

[ExecuteInEditMode]
public class EchoCoreManager : MonoBehaviour
{
	//max echofx in per frame
	public int maxEchoFXEvents = 32;
	public bool PointLight = false;
	public bool DirectionalLight = true;
	public bool LightProbes = false;
	public bool dynamicAdd = true;
	
	
	/// <summary>
	/// Assigned in Awake, so the last manager to wake is the one stored here.
	/// </summary>
	public static EchoCoreManager Instance;
	
	public virtual void OnDestroy()
	{
		EchoGameObject._systemInitFlag = false;
	}
	
	void Awake()
	{
		Instance = this;
		SetShaders();
		
		try
		{
			EchoFXEvent.PoolAlloc(maxEchoFXEvents,dynamicAdd);
		}
		catch
		{
		}
		

	}
	void Start()
	{
		// Repeated here so that lights or ambient changes made during other objects' Awake are
		// picked up.
		SetShaders();
		//预热所有shader实例
		Shader.WarmupAllShaders();
	}
	void LateUpdate()
	{
		try
		{
			EchoFXEvent.ProcessAllInUpdate();
		}
		catch{}
	}
		
	public void SetShaders()
	{
		
		
		//设置灯光参数
		Light[] lights = FindObjectsOfType(typeof(Light)) as Light[];
		// Each light of a given type writes the same global, so the last light of that type found
		// wins.
		foreach (Light light in lights)
		{
			switch (light.type)
			{
				case LightType.Directional:
					// Colour times intensity, then doubled per channel: intensity 0.5 with colour
					// (1,0.8,0.6,1) gives (1,0.8,0.6,1).
					Vector4 dirPower = light.intensity * light.color * new Vector4(2, 2, 2, 2);
					Shader.SetGlobalVector("_echoDirLightColor", dirPower);
					dirPower.x =  light.transform.position.x;
					dirPower.y =  light.transform.position.y;
					dirPower.z =  light.transform.position.z;
					dirPower.w = 1.0f;
					Shader.SetGlobalVector("_echoDirLightPos", dirPower);
					break;
				case LightType.Point:
					Vector4 spotPower = light.intensity * light.color * new Vector4(2, 2, 2, 2);
					Shader.SetGlobalVector("_echoPointLightColor", spotPower);
					break;
			}
		}
		
		Vector4 globlePower = (Vector4)RenderSettings.ambientLight;
		Shader.SetGlobalVector("_echoAmbientLightColor", globlePower);
		
		// Light probes take precedence over both light flags. Exactly one of the four ECHO_
		// keywords ends up enabled; with both light flags false, ECHO_DIRECTIONAL is still chosen.
		if (LightProbes)
		{
			Shader.DisableKeyword("ECHO_POINTANDDIRECTIONAL");
			Shader.DisableKeyword("ECHO_POINT");
			Shader.DisableKeyword("ECHO_DIRECTIONAL");
			Shader.EnableKeyword("ECHO_LIGHTPROBE");		
		}
		else
		{
			Shader.DisableKeyword("ECHO_LIGHTPROBE");
			if (PointLight && DirectionalLight)
			{
				Shader.EnableKeyword("ECHO_POINTANDDIRECTIONAL");
				Shader.DisableKeyword("ECHO_POINT");
				Shader.DisableKeyword("ECHO_DIRECTIONAL");
			}
			else if (PointLight)
			{
				Shader.DisableKeyword("ECHO_POINTANDDIRECTIONAL");
				Shader.EnableKeyword("ECHO_POINT");
				Shader.DisableKeyword("ECHO_DIRECTIONAL");
			}
			else
			{
				Shader.DisableKeyword("ECHO_POINTANDDIRECTIONAL");
				Shader.DisableKeyword("ECHO_POINT");
				Shader.EnableKeyword("ECHO_DIRECTIONAL");
			}
		}		
	}
}

/*
 * Static helpers that open the gem mix result module by its prefab path at depth -50 and pass the
 * result to its controller. Close unloads the module and shows the joystick again.
 */
using UnityEngine;
using com.obrevel.xy.modules.pet.dto;

public class ProxyGemMixResultModule : MonoBehaviour 
{
	private const string NAME = "Prefabs/Module/MainView/TabView/TabIntensifyContent/GemMixResultContainer";

	public static GameObject Open(GemAutoMixResultDto dto)
	{
		GameObject gameObject = ModuleManager.Instance.OpenModule(NAME, -50);
		GemMixResultController controller = gameObject.GetComponent<GemMixResultController>();

		controller.Open (dto);

		return gameObject;
	}

	public static void Close()
	{
		GameObject gameObject = ModuleManager.Instance.CloseModule(NAME);
        UIManager.Instance.ShowJoystick();
    }
}

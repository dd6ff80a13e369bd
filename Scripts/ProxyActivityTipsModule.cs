/*
 * Opens the tip detail prefab as a function module, hands the tip to its panel controller, and
 * closes it by the same path.
 */
using UnityEngine;

public class ProxyActivityTipsModule : MonoBehaviour
{
	private const string NAME = "Prefabs/Module/ActivityTipsPrefab/ActivityTipsPanelPrefab";

	public static void Open(ActivityTipsVO itemInfo)
	{
		GameObject container = ModuleManager.Instance.OpenFunModule(NAME);
		container.GetComponentInChildren<ActivityTipsPanelController>().Open(itemInfo);
	}

	public static void Close()
	{
		ModuleManager.Instance.CloseFunModule(NAME);
	}
}

/*
 * Opens the change-equipment picker module at the given depth and passes the items, selection
 * callback, texts and close callback to its ChangeEquipController. If the module manager returns
 * no container, Open does nothing. Close shuts the module at the same path.
 */
using UnityEngine;
using System.Collections.Generic;
using cn.gecko.player.msg;
using System;

public class ProxyChangeEquipModule : MonoBehaviour
{
	private const string NAME = "Prefabs/Module/MainView/TabView/TabPetContent/PetEquipment/ChangeEquipContainer";

    /// <summary>
    /// Open's own depth default is -10, not this value.
    /// </summary>
    public static int defaultLayerDepath = -18;

    public static void Open (List<PackItemDto> filteredDtos, Action<PackItemDto> selectDelegate, string defaultUniqueId = null, string tips = "", string buttonText="", string tipOnEmpty = "",int depth=-10, Action closeViewCallBack =null)
    {
        GameObject container = ModuleManager.Instance.OpenModule(NAME,depth);

        if (container==null)
        {
            return;
        }

        ChangeEquipController controller = container.GetComponent<ChangeEquipController>();
        controller.Show (filteredDtos, selectDelegate, defaultUniqueId, tips, buttonText, tipOnEmpty, closeViewCallBack);
    }

    public static void Close ()
    {
        ModuleManager.Instance.CloseModule(NAME);
    }
}

/*
 * Asks the server for the player's new-player benefit and opens the window only from the response
 * callback, passing it the returned data.
 */
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.services;
using UnityEngine;
using cn.gecko.broadcast;

public class ProxyNewGuyModule
{
    private const string NAME = "Prefabs/Module/NewGuyPrefab/NewGuyModulePrefab";

    public ProxyNewGuyModule()
    {
    }

    public static void Open()
    {
        ServiceRequestAction.CallbackDelegate callback = delegate(GeneralResponse e) {
            // The response is stored in PlayerModel even when it isn't a NewGuyBenefitDto, in
            // which case the cast gives null. The window opens only for a non-null dto.
            NewGuyBenefitDto dto = e as NewGuyBenefitDto;
            PlayerModel.Instance.setNewGuyBenefitDto(dto);
            if (dto != null)
            {
                GameObject gameObject = ModuleManager.Instance.OpenFunModule("Prefabs/Module/NewGuyPrefab/NewGuyModulePrefab", -10);
                gameObject.GetComponentInChildren<NewGuyController>().Show(dto);
            }
        };
        ServiceRequestAction.requestServer(NewGuyService.myNewGuyBenefit(), I18nMessagesManager.gettext("个人新手福利"), callback, null, null, null, null, null);
    }

    public static void Close()
    {
        ModuleManager.Instance.CloseFunModule("Prefabs/Module/NewGuyPrefab/NewGuyModulePrefab");
    }
}

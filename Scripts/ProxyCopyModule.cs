/*
 * Opens the copy window after checking the copy config and the player's level, then asks the
 * server for the player's copy state and feeds it to the controller. canClickCopy blocks further
 * Open calls from a successful reply until Close runs. module holds the opened window, so repeated
 * Open calls do not open it twice.
 */
using cn.gecko.broadcast;
using com.obrevel.xy.modules.copy.data;
using com.obrevel.xy.modules.copy.dto;
using com.obrevel.xy.services;
using UnityEngine;
using com.obrevel.xy.modules.scene.data;

public class ProxyCopyModule
{
    private const string NAME = "Prefabs/Module/PlayerCopyPrefab/PlayerCopyContent";
    private const string _NAME = "Prefabs/NpcUI/NpcDialogue";
    private const string CopyPassInfo = "Prefabs/Module/PlayerCopyPrefab/CopyPassInfo";
    private static Copy copy;
    private static int _copyId;
    /// <summary>
    /// Set to the copy's exit scene id on a successful server reply.
    /// </summary>
    public static int sceneId;
    private static GameObject module;

    public ProxyCopyModule() { }

    private static bool canClickCopy = true;
    public static void Open(int copyId)
    {
        // A successful earlier reply blocks entry until Close resets this flag.
        if (!canClickCopy) return;
        _copyId = copyId;
        copy = DataCache.getDtoByCls<Copy>(_copyId);
        if (copy == null)
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("copy数据为空！！！！！！"));
            return;
        }
        // For example, minGrade 30 with player grade 25 blocks entry and shows a tip naming level
        // 30.
        if (PlayerModel.Instance.GetPlayer().grade < copy.minGrade)
        {
            TipManager.AddRedTip(copy.minGrade + I18nMessagesManager.gettext("级才能进入"));
            return;
        }
        // The window and the server request happen only while module is null; otherwise the call
        // only updates _copyId and copy.
        if (module == null)
        {
            module = ModuleManager.Instance.OpenFunModule(NAME, FunctionUI.MAIN_FRONT);
            SetCopyInfo();
        }
    }



    private static void SetCopyInfo()
    {
        ServiceRequestAction.requestServer(CopyService.openCopy(_copyId), I18nMessagesManager.gettext("请求副本数据中")
            , GetPlayerCopyDtoSuccessed, GetPlayerCopyDtoFailed);
    }

    private static Copy GetCopy(int copyId)
    {
        return DataCache.getDtoByCls<Copy>(copyId);
    }

    private static void GetPlayerCopyDtoSuccessed(GeneralResponse e)
    {
        // The flag is cleared only on success, so a failed request leaves Open clickable.
        canClickCopy = false;
        // The config is read again by _copyId, not through the static copy field.
        sceneId = GetCopy(_copyId).exitSceneId;
        PlayerCopyDto copyDto = e as PlayerCopyDto;
        module.GetComponent<CopyController>().SetCopyId(_copyId, copyDto);
    }
    private static void GetPlayerCopyDtoFailed(ErrorResponse e)
    {

        TipManager.AddRedTip(e.message);
        // Close resets canClickCopy and shuts the window after a failed request.
        Close();

    }


    public static void Close()
    {
        canClickCopy = true;
        ModuleManager.Instance.CloseFunModule(NAME);
    }
}

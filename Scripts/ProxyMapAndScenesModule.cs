/*
 * Opens the map window and picks one of three views from CurrTabType. It refuses to open when the
 * current scene has no province map or auto hang-up is on. Close calls the controller's Distory on
 * the closed module.
 */
using UnityEngine;
using com.obrevel.xy.modules.scene.dto;

public class ProxyMapAndScenesModule : MonoBehaviour
{
    private const string NAME = "Prefabs/Module/ScenesNpc/MapAndScenesWin";
    /// <summary>
    /// 1 selects the world map, 2 (the default) the area map, and any other value the scene view.
    /// </summary>
    public static int CurrTabType = 2;
    public static void Open()
    {
        SceneDto dto = WorldManager.Instance.getWorldModel().GetSceneDto();
        // A green tip is shown only for the missing-map case; the hang-up case below returns
        // silently.
        if (dto == null || dto.sceneMap.provinceMap == null)
        {
            TipManager.AddGreenTip(I18nMessagesManager.gettext("当前场景不能使用世界地图"));
            return;
        }

        if (PlayerModel.Instance.CheckAutoHangUp())
        {
            return;
        }
        GameObject mainModule = ModuleManager.Instance.OpenFunModule(NAME, -10);
		//初始设置为透明,或者调用其它接口时使其一直保持可见
		mainModule.GetComponentInChildren<MapAndScenesWinController>().setInvisible();
        if (CurrTabType == 1)
        {
            mainModule.GetComponentInChildren<MapAndScenesWinController>().OnWorldMapBtn();
        }
        else if (CurrTabType == 2)
        {
            mainModule.GetComponentInChildren<MapAndScenesWinController>().OnAreaMapBtn();
        }
        else
        {
            mainModule.GetComponentInChildren<MapAndScenesWinController>().OnSceneBtn();
        }

    }

    public static void Close()
    {
       GameObject module =  ModuleManager.Instance.CloseFunModule(NAME);
		//解决 莫名的问题 有时候只加载点 ，不加载背景，所以会白屏
		if(module!=null)
		{
	       module.GetComponentInChildren<MapAndScenesWinController>().Distory();			
		}
	   
    }
}

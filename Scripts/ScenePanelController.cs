/*
 * Drives a three-level map browser: a world list of area maps, an area list of the provinces under
 * `_worldAreaMapId`, and a zone list of the scenes in one province. Each `Set*` method clears all
 * three containers, shows only its own, fills it with button cells wired back to a click handler
 * on this controller, then sets the title and the return button. A click either goes down a level
 * or closes the module and starts path finding to the chosen scene. `_worldAreaMapId` is the
 * shared state that decides which area's provinces are listed and which world button counts as "go
 * deeper". `Start` opens the panel at the player's current scene.
 */
using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.scene.dto;

public class ScenePanelController : MonoBehaviour
{
    private GameObject _worldSceneButtonCellPrefab;
    private GameObject _areaSceneButtonCellPrefab;
    private GameObject _zoneSceneButtonCellPrefab;
    public GameObject MyPositionButton;
    public GameObject ReturnButton;
    public UILabel ZoneNameLabel;
    public GameObject ZoneSceneLine;
    public GameObject ScrollBar;
    public UITable WorldScenePanel;
    public UITable AreaScenePanel;
    public UIGrid ZoneScenePanel;

    /// <summary>
    /// Area whose provinces `SetAreaScene` lists. `OnWorldceneButtonClick` compares clicks against
    /// it, and `SetZoneScene` puts it first in the candidate path list. `OnClickMyPositionButton`
    /// overwrites it from the current scene.
    /// </summary>
    private int _worldAreaMapId = 1700;

    private bool _worldAreaMode = true;

    private void Awake()
    {
        // The prefabs are loaded here, before `Start`, because `Start` builds cells from them
        // through `OnClickMyPositionButton`.
        _worldSceneButtonCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/ScenesNpc/WorldSceneButtonCell") as GameObject;
        _areaSceneButtonCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/ScenesNpc/AreadSceneButtonCell") as GameObject;
        _zoneSceneButtonCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/ScenesNpc/ZoneSceneButtonCell") as GameObject;
    }

    private void Start()
    {
        // If there is no scene DTO, or the scene is neither an area map nor a province scene with
        // `sceneType` other than 3, nothing is populated here.
        OnClickMyPositionButton();
    }

    /// <summary>
    /// Linear scan that returns true when the current scene's map id is also the id of some
    /// `AreaMap` entry. An empty cache gives false.
    /// </summary>
    private bool isAreaAreaMap(SceneDto sceneDto)
    {
        List<AreaMap> arrayByClsWithoutSort = DataCache.getArrayByClsWithoutSort<AreaMap>();
        for (int i = 0; i < arrayByClsWithoutSort.Count; i++)
        {
            AreaMap areaMap = arrayByClsWithoutSort[i];
            if (areaMap.id == sceneDto.sceneMap.id)
            {
                return true;
            }
        }
        return false;
    }

    private void SetWorldScene()
    {
        // All three containers are cleared, not just the one being shown, so no cells from the
        // previously shown level remain.
        Utility.clearNGUIContainer(WorldScenePanel.transform);
        Utility.clearNGUIContainer(AreaScenePanel.transform);
        Utility.clearNGUIContainer(ZoneScenePanel.transform);

        WorldScenePanel.gameObject.SetActive(true);
        AreaScenePanel.gameObject.SetActive(false);
        ZoneScenePanel.gameObject.SetActive(false);

        ZoneSceneLine.SetActive(false);
        ScrollBar.SetActive(false);
        List<AreaMap> arrayByCls = DataCache.getArrayByCls<AreaMap>();
        for (int i = 0; i < arrayByCls.Count; i++)
        {
            AreaMap areaMap = arrayByCls[i];
            GameObject gameObject = NGUITools.AddChild(WorldScenePanel.gameObject, _worldSceneButtonCellPrefab);
            gameObject.GetComponent<WorldSceneButtonCell>().SetData(areaMap);
            // `UIButtonMessage` calls the handler by its string name on this object, so renaming a
            // handler means changing this string too.
            UIButtonMessage uIButtonMessage = gameObject.AddComponent<UIButtonMessage>();
            uIButtonMessage.target = base.gameObject;
            uIButtonMessage.functionName = "OnWorldceneButtonClick";
        }
        WorldScenePanel.Reposition();
        ZoneNameLabel.text = I18nMessagesManager.gettext("世界地图");
        // World is the top level, so there is nothing to return to.
        ReturnButton.SetActive(false);
    }

    private void SetAreaScene()
    {
        Utility.clearNGUIContainer(WorldScenePanel.transform);
        Utility.clearNGUIContainer(AreaScenePanel.transform);
        Utility.clearNGUIContainer(ZoneScenePanel.transform);
        WorldScenePanel.gameObject.SetActive(false);
        AreaScenePanel.gameObject.SetActive(true);
        ZoneScenePanel.gameObject.SetActive(false);

        ZoneSceneLine.SetActive(false);
        ScrollBar.SetActive(false);
        List<ProvinceMap> arrayByCls = DataCache.getArrayByCls<ProvinceMap>();
        for (int i = 0; i < arrayByCls.Count; i++)
        {
            ProvinceMap provinceMap = arrayByCls[i];
            // Only showable provinces of the current area get a button. For example, with
            // `_worldAreaMapId` 1700, a province with `areaMapId` 1700 and `showable` false is
            // skipped.
            if (provinceMap.areaMapId == _worldAreaMapId && provinceMap.showable)
            {
                GameObject gameObject = NGUITools.AddChild(AreaScenePanel.gameObject, _areaSceneButtonCellPrefab);
                gameObject.GetComponent<AreaSceneButtonCell>().SetData(provinceMap);
                UIButtonMessage uIButtonMessage = gameObject.AddComponent<UIButtonMessage>();
                uIButtonMessage.target = base.gameObject;
                uIButtonMessage.functionName = "OnAreaSceneButtonClick";
            }
        }
        AreaScenePanel.Reposition();
        // The title is looked up as a `SceneMap` with the same id as the area map, so every area
        // id used here must also key a `SceneMap` entry.
        ZoneNameLabel.text = DataCache.getDtoByCls<SceneMap>(_worldAreaMapId).name;
        ReturnButton.SetActive(true);
    }

    private void SetZoneScene(SceneMap sceneMap)
    {
        Utility.clearNGUIContainer(WorldScenePanel.transform);
        Utility.clearNGUIContainer(AreaScenePanel.transform);
        Utility.clearNGUIContainer(ZoneScenePanel.transform);
        // The scroll panel's position and clip range are reset to fixed values, so each zone list
        // opens with the same placement and visible region whatever was scrolled before.
        ZoneScenePanel.transform.localPosition = new Vector3(40f, -120f, 0f);
        ZoneScenePanel.GetComponent<UIPanel>().clipRange = new Vector4(170f, 0f, 420f, 160f);
        WorldScenePanel.gameObject.SetActive(false);
        AreaScenePanel.gameObject.SetActive(false);
        ZoneScenePanel.gameObject.SetActive(true);
        ZoneSceneLine.SetActive(true);
        ScrollBar.SetActive(true);
        // The caller must pass a scene whose `provinceMap` is set. `OnClickMyPositionButton`
        // checks this, and `OnAreaSceneButtonClick` passes the province's entrance scene.
        ProvinceMap provinceMap = sceneMap.provinceMap;
        List<SceneMap> arrayByClsWithoutSort = DataCache.getArrayByClsWithoutSort<SceneMap>();
        // Candidates are the area id followed by every scene of this province in cache order.
        List<int> list = new List<int>();
        list.Add(_worldAreaMapId);
        for (int i = 0; i < arrayByClsWithoutSort.Count; i++)
        {
            SceneMap sceneMap2 = arrayByClsWithoutSort[i];
            if (sceneMap2.provinceMapId == provinceMap.id)
            {
                list.Add(sceneMap2.id);
            }
        }
        // The path finder's returned list replaces the candidates, so the cells' order and
        // membership come from it, not from cache order.
        list = MissionGuidePathFinder.Instance.GetMapPathList(list);
        for (int j = 0; j < list.Count; j++)
        {
            int sceneId = list[j];
            GameObject gameObject = NGUITools.AddChild(ZoneScenePanel.gameObject, _zoneSceneButtonCellPrefab);
            gameObject.GetComponent<ZoneSceneButtonCell>().SetData(DataCache.getDtoByCls<SceneMap>(sceneId));
            UIButtonMessage uIButtonMessage = gameObject.AddComponent<UIButtonMessage>();
            uIButtonMessage.target = base.gameObject;
            uIButtonMessage.functionName = "OnZoneSceneButtonClick";
        }
        ZoneScenePanel.Reposition();
        ZoneNameLabel.text = provinceMap.name;
        ReturnButton.SetActive(true);
    }

    private void OnWorldceneButtonClick(GameObject button)
    {
        WorldSceneButtonCell component = button.GetComponent<WorldSceneButtonCell>();
        AreaMap map = component.map;
        // Clicking the current area drills into its provinces. Any other area closes the module
        // and travels to the `SceneMap` with that area's id.
        if (map.id == _worldAreaMapId)
        {
            SetAreaScene();
        }
        else
        {
            ProxyMapAndScenesModule.Close();
            SceneMap dtoByCls = DataCache.getDtoByCls<SceneMap>(map.id);
            MissionGuidePathFinder.Instance.FindScene(dtoByCls);
        }
    }

    private void OnAreaSceneButtonClick(GameObject button)
    {
        AreaSceneButtonCell component = button.GetComponent<AreaSceneButtonCell>();
        ProvinceMap map = component.map;
        // A province button opens the zone list through its entrance scene, and `SetZoneScene`
        // derives the province back from that scene.
        SetZoneScene(DataCache.getDtoByCls<SceneMap>(map.entranceSceneId));
    }

    private void OnZoneSceneButtonClick(GameObject button)
    {
        ZoneSceneButtonCell component = button.GetComponent<ZoneSceneButtonCell>();
        SceneMap map = component.map;
        SceneDto sceneDto = WorldManager.Instance.getWorldModel().GetSceneDto();
        // Picking the scene the player is already in only shows a tip and neither closes the panel
        // nor path-finds.
        if (sceneDto.sceneMap.id == map.id)
        {
            TipManager.AddGreenTip(I18nMessagesManager.gettext("您已经在此场景了"));
        }
        else
        {
            ProxyMapAndScenesModule.Close();
            MissionGuidePathFinder.Instance.FindScene(map);
        }
    }

    public void OnClickMyPositionButton()
    {
        SceneDto sceneDto = WorldManager.Instance.getWorldModel().GetSceneDto();
        if (sceneDto != null)
        {
            // An area-map scene sets the area to the scene itself and shows its provinces. A
            // province scene sets the area to its province's area and shows that province's zone
            // list.
            if (isAreaAreaMap(sceneDto))
            {
                _worldAreaMapId = sceneDto.sceneMap.id;
                SetAreaScene();
            }
            else if (sceneDto.sceneMap.provinceMap != null && sceneDto.sceneMap.sceneType != 3)
            {
                _worldAreaMapId = sceneDto.sceneMap.provinceMap.areaMapId;
                SetZoneScene(sceneDto.sceneMap);
            }
        }
    }

    public void OnClickReturnButton()
    {
        // Goes up one level: area to world, otherwise to area. The world level hides this button,
        // so the else branch is reached from the zone level.
        if (NGUITools.GetActive(AreaScenePanel.gameObject))
        {
            SetWorldScene();
        }
        else
        {
            SetAreaScene();
        }
    }
}

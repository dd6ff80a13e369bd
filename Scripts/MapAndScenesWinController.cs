using UnityEngine;

/// <summary>
/// The map window: a world map tab, an area map tab (both in worldMapPanel) and a scene list tab
/// (scenePanel). The window opens transparent (setInvisible) and shows itself once a tab is
/// chosen. ProxyMapAndScenesModule opens it on the tab last used.
/// </summary>
public class MapAndScenesWinController : MonoBehaviour
{
    public UIPanel panel;
    public WorldMapPanelController worldMapPanel;
    public ScenePanelController scenePanel;
    public UICheckbox worldMapTab;
    public UICheckbox areaMapTab;
    public UICheckbox sceneTab;

    private bool _inited = false;

    private void Init()
    {
        if (!_inited)
        {
            _inited = true;
            worldMapPanel.Init(this);
        }
    }

    public void setInvisible()
    {
        panel.alpha = 0f;
    }

    public void OnWorldMapBtn()
    {
        ShowTab(1);
        worldMapPanel.OpenWorldMap();
    }

    public void OnAreaMapBtn()
    {
        ShowTab(2);
        worldMapPanel.OpenAreaMap();
    }

    public void OnSceneBtn()
    {
        ShowTab(3);
    }

    /// <summary>
    /// The world map went into an area: the area tab becomes the current one.
    /// </summary>
    public void OpenAreaMap()
    {
        ProxyMapAndScenesModule.CurrTabType = 2;
        SetTab(areaMapTab, true);
    }

    public void OnCloseBtn()
    {
        ProxyMapAndScenesModule.Close();
    }

    public void Distory()
    {
        if (_inited)
        {
            worldMapPanel.Distory();
        }
    }

    private void ShowTab(int tabType)
    {
        Init();
        ProxyMapAndScenesModule.CurrTabType = tabType;
        panel.alpha = 1f;
        NGUITools.SetActive(worldMapPanel.gameObject, tabType != 3);
        NGUITools.SetActive(scenePanel.gameObject, tabType == 3);
        SetTab(worldMapTab, tabType == 1);
        SetTab(areaMapTab, tabType == 2);
        SetTab(sceneTab, tabType == 3);
    }

    private static void SetTab(UICheckbox tab, bool isChecked)
    {
        if (tab != null && tab.isChecked != isChecked)
        {
            tab.isChecked = isChecked;
        }
    }
}

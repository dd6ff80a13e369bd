using UnityEngine;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.scene.dto;

/// <summary>
/// A scene's spot on an area map image; SceneId is set in the map prefab. Unexplored scenes are
/// tinted grey, the player's current scene blinks until Stop. A click walks the hero to the scene
/// and closes the map window.
/// </summary>
public class SceneButtonCell : MonoBehaviour
{
    private const float BLINK_SECONDS = 0.5f;

    public int SceneId;

    private bool _isHere;
    private bool _flicker;
    private float _time;

    public void SetData(AreaMapSceneDto dto, bool isHere, bool showTransmit, AreaMapDto areaMapDto)
    {
        _isHere = isHere;
        _flicker = isHere;
        _time = 0f;
        UISprite sprite = GetComponentInChildren<UISprite>();
        if (sprite != null)
        {
            bool explored = dto != null && dto.explored;
            sprite.color = explored ? new Color(1f, 1f, 1f) : new Color(0.56078434f, 0.56078434f, 0.56078434f);
            sprite.alpha = 1f;
        }
    }

    public void Stop()
    {
        _flicker = false;
        UISprite sprite = GetComponentInChildren<UISprite>();
        if (sprite != null)
        {
            sprite.alpha = 1f;
        }
    }

    void Update()
    {
        if (!_flicker)
        {
            return;
        }
        _time += Time.deltaTime;
        UISprite sprite = GetComponentInChildren<UISprite>();
        if (sprite != null)
        {
            sprite.alpha = ((int)(_time / BLINK_SECONDS)) % 2 == 0 ? 1f : 0.4f;
        }
    }

    void OnClick()
    {
        if (_isHere)
        {
            TipManager.AddGreenTip(I18nMessagesManager.gettext("您已经在此场景了"));
            return;
        }
        SceneMap map = DataCache.getDtoByCls<SceneMap>(SceneId);
        if (map == null)
        {
            return;
        }
        ProxyMapAndScenesModule.Close();
        MissionGuidePathFinder.Instance.FindScene(map);
    }
}

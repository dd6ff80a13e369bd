using UnityEngine;
using com.obrevel.xy.modules.scene.data;

/// <summary>
/// List cell for a province map; highlighted when the player's current scene lies in it.
/// </summary>
public class AreaSceneButtonCell : MonoBehaviour {

	public UILabel nameLabel;
	public UISprite selectSprite;
	public UISprite background;

	private ProvinceMap _map;

	public void SetData(ProvinceMap map) {
		_map = map;

		SetSelectMode(WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.provinceMapId == map.id);
	}

	private void SetSelectMode(bool selected) {

		this.nameLabel.text = _map.name;

		// Same look as the area map cells: gold text and select background for the current one.
		this.nameLabel.color = NGUITools.ParseColor(selected?"fecc6b":"ffffff",0);
		this.background.spriteName = selected?"btn_select":"btn_normal";
		this.selectSprite.gameObject.SetActive(selected);
	}

	public ProvinceMap map {
		get {
			return _map;
		}
	}
}

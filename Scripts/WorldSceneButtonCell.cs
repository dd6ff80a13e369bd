/*
 * Renders one area map as a button, highlighted when its id equals the id of the current scene's
 * sceneMap.
 */
using UnityEngine;
using com.obrevel.xy.modules.scene.data;

public class WorldSceneButtonCell : MonoBehaviour {

	public UILabel nameLabel;
	public UISprite selectSprite;
	public UISprite background;
	
	private AreaMap _map;

	public void SetData(AreaMap map) {
		_map = map;

		if(WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.id == map.id) {
			SetSelectMode(true);
		} else {
			SetSelectMode(false);
		}
	}

	/// <summary>
	/// Selection switches the label colour, the background sprite and the select marker together;
	/// the name is read from _map, so SetData must have stored it first.
	/// </summary>
	private void SetSelectMode(bool selected) {

		this.nameLabel.text = _map.name;

		this.nameLabel.color = NGUITools.ParseColor(selected?"fecc6b":"ffffff",0);
		this.background.spriteName = selected?"btn_select":"btn_normal";
		this.selectSprite.gameObject.SetActive(selected);
	}

	public AreaMap map {
		get {
			return _map;
		}
	}

	
}

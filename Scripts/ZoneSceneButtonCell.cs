/*
 * Renders one scene map as a button, highlighted when it is the current scene's map, with its
 * level text coloured by how the map's grade compares with the player's grade.
 */
using UnityEngine;
using com.obrevel.xy.modules.scene.data;

public class ZoneSceneButtonCell : MonoBehaviour {

	public UILabel nameLabel;
	public UISprite selectSprite;
	public UISprite background;
	public UILabel lvLabel;

	private SceneMap _map;

	public void SetData(SceneMap map) {
		_map = map;

		if(WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.id == map.id) {
			SetSelectMode(true);
		} else {
			SetSelectMode(false);
		}

		string color = "ffffff";

		// With player grade 30, maps of grade 20 or lower are green, maps above 35 are red, and 21
		// to 35 stay white; only lvLabel uses this colour.
		if(map.grade <= PlayerModel.Instance.GetPlayer().grade - 10) {
			color = "00ff00";
		} else if(map.grade > PlayerModel.Instance.GetPlayer().grade + 5) {
			color = "ff0000";
		}

		// An empty or missing description clears the level label.
		if(!string.IsNullOrEmpty(map.gradeDescription)) {
			lvLabel.text = AppUtils.createColorText(map.gradeDescription, color);
		} else {
			lvLabel.text = string.Empty;
		}
	}

	private void SetSelectMode(bool selected) {
		
		this.nameLabel.text = _map.name;
		
		this.nameLabel.color = NGUITools.ParseColor(selected?"fecc6b":"ffffff",0);
		this.background.spriteName = selected?"btn_select":"btn_normal";
		this.selectSprite.gameObject.SetActive(selected);
	}
	
	public SceneMap map {
		get {
			return _map;
		}
	}
}

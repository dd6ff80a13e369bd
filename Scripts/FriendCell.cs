/*
 * Shows one friend row. setData fills in the name, the "Lv" grade and a gender icon, and clears
 * the highlight. A click hands the stored relation to the owning IFriendPane, which decides the
 * selection.
 */
using com.obrevel.xy.modules.friend.dto;
using UnityEngine;

public class FriendCell : MonoBehaviour {
	public UILabel nameLabel;
	public UILabel lvLabel;
	public UIFilledSprite selecteSprite;
	public UISprite genderSprite;
	private IFriendPane _parent;
	private bool _isSelect;
	private FriendRelationDto _dto;
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void setData(FriendRelationDto dto,IFriendPane parent) {
		_parent = parent;
		_dto = dto;
		SetSelect (false);
		nameLabel.text = _dto.player.nickname;
		lvLabel.text = "Lv " + _dto.player.grade;
		// Gender 0 picks the "nv" sprite; every other value picks "nan".
		if (_dto.player.gender == 0) {
			genderSprite.spriteName = "nv";
		} else {
			genderSprite.spriteName = "nan";
		}
	}
	
	public void SetSelect(bool b) {
		_isSelect = b;
		selecteSprite.enabled = _isSelect;
	}
	
	public FriendRelationDto getData() {
		return _dto;
	}
	
	public void OnClick() {
		_parent.showFriend (_dto);
	}
}

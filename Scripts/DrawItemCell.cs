/*
 * Displays one pet draw entry as a selectable list cell. setData stores the id, resets the cell to
 * its unselected look and fills the labels from the cached PetDraw record for that id. setSelect
 * builds its sprite name from the stored id, so setData must run first.
 */
using com.obrevel.xy.modules.pet.data;
using UnityEngine;

public class DrawItemCell : MonoBehaviour {
	public UISprite iconSprite;
	public GameObject nameGroup;
	public UILabel nameLbl;
	public UILabel levellbl;

	public GameObject eff;
	private PetDraw _petDraw;
	private int _id;

	private bool _isActivation;
	/// <summary>
	/// Every call resets the cell to unselected before the labels are refilled.
	/// </summary>
	public void setData (int id)
	{
		_id = id;
		setSelect (false);
		setName ();
	}

	public int getId ()
	{
		return _id;
	}

	public void setSelect (bool b)
	{
		if (b) {
			// For id 3, selecting gives the sprite "Lv3s" and deselecting gives "Lv3"; the effect
			// object is shown only while selected.
			iconSprite.spriteName = "Lv" + _id + "s";
		} else {
			iconSprite.spriteName = "Lv" + _id;
		}
		eff.SetActive(b);
	}

	private void setName ()
	{
		_petDraw = DataCache.getDtoByCls<PetDraw> (_id);
		if (_petDraw != null) {
			// Ids 2 to 5 each wrap both the name and the level range in their own hex color. Any
			// other id shows plain text. The range fills the localized template with minLevel then
			// maxLevel.
			if (_id == 2) {
				nameLbl.text = AppUtils.createColorText (_petDraw.name, "5cd880");
				levellbl.text = AppUtils.createColorText (AppUtils.toText (I18nMessagesManager.gettext ("品阶:{}-{}"), new object[] {
					_petDraw.minLevel.ToString (),
					_petDraw.maxLevel.ToString ()
				}), "5cd880");
					} else if (_id == 3) {
				nameLbl.text = AppUtils.createColorText (_petDraw.name, "4cadff");
				levellbl.text = AppUtils.createColorText (AppUtils.toText (I18nMessagesManager.gettext ("品阶:{}-{}"), new object[] {
					_petDraw.minLevel.ToString (),
					_petDraw.maxLevel.ToString ()
				}), "4cadff");} else if (_id == 4) {
				nameLbl.text = AppUtils.createColorText (_petDraw.name, "bc7bff");
				levellbl.text = AppUtils.createColorText (AppUtils.toText (I18nMessagesManager.gettext ("品阶:{}-{}"), new object[] {
					_petDraw.minLevel.ToString (),
					_petDraw.maxLevel.ToString ()
				}), "bc7bff");} else if (_id == 5) {
				nameLbl.text = AppUtils.createColorText (_petDraw.name, "ffc939");
				levellbl.text = AppUtils.createColorText (AppUtils.toText (I18nMessagesManager.gettext ("品阶:{}-{}"), new object[] {
					_petDraw.minLevel.ToString (),
					_petDraw.maxLevel.ToString ()
				}), "ffc939");
					} else {
				nameLbl.text = _petDraw.name;
				levellbl.text = AppUtils.toText (I18nMessagesManager.gettext ("品阶:{}-{}"), new object[] {
					_petDraw.minLevel.ToString (),
					_petDraw.maxLevel.ToString ()
				});
					}
			} else {
			// With no cached record for the id, only the name label is set, so the level label
			// keeps whatever text it had before.
			nameLbl.text = I18nMessagesManager.gettext ("无数据");
			}
	}
}

/*
 * Draws the held item on the cursor: Set shows the icon, quality and count, and Clear hides them.
 */
using UnityEngine;

public class UIEquipmentCursorItem : MonoBehaviour
{
	public UISprite mQualitySprite;
	public UILabel mCountLabel;
	private UIAtlas mIconAtlas;
	private UISprite mIconSprite;
	private string mIconSpriteName;
	
	/// <summary>
	/// Remembers the child sprite's original atlas and name so Clear can restore them.
	/// </summary>
	void Start () {
		mIconSprite = GetComponentInChildren<UISprite>();
		mIconAtlas = mIconSprite.atlas;
		mIconSpriteName = mIconSprite.spriteName;
	}
	
	public void SetCount(int count) {
		mCountLabel.text = count.ToString();
		// A count of 1 or less hides the number, so single items show no count.
		mCountLabel.alpha = count > 1 ? 1 : 0;
	}

	public void Set(UIAtlas iconAtlas, string iconSpriteName, int count, int quality) {
		mIconSprite.atlas = iconAtlas;
		mIconSprite.spriteName = iconSpriteName;
		mIconSprite.MakePixelPerfect();
		SetCount(count);
		mQualitySprite.spriteName = "ItemQuality_" + quality;
		mIconSprite.alpha = 1;
		mQualitySprite.alpha = 1;
	}
	
	public void Clear() {
		mIconSprite.atlas = mIconAtlas;
		mIconSprite.spriteName = mIconSpriteName;
		mIconSprite.MakePixelPerfect();
		mIconSprite.alpha = 0;
		mCountLabel.alpha = 0;
		mQualitySprite.alpha = 0;
	}
}

/*
 * Shows one activity reward item in a cell. setData looks up the item's cached data by id and sets
 * its icon, its name with the count, and an optional quality frame. It also prepares the tooltip
 * text and then applies the claim state. The tooltip group starts hidden, and OnShowTips opens it
 * only after setData has resolved a pack item that carries an item.
 */
using UnityEngine;
using com.obrevel.xy.modules.receive.dto;
using cn.gecko.player.msg;

/**
 * 活动item
 */
public class ActivityItemCell : MonoBehaviour
{
	public UISprite itemQualitySprite;
	public UISprite itemSprite;
	public UILabel nameLbl;
	public UILabel rewardTipslbl;
	public GameObject rewardTipsGroup;
	public GameObject selectSprite;
	public IconAtlasSprite iconAtlasSprite;
 
	private PackItemDto _itemDto;
	
	void Start ()
	{
	}
		
	void Update ()
	{
	}
	
	public void setData(int itemId,int count,int state)
	{
		NGUITools.SetActive(rewardTipsGroup, false);
		cn.gecko.player.data.GeneralItem item = DataCache.getDtoByCls<cn.gecko.player.data.GeneralItem>(itemId);
		// When no icon component was assigned, it is fetched from the item sprite's object on
		// first use and reused after that.
		if (iconAtlasSprite == null) {
			iconAtlasSprite = AppUtils.GetComponent<IconAtlasSprite>(itemSprite.gameObject);
		}
			
		// An id with no cached data leaves the icon, name and tooltip unchanged, but the state is
		// still applied below.
		if (item != null) {
			//图标
			iconAtlasSprite.UpdateIcon(item.icon);
			_itemDto = PackItemUtils.getPackitemDto(itemId);
			ItemTipManager.Instance.showItem(_itemDto,rewardTipslbl);

			if (item is com.obrevel.xy.modules.player.data.XYItem) {
				itemQualitySprite.gameObject.SetActive(true);
				// Quality feeds both the frame sprite name and the name color; for example,
				// quality 3 gives the sprite "ItemQuality_3".
				itemQualitySprite.spriteName = "ItemQuality_" + (item as com.obrevel.xy.modules.player.data.XYItem).quality;
				nameLbl.text = AppUtils.createColorText(item.name, PackItemUtils.getItemNameColorStr((item as com.obrevel.xy.modules.player.data.XYItem).quality)) + "x" + count;
			} else {
				itemQualitySprite.gameObject.SetActive(false);
				nameLbl.text = item.name + "x" + count;
			}
		}

		setState(state);
	}

	public void setState(int state)
	{
		//0未满足 1可领取,2已领取
		if (state == 0) {
			NGUITools.SetActive(selectSprite, true);
		} else if (state == 1) {
			NGUITools.SetActive(selectSprite, true);
		} else {
			NGUITools.SetActive(selectSprite, false);
		}
	}

	public void OnShowTips()
	{
		if (_itemDto != null && _itemDto.item != null) {
			NGUITools.SetActive(rewardTipsGroup, true);
		}
	}
	
	public void OnCloseTips()
	{
		NGUITools.SetActive(rewardTipsGroup, false);
	}
}

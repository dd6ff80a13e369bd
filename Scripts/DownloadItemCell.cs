/*
 * Shows one reward item as an icon, an optional quality frame, a coloured name with its count, and
 * a hideable tips panel. setData fills the cell from cached item data and writes the tip text into
 * rewardTipslbl ahead of time. OnShowTips and OnCloseTips later only toggle rewardTipsGroup, and
 * the panel opens only after setData has resolved the item.
 */
using UnityEngine;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.player.data;
using cn.gecko.player.data;

public class DownloadItemCell : MonoBehaviour {

    public UISprite itemQualitySprite;
    public UISprite itemSprite;
    public UILabel rewardTipslbl;
    public UILabel nameLbl;
    public GameObject rewardTipsGroup;

    /// <summary>
    /// Fetched on the first setData call and reused on later calls.
    /// </summary>
    private IconAtlasSprite iconAtlasSprite;
    /// <summary>
    /// Set by setData only when the item id resolves; OnShowTips checks it before opening the tips.
    /// </summary>
    private PackItemDto _itemDto;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// data init
    /// </summary>
    /// <param name="itemId">Item id.</param>
    /// <param name="count">Item count.</param>
    public void setData(int itemId, int count) {
        // Hides a tips panel left open from earlier data, since the same cell can be filled again.
        NGUITools.SetActive(rewardTipsGroup, false);
        if (iconAtlasSprite == null)
        {
            iconAtlasSprite = AppUtils.GetComponent<IconAtlasSprite>(itemSprite.gameObject);
        }

        GeneralItem item = DataCache.getDtoByCls<GeneralItem>(itemId);
        // An unknown id leaves the icon, name and quality from any earlier call unchanged.
        if (item != null)
        {
            iconAtlasSprite.UpdateIcon(item.icon);

            _itemDto = PackItemUtils.getPackitemDto(itemId);
            ItemTipManager.Instance.showItem(_itemDto, rewardTipslbl, null, true);

            // Only XYItem carries a quality; for example, quality 3 with count 5 selects sprite
            // "ItemQuality_3" and shows the name in that quality's colour followed by "x5".
            if (item is XYItem)
            {
                itemQualitySprite.gameObject.SetActive(true);
                itemQualitySprite.spriteName = "ItemQuality_" + (item as XYItem).quality;
                nameLbl.text = AppUtils.createColorText(item.name, PackItemUtils.getItemNameColorStr((item as XYItem).quality)) + "x" + count;
            }
            else
            {
                itemQualitySprite.gameObject.SetActive(false);
                nameLbl.text = item.name + "x" + count;
            }
        }
    }

    public void OnShowTips()
    {
        if (_itemDto != null && _itemDto.item != null)
        {
            NGUITools.SetActive(rewardTipsGroup, true);
        }
    }

    public void OnCloseTips()
    {
        NGUITools.SetActive(rewardTipsGroup, false);
    }
}

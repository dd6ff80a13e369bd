/*
 * Fills a tooltip label for a single item or a list of reward items, then stretches the two
 * background sprites to fit the text. Both SetData overloads write the label first and then call
 * SetBounds. SetBounds measures the widgets under the label's parent, so the height reflects the
 * new text.
 */
using System;
using cn.gecko.player.data;
using cn.gecko.player.msg;
using UnityEngine;
using com.obrevel.xy.modules.player.data;
public class ShowItemTipController : MonoBehaviour
{
    public Transform tipBgSprite_1;
    public Transform tipBgSprite_2;
    public UILabel contentLbl;
    private int distance = 10;
    private XYItem xyItem;
    void Start()
    {

    }

    public void SetData(GeneralItem generalItem)
    {
        String name = String.Empty;
        // XYItem tips are rendered by ItemTipManager through a PackItemDto wrapper. Other items
        // show their name and description on two lines.
        if (generalItem is XYItem)
        {
			PackItemDto packItemDto = new PackItemDto();
			packItemDto.item = (generalItem as XYItem);
			this.xyItem = packItemDto.item;
			ItemTipManager.Instance.showItem(packItemDto, this.contentLbl);
        }
        else
        {
            name = generalItem.name + "\n" + generalItem.description;

            contentLbl.text = name;
            xyItem = null;
        }
        SetBounds(contentLbl.transform.parent);
    }

    void SetBounds(Transform _transf)
    {
        Bounds mainBound = NGUIMath.CalculateRelativeWidgetBounds(_transf);
        // Only the y scale changes. For example, a content height of 80 gives a scale of 90 with
        // distance 10.
        tipBgSprite_1.localScale = new Vector3(tipBgSprite_1.localScale.x, mainBound.size.y + distance, tipBgSprite_1.localScale.z);
		tipBgSprite_2.localScale = tipBgSprite_1.localScale;
		// Aligns the label's y with the first background.
		contentLbl.transform.localPosition = new Vector3(contentLbl.transform.localPosition.x, tipBgSprite_1.localPosition.y, contentLbl.transform.localPosition.z);
    }

    public void SetSelect(bool b)
    {
        this.gameObject.SetActive(b);
    }

    public void SetData(ItemConfig tempItemConfig)
    {
        if (tempItemConfig == null)
            return;
        String name = String.Empty;
        // itemCount is read at the same index as itemId, so it needs at least as many entries. Ids
        // with no cached item are skipped.
        for (int i = 0; i < tempItemConfig.itemId.Count; i++)
        {
            GeneralItem tempGeneralItem = DataCache.getDtoByCls<GeneralItem>(tempItemConfig.itemId[i]);
            if (tempGeneralItem == null)
                continue;

            if (tempGeneralItem is XYItem)
            {
                // NGUI colour markup: the quality colour opens before the name, and [-] closes it
                // after each line.
                name += "[" + AppUtils.GetColorByItemQualityToString((tempGeneralItem as XYItem).quality) + "]" + tempGeneralItem.name + " x " + tempItemConfig.itemCount[i] + "\n[-]";
            }
            else
            {
                name += tempGeneralItem.name + " x " + tempItemConfig.itemCount[i] + "\n" + "[-]";
            }
        }
        contentLbl.text = name;
        SetBounds(contentLbl.transform.parent);
    }
}

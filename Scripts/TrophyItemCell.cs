/*
 * Shows one trophy entry, either an item from an ItemDto or a pet looked up by id, with its icon,
 * a quality-coloured name and a quality frame. Both setters fetch the IconAtlasSprite from
 * iconSprite's object on first use and reuse it after that.
 */
using UnityEngine;
using System;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.player.data;

public class TrophyItemCell : MonoBehaviour 
{
    public UILabel nameLabel;
    public UISprite iconSprite;
    public UISprite itemQualitySprite;
    public IconAtlasSprite iconAtlasSprite;
    public UISprite itemPetLevleSprite;

	void Start () 
	{
	
	}
	
	void Update () 
	{
	
	}
    public void setItemData(ItemDto dto)
    {
        if (iconAtlasSprite == null) 
        {
            iconAtlasSprite = AppUtils.GetComponent<IconAtlasSprite>(iconSprite.gameObject);
        }

        iconAtlasSprite.UpdateIcon(dto.item.icon);

        if (dto.item is XYItem)
        {
            XYItem item = dto.item as XYItem;
            // A count of 0 leaves off the "x" suffix. Otherwise, quality 3 with count 5 shows the
            // coloured name plus "x5" and the frame sprite "ItemQuality_3".
            if (dto.itemCount == 0)
            {
                nameLabel.text = item.name.createColorText(PackItemUtils.getItemNameColorStr(item.quality));
            }
            else
            {
                nameLabel.text = item.name.createColorText(PackItemUtils.getItemNameColorStr(item.quality)) + "x" + dto.itemCount;
            }
            itemQualitySprite.gameObject.SetActive(true);
            itemQualitySprite.spriteName = "ItemQuality_" + item.quality;
        
		}
        else 
        {
            itemQualitySprite.gameObject.SetActive(false);
            // Non-XYItem entries always append the count, even 0, and show no frame.
            nameLabel.text = dto.item.name + "x" + dto.itemCount;
        }
    }

    public void setPetData(String petId)
    {
        // int.Parse throws on a non-numeric id. An unknown id only sets the placeholder text and
        // leaves the icon and sprites as they were.
        Pet pet = DataCache.getDtoByCls<Pet>(int.Parse(petId));
        if (pet != null)
        {
            if (iconAtlasSprite == null) 
            {
                iconAtlasSprite = AppUtils.GetComponent<IconAtlasSprite>(iconSprite.gameObject);
            }

            iconAtlasSprite.UpdateIcon(pet.id.ToString());
            nameLabel.text = pet.name.createColorText(AppUtils.GetColorByPetQuality(pet));
            itemQualitySprite.gameObject.SetActive(false);

			//打开宠物品质
			itemPetLevleSprite.gameObject.SetActive(true);
			itemPetLevleSprite.spriteName = AppUtils.GetPetQualityUIAtlasName(pet);
        }
        else
        {
            nameLabel.text = "无数据".gettext();
        }
    }
}

/*
 * Shows one inventory item in a slot: icon, stack count, quality frame, type badge, star level
 * and, for timed dress props, an expiry mask or expired marker. Each setData overload and
 * UpDateItem stores the item data, an optional click callback and a selection flag, then calls
 * upDateView, which either fills every visual for an item or clears them all for an empty slot.
 * Selection is drawn by SetSelect through a scale tween and a tint of the icon. OnClick hands the
 * stored data to the callback while the static currentItemCell points at the clicked cell.
 */
using UnityEngine;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;

public class ItemCell : MonoBehaviour
{
	public UISprite itemIcon;

    public UILabel numlbl;

    public UISprite itemQualitySprite;

    public UISprite bgSprite;

	public UILabel starlbl;

    public UISprite starBg;

    public UISprite typeSprite;

    /// <summary>
    /// 保存遮罩层
    /// </summary>
    public UISprite maskLayerSprite;

    public UISprite datedSprite;

    public IconAtlasSprite iconAtlasSprite;
	
	/// <summary>
	/// Invoked with the stored data by OnClick; the single-argument setData clears it, so clicks on
	/// such a cell do nothing.
	/// </summary>
	private OnItemClick _itemClickCallBack;

	private PackItemDto _dto;

	private bool _isSelect;

    /// <summary>
    /// Set only while a click callback runs, so a handler can find the cell that raised it; null at
    /// all other times.
    /// </summary>
    public static ItemCell currentItemCell;

	public PackItemDto dto{
        get { return _dto; }
    }
	
	void Start()
    {
    }

    /// <summary>
    /// Keeps the existing callback. Because setSelect defaults to true here, the icon is also
    /// returned to its unselected scale and colour.
    /// </summary>
    public void UpDateItem(PackItemDto dto)
    {
        _dto = dto;
        _isSelect = false;
        upDateView();
    }

    public void setData(PackItemDto dto, OnItemClick itemClickCallBack, bool isSelect)
    {
        _dto = dto;
        _itemClickCallBack = itemClickCallBack;
        _isSelect = isSelect;
        upDateView();
    }
    /// <summary>
    /// Passes false to upDateView, so the icon's current scale and tint are left untouched even
    /// though the selection flag is reset.
    /// </summary>
    public void setData(PackItemDto dto, OnItemClick itemClickCallBack)
    {
        _dto = dto;
        _itemClickCallBack = itemClickCallBack;
        _isSelect = false;
        upDateView(false);
    }

    public void setData(PackItemDto dto)
    {
        _dto = dto;
        _itemClickCallBack = null;
        _isSelect = false;
        upDateView(false);
    }

    /// <summary>
    /// With setSelect false the selection visual is not touched, leaving whatever SetSelect last
    /// applied.
    /// </summary>
    public void upDateView(bool setSelect = true)
    {
        // A cell counts as filled only when both the data and its item record exist; otherwise
        // every visual is cleared.
        if (_dto != null && _dto.item != null)
        {
            this.gameObject.name = "ItemCell_" + _dto.itemId;
            itemIcon.gameObject.SetActive(true);
            // The icon helper is looked up from the icon object the first time a filled cell is
            // drawn and reused afterwards.
            if (iconAtlasSprite == null)
            {
                iconAtlasSprite = AppUtils.GetComponent<IconAtlasSprite>(itemIcon.gameObject);
            }
            
            //maintain mask layer false
            this.maskLayerSprite.gameObject.SetActive(false);
            // Both overlays are hidden before the item-specific branches run, so a reused cell
            // drops old overlays; SetItemMaskLayer turns them back on only for dress props that
            // have an expiry.
            this.datedSprite.gameObject.SetActive (false);
            this.iconAtlasSprite.UpdateIcon(_dto.item.icon);

            // A count of one or less shows no number: a count of 5 reads "5", while a count of 1
            // leaves the label empty.
            if ( _dto.count > 1 )
            {
                numlbl.text = "" + _dto.count;
            }
            else
            {
                numlbl.text = "";
            }
            starlbl.text = "";
            starBg.gameObject.SetActive(false);

            if (setSelect)
            {
                SetSelect(_isSelect);
            }

            itemQualitySprite.gameObject.SetActive(true);
            itemQualitySprite.spriteName = "ItemQuality_" + _dto.item.quality;
            // The badge starts hidden and is shown again only by the equipment or treasure
            // branches below.
            typeSprite.gameObject.SetActive(false);

            //装备标记
            if (_dto.item is Equipment)
            {
                Equipment equipmentProps = _dto.item as Equipment;
                // Equipment type 0 gets the ItemPhy badge and type 1 the ItemMagic badge; any
                // other type leaves the badge hidden.
                if (equipmentProps != null)
                {
                    // 物理肉搏类标记
                    if (equipmentProps.type == 0)
                    {
                        typeSprite.gameObject.SetActive(true);
                        typeSprite.spriteName = "ItemPhy";
                    }
                    else if(equipmentProps.type == 1)
                    {
                        typeSprite.gameObject.SetActive(true);
                        typeSprite.spriteName = "ItemMagic";
                    }
                }
                if (_dto.extra != null && _dto.extra is EquipmentDto)
                {
                    EquipmentExtraDto extra = (_dto.extra as EquipmentDto).equipmentExtraDto;
                    // A star id above zero is shown as, for example, "+3" with its background;
                    // zero leaves both hidden.
                    if (extra.starId > 0)
                    {
                        starlbl.text = "+" + extra.starId;
                        starBg.gameObject.SetActive(true);
                    }
                }
            }else if (_dto.item is Props)
            {
                // Checks for a dress prop on its own and may re-show the mask or expired marker
                // that were hidden above.
                SetItemMaskLayer();
                Props props = _dto.item as Props;
                if (props != null )
                {
                    switch(props.logicId)
                    {
                        // For logic id 31 the unique id is looked up with the treasure manager,
                        // and a non-zero result shows the treasureIdentified badge.
                        case 31:
                            if (_dto.uniqueId != null)
                            {
                                int tid = TreasureManager.Instance.GetTreasureIdByUniqueId(_dto.uniqueId);
                                if (tid != 0)
                                {
                                    typeSprite.gameObject.SetActive(true);
                                    typeSprite.spriteName = "treasureIdentified";
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            // Filled cells hide the empty-slot background, which the else branch below shows.
            bgSprite.gameObject.SetActive(false);
        }
        else
        {
            this.gameObject.name = "ItemCell";
            numlbl.text = "";
            // The icon helper can still be null if this cell has never been drawn with an item.
            if(this.iconAtlasSprite != null)
            {
                this.iconAtlasSprite.CleanIcon();
            }
            itemIcon.gameObject.SetActive(false);
            if (setSelect)
            {
                SetSelect(false);
            }
            starlbl.text = "";
            starBg.gameObject.SetActive(false);
            itemQualitySprite.gameObject.SetActive(false);
            bgSprite.gameObject.SetActive(true);
            typeSprite.gameObject.SetActive(false);
            maskLayerSprite.gameObject.SetActive(false);
            datedSprite.gameObject.SetActive (false);
        }
    }
    
    /// <summary>
    /// Only dress props with a positive expiry are affected. expireAt and the current UTC stamp are
    /// treated as milliseconds, and their difference is converted to minutes.
    /// </summary>
    private void SetItemMaskLayer()
    {
        if (_dto != null && _dto.item is DressProp)
        {
            DressProp temp = _dto.item as DressProp;
            if (maskLayerSprite != null)
            {
                if (_dto.expireAt > 0)
                {
                    long currentStamp = SystemTimeManager.Instance.GetUTCTimeStamp();
                    // Example: 30 minutes left is 1,800,000 ms, which gives dely 30; with
                    // applyTime 120 the fill is 1 - 30/120 = 0.75.
                    float dely = (_dto.expireAt - currentStamp)/(60f * 1000f);
                    // Once the expiry has passed, the mask stays hidden and the expired marker is
                    // shown instead.
                    if (dely < 0)
                    {
						if(datedSprite!=null)
						{
							datedSprite.gameObject.SetActive(true);
						}
                    }
                    else
                    {
                        float fillquot = 1- dely/temp.applyTime;
                        maskLayerSprite.gameObject.SetActive(true);
                        maskLayerSprite.fillAmount = fillquot;
                    }
                }
            }
        }
    }

    public PackItemDto getData()
    {
        return _dto;
    }

    /// <summary>
    /// Selecting shrinks the icon to 62 over 0.3 seconds and darkens it to 143/255 grey.
    /// Deselecting snaps it back to 64 and full white with a zero-length tween.
    /// </summary>
    public void SetSelect(bool b)
    {
        _isSelect = b;
        if(b)
        {
            iTween.ScaleTo(itemIcon.gameObject, new Vector3(62, 62, 1), 0.3f);
            itemIcon.color = new Color(143.0f / 255.0f, 143.0f / 255.0f, 143.0f / 255.0f);
        } else {
            iTween.ScaleTo(itemIcon.gameObject, new Vector3(64, 64, 1), 0f);
            itemIcon.color = new Color(1f, 1f, 1f);
        }
    }

    public void OnClick()
    {
        currentItemCell = this;
        if (_itemClickCallBack != null)
        {
            _itemClickCallBack(_dto);
        }
        currentItemCell = null;
    }

    public void SetVisible(bool b)
    {
        NGUITools.SetActiveSelf(gameObject, b);
    }
    public bool IsVisible()
    {
        return NGUITools.GetActive(gameObject);
    }

    public void Destroy()
    {
        NGUITools.Destroy(gameObject);
    }

    public delegate void OnItemClick (PackItemDto dto);
}

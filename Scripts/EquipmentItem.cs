/*
 * Draws an equipment entry (icon, quality frame, type badge, star level) from equipmentDto. When
 * the object has a UICheckbox, it shows the checked state and passes it, with the stored
 * extraObject, to onEquipmentItemStateChanged. Callers set equipmentDto, then call UpdateView.
 */
using UnityEngine;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.player.data;

public class EquipmentItem : MonoBehaviour
{
    public delegate void OnEquipmentItemStateChanged (bool state_, EquipmentItem selfItem_, object extraObject_, EquipmentDto extraData_);
    
    public UISprite _iconSprite;
    public UISprite _frameSprite;
    public UISprite _equipmentTypeSprite;
    public UILabel _starLabel;

    public OnEquipmentItemStateChanged onEquipmentItemStateChanged;
    private Transform mIconTrans;
    //装备引用
    public EquipmentDto equipmentDto { get; set; }

    public object extraObject { get; set; }

    void Awake ()
    {
        // mIconTrans is set only when a UICheckbox exists; UpdateButtonStatus, which runs only
        // from that checkbox, relies on it.
        UICheckbox uicheckbox = gameObject.GetComponent<UICheckbox> ();
        if (uicheckbox != null) {
            mIconTrans = _iconSprite.transform;
            uicheckbox.onStateChange = OnStateChangeFromCheckbox;
        }
    }

    void OnDestroy ()
    {
        equipmentDto = null;
    }

    public void UpdateView ()
    {
        // With no DTO, all four widgets are hidden; a DTO without equipment leaves them as they
        // were.
        if (equipmentDto == null) {
            Clear ();
            return;
        }

        Equipment equipment = equipmentDto.equipment;
        if (equipment != null) {
            _iconSprite.alpha = 1;
            _frameSprite.alpha = 1;
            _iconSprite.spriteName = AppUtils.getItemIcon (equipment.icon);
            _frameSprite.spriteName = string.Format ("ItemQuality_{0}", equipment.quality);
            int starlevel = equipmentDto.equipmentExtraDto.starId;
            // Type 0 shows ItemPhy, type 1 shows ItemMagic, and any other type hides the badge.
            switch (equipment.type) {
            case 0:
                _equipmentTypeSprite.spriteName = "ItemPhy";
                _equipmentTypeSprite.alpha = 1;
                break;
            case 1:
                _equipmentTypeSprite.spriteName = "ItemMagic";
                _equipmentTypeSprite.alpha = 1;
                break;
            default:
                _equipmentTypeSprite.alpha = 0;
                break;
            }
            //set star
            if (starlevel > 0) {
                _starLabel.alpha = 1;
                _starLabel.text = string.Format ("+{0}", starlevel);
            } else {
                _starLabel.alpha = 0;
            }
        }
    }

    void Clear ()
    {
        _iconSprite.alpha = 0;
        _frameSprite.alpha = 0;
        _equipmentTypeSprite.alpha = 0;
        _starLabel.alpha = 0;
    }

    void OnStateChangeFromCheckbox (bool state)
    {
        // The look changes first, then listeners get the new state.
        UpdateButtonStatus (state);
        //ouside implement
        if (onEquipmentItemStateChanged != null) {
            onEquipmentItemStateChanged (state, this, extraObject, equipmentDto);
        }
    }

    void UpdateButtonStatus (bool state)
    {
        if (state) {
            // Checked shrinks the icon to 62 and greys it to 143/255 ≈ 0.56; unchecked restores
            // size 64 and white.
            float colorvalue = (float)143 / 255;
            mIconTrans.localScale = new Vector3 (62, 62, 1);
            _iconSprite.color = new Color (colorvalue, colorvalue, colorvalue);
        } else {
            mIconTrans.localScale = new Vector3 (64, 64, 1);
            _iconSprite.color = new Color (1, 1, 1);
        }
    }

}

/*
 * A grid row view: its property setters only record changes, and Update redraws the name label,
 * count label and quality sprite at most once per frame when something changed. Start forces the
 * first draw. The TSStorageSlot on the same object reaches OnEquipNotify and OnUnequipNotify by
 * name, and these accept three payload types.
 */
using System;
using UnityEngine;
using cn.gecko.player.msg;
using cn.gecko.player.data;
using com.obrevel.xy.modules.player.data;

public class BlendItem :MonoBehaviour {

    /// <summary>
    /// Set by BlendController or OnEquipNotify; UpdateEquipmentName uses it to look up the quality
    /// colour.
    /// </summary>
    public int GemId{get;set;}

    public UILabel _equipmentLabel;
    public UILabel _iconNumberLabel;
    public UISprite _iconQualitySprite;

    private int mNumber;
    private string mEquipmentName;
    private string mQualitySpriteName;
    /// <summary>
    /// Dirty flag set by the setters and Start, cleared in Update before redrawing.
    /// </summary>
    private bool mChanged;

    public int Number{
        get{return mNumber;}
        set{
            // Assigning the current value leaves the flag unset, so no redraw follows.
            if(mNumber != value){
                mNumber = value;
                mChanged = true;
            }
        }
    }

    public string IconQualitySpriteName{
        get{return mQualitySpriteName;}
        set{
            if(mQualitySpriteName != value){
                mQualitySpriteName = value;
                mChanged = true;
            }
        }
    }

    public string EquipmentName{
        get{return mEquipmentName;}
        set{
            if(mEquipmentName != value){
                mEquipmentName = value;
                mChanged = true;
            }
        }
    }

    void Start() {
        mChanged = true;
    }

    void Update() {
        if(mChanged){
            mChanged = false;
            UpdateStatus();
        }
    }

    /// <summary>
    /// Each widget is optional; a missing one is skipped rather than failing.
    /// </summary>
    void UpdateStatus() {
        if(_equipmentLabel != null) {
            UpdateEquipmentName();
        }
        if(_iconNumberLabel != null) {
            UpdateLabel();
        }
        if(_iconQualitySprite != null) {
            UpdateSprite();
        }
    }

    void UpdateEquipmentName() {
        _equipmentLabel.text = mEquipmentName;
        GeneralItem item = DataCache.getDtoByCls<GeneralItem>(GemId);
        Gem gem = item as Gem;
        // An empty row (GemId still 0) or another item type leaves gem null: the colour is kept.
        if(gem != null) {
            _equipmentLabel.color = AppUtils.GetColorByItemQuality(gem.quality);
        }
        bool isEmpty = String.IsNullOrEmpty(_equipmentLabel.text);
        _equipmentLabel.alpha = isEmpty ? 0f : 1f;
    }

    void UpdateLabel() {
        // Only counts above 1 are shown: 1 or 0 clears the text and hides the label.
        _iconNumberLabel.text = mNumber > 1 ? mNumber.ToString() : null;
        bool isEmpty = String.IsNullOrEmpty(_iconNumberLabel.text);
        _iconNumberLabel.alpha = isEmpty ? 0f : 1f;
    }

    void UpdateSprite() {
        _iconQualitySprite.spriteName = mQualitySpriteName;
        _iconQualitySprite.alpha = String.IsNullOrEmpty(mQualitySpriteName) ? 0f : 1f;
    }

    /// <summary>
    /// GemData and GemEmbedData resolve the Gem through DataCache for name and quality, while
    /// PackItemDto carries its item directly; other payload types change nothing.
    /// </summary>
    private void OnEquipNotify(TSInvGameItem item_) {
        if(item_.Data is BlendController.GemData) {
            BlendController.GemData data = item_.Data as BlendController.GemData;
            GeneralItem dtoItem = DataCache.getDtoByCls<GeneralItem>(data.itemId);
            Gem gem = dtoItem as Gem;
            GemId = data.itemId;
            Number = item_.Count;
            EquipmentName = gem.name;
            IconQualitySpriteName = string.Format("ItemQuality_{0}", gem.quality);
        } else if(item_.Data is PackItemDto) {
            PackItemDto dto = item_.Data as PackItemDto;
            GemId = dto.itemId;
            Number = item_.Count;
            EquipmentName = dto.item.name;
            IconQualitySpriteName = string.Format("ItemQuality_{0}", dto.item.quality);
        } else if(item_.Data is EmbedController.GemEmbedData) {
            EmbedController.GemEmbedData data = item_.Data as EmbedController.GemEmbedData;
            GeneralItem dtoItem = DataCache.getDtoByCls<GeneralItem>(data.gemId);
            Gem gem = dtoItem as Gem;
            Number = item_.Count;
            EquipmentName = gem.name;
            GemId = data.gemId;
            IconQualitySpriteName = string.Format("ItemQuality_{0}", gem.quality);
        }
    }

    /// <summary>
    /// Clearing all three hides the name, count and quality sprite on the next Update; GemId is
    /// kept.
    /// </summary>
    private void OnUnequipNotify(TSInvGameItem item_) {
        Number = 0;
        EquipmentName = null;
        IconQualitySpriteName = null;
    }

}

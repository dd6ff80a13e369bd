/*
 * One trick slot. It holds a Trick and its level, draws the icon and level text, and reports
 * clicks through the callback given in SetSprite. It has three states: filled (SetSprite), empty
 * with background shown (SetTrickNull), and cleared with the collider removed (ClearItemData).
 */
using cn.gecko.broadcast;
using UnityEngine;
using com.obrevel.xy.modules.player.data;
using System;
using com.obrevel.xy.modules.pet.dto;

public class TrickItem : MonoBehaviour
{
    public UISprite bgSprite;
    public UISprite trickIcon;
    public UILabel trickLvlbl;
    Trick trick;
    int trickLv;
    Action<TrickItem> SetTrickItem;

    public void SetSprite(Trick _trick, int _trickLv ,Action<TrickItem> SetTrickItem)
    {
        this.SetTrickItem = SetTrickItem;
        trick = _trick;
        trickIcon.gameObject.SetActive(true);
        trickIcon.spriteName = AppUtils.getItemIcon(_trick.icon);
        trickLv = _trickLv;
        // A level of 0 shows no level text.
        trickLvlbl.text = trickLv == 0 ? string.Empty : ("Lv" + trickLv);
        bgSprite.spriteName = "C_1";
        bgSprite.gameObject.SetActive(false);
    }
    public void SetSelect(bool b)
    {
        if (b)
        {
            // Selection shrinks the icon to 62 over 0.3 seconds and greys it. Deselection snaps it
            // back to 64 immediately, with a duration of 0.
            iTween.ScaleTo(trickIcon.gameObject, new Vector3(62, 62, 1), 0.3f);
            trickIcon.color = new Color(143 / 255.0f, 143 / 255.0f, 143 / 255.0f);
        }
        else
        {
            iTween.ScaleTo(trickIcon.gameObject, new Vector3(64, 64, 1), 0f);
            trickIcon.color = new Color(1, 1, 1);
        }
    }
    public void OnClick()
    {
        if (SetTrickItem != null)
        {
            SetTrickItem(this);
        }
    }

    public void ClearItemData()
    {
        trick = null;
        bgSprite.spriteName = "A_12";
        trickIcon.gameObject.SetActive(false);
        trickLvlbl.text = string.Empty;
        BoxCollider bc = GetComponent<BoxCollider>();
        if (bc != null)
        {
            // Removing the collider makes the empty slot stop receiving clicks; PetTrickContent
            // adds it back when the slot is filled.
            NGUITools.Destroy(bc);
        }
    }
    public int GetGrade() {
        return trickLv;
    }
    public Trick GetTrick()
    {
        return trick;
    }
    public void SetTrickNull()
    {
        trick = null;
        bgSprite.gameObject.SetActive(true);
        trickIcon.gameObject.SetActive(false);
        trickLvlbl.text = string.Empty;
        bgSprite.spriteName = "A_12";
        // Only the z position changes, to -1; x and y are kept.
        bgSprite.transform.localPosition = new Vector3(bgSprite.transform.localPosition.x, bgSprite.transform.localPosition.y, -1);
    }
}

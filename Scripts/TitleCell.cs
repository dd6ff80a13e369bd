using UnityEngine;
using com.obrevel.xy.modules.player.data.title;

/// <summary>
/// One title in the player's title page: name and description, grayed while the player does not
/// own it, marked when it is the one worn, highlighted when selected. A click selects it in the
/// page. Clear empties the cell for a page with fewer titles.
/// </summary>
public class TitleCell : MonoBehaviour
{
    public UILabel nameLabel;
    public UILabel descLabel;
    public GameObject selectSprite;
    public GameObject equipSprite;
    public GameObject lockSprite;

    private Title _data;
    private PlayerTitleContent _owner;

    public void setData(Title data, PlayerTitleContent owner, bool owned, bool equipped)
    {
        _data = data;
        _owner = owner;
        nameLabel.text = data.name;
        if (descLabel != null)
        {
            descLabel.text = data.description;
        }
        nameLabel.color = owned ? Color.white : Color.gray;
        SetActive(lockSprite, !owned);
        SetActive(equipSprite, equipped);
        SetActive(selectSprite, false);
    }

    public Title getData()
    {
        return _data;
    }

    public void Clear()
    {
        _data = null;
        nameLabel.text = string.Empty;
        if (descLabel != null)
        {
            descLabel.text = string.Empty;
        }
        SetActive(lockSprite, false);
        SetActive(equipSprite, false);
        SetActive(selectSprite, false);
    }

    public void SetSelect(bool select)
    {
        SetActive(selectSprite, select);
    }

    void OnClick()
    {
        if (_data != null && _owner != null)
        {
            _owner.OnTitleClick(_data);
        }
    }

    private static void SetActive(GameObject go, bool active)
    {
        if (go != null)
        {
            go.SetActive(active);
        }
    }
}

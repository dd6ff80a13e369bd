using System;
using UnityEngine;
using cn.gecko.player.msg;

/// <summary>
/// One bag item in the chat's item picker: its icon and count. A click hands the item to the
/// picker.
/// </summary>
public class PropCell : MonoBehaviour
{
    public UISprite iconSprite;
    public UILabel countLabel;

    private PackItemDto _dto;
    private Action<PackItemDto> _onSelected;

    public void SetData(PackItemDto dto, Action<PackItemDto> onSelected)
    {
        _dto = dto;
        _onSelected = onSelected;
        AppUtils.GetComponent<IconAtlasSprite>(iconSprite.gameObject).UpdateIcon(dto.item.icon);
        if (countLabel != null)
        {
            countLabel.text = dto.count > 1 ? dto.count.ToString() : string.Empty;
        }
    }

    void OnClick()
    {
        if (_dto != null && _onSelected != null)
        {
            _onSelected(_dto);
        }
    }
}

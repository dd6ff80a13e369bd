using System;
using UnityEngine;
using com.obrevel.xy.modules.pet.dto;

/// <summary>
/// One inborn skill series in the pet mix page: its name and points. A click on the cell checks
/// or unchecks it (the checked ones are kept by the mix); the info button shows the skill.
/// </summary>
public class SkillCell : MonoBehaviour
{
    public UILabel nameLabel;
    public UILabel pointLabel;
    public GameObject checkSprite;

    private SkillSeriesDto _data;
    private Action<SkillSeriesDto> _showInfo;
    private bool _selected = false;

    public void setData(SkillSeriesDto dto, Action<SkillSeriesDto> showInfo)
    {
        _data = dto;
        _showInfo = showInfo;
        nameLabel.text = dto.skillSeries != null ? dto.skillSeries.name : string.Empty;
        if (pointLabel != null)
        {
            pointLabel.text = dto.skillPoint.ToString();
        }
        SetSelected(false);
        gameObject.SetActive(true);
    }

    public SkillSeriesDto getData()
    {
        return _data;
    }

    public bool isSelected()
    {
        return _data != null && _selected;
    }

    public void clear()
    {
        _data = null;
        _showInfo = null;
        nameLabel.text = string.Empty;
        if (pointLabel != null)
        {
            pointLabel.text = string.Empty;
        }
        SetSelected(false);
    }

    void OnClick()
    {
        if (_data != null)
        {
            SetSelected(!_selected);
        }
    }

    public void OnInfoBtn()
    {
        if (_data != null && _showInfo != null)
        {
            _showInfo(_data);
        }
    }

    private void SetSelected(bool selected)
    {
        _selected = selected;
        if (checkSprite != null)
        {
            checkSprite.SetActive(selected);
        }
    }
}

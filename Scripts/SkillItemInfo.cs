/*
 * Renders one skill entry: icon, name and a learned or unlearned look. It also reports clicks
 * through the callback passed to SetData. SetData stores all the values and then draws the entry.
 */
using UnityEngine;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.data;
using System;
using com.obrevel.xy.modules.player.dto;
using cn.gecko.broadcast;

public class SkillItemInfo : MonoBehaviour
{
    public UISprite skillSprite;
    public UILabel skillNameLbl;
    public UISprite bgSprite;

    public Skill skill;
    private Action<SkillItemInfo> onClickCallBack;
    //isLean标志该技能是否己经学习,skillPoint为妖灵拥有该技能的技能点；skill为技能实例，count是妖灵技能系列满级时的拥有技能点

    public int skillPoint = 0;
    public SkillSeriesDto skillSeriesDto;
    public bool skillIsLearn;
    public int count = 20;

    void Start()
    {
    }

    public void SetData(int _skillPoint, Skill _skill,SkillSeriesDto _skillSeriesDto, Action<SkillItemInfo> _onClickCallBack, bool _isLearn, int _count)
    {
        skillPoint = _skillPoint;
        skill = _skill;
        skillSeriesDto = _skillSeriesDto;
        onClickCallBack = _onClickCallBack;
        skillIsLearn = _isLearn;
        count = _count;
        JudgeHowToShowTheItem(_isLearn);
    }

    /// <summary>
    /// 设置技能栏的显示
    /// </summary>
    public void JudgeHowToShowTheItem(bool isLearn)
    {
        // With no skill, the sprite and label keep whatever they showed before.
        if(skill==null)
        {
            return;
        }
        skillSprite.spriteName = AppUtils.getItemIcon(skill.icon);
        skillNameLbl.text = skill.name;

        if (isLearn)
        {
            skillSprite.alpha = 1f;
            skillNameLbl.alpha = 1f;

        }
        else
        {
            // Unlearned skills are drawn dimmed, with the name faded more than the icon.
            skillSprite.alpha = 0.6f;
            skillNameLbl.alpha = 0.4f;
        }        
    }

    /// <summary>
    /// Called by NGUI on click; it does nothing until SetData has supplied a callback.
    /// </summary>
    void OnClick()
    {
        if (onClickCallBack != null)
        {
            onClickCallBack(this);
        }
    }

    public void SetSelected(bool b)
    {
        // Selection is shown only by toggling the background sprite.
        bgSprite.enabled = b;
    }

}

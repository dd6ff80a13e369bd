/*
 * A skill-series tab button. It shows the series name and how many of the series' skills are
 * unlocked by the pet's points in that series. Clicking it hands this button to
 * TabPetSkillInfoContent, which then calls SetBtnType to switch the selected or unselected look.
 */
using UnityEngine;
using com.obrevel.xy.modules.pet.dto;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.data;

public class SkillSeriesBtn : MonoBehaviour
{
    TabPetSkillInfoContent tabPetSkillInfoContent;

    public SkillSeriesDto skillSeriesDto;
    public UILabel skillSeriesName;
    public UILabel learnedSkillCountLbl;
    public UISprite btnBgSprite;
    public int learnedSkillCount;

    void Start()
    {
    }

    public void SetData(SkillSeriesDto _skillSeriesDto, TabPetSkillInfoContent _tabPetSkillInfoContent)
    {        
        skillSeriesDto  = _skillSeriesDto;
        skillSeriesName.text = skillSeriesDto.skillSeries.name;
        tabPetSkillInfoContent = _tabPetSkillInfoContent;
        SetSkillCount();
    }

    public void SetSkillCount()
    {
        if (skillSeriesDto !=null)
        {
            // With no series data, the previous count is kept.
            learnedSkillCount =  JudgeLearnedSkillCount();
        }
        if (learnedSkillCount ==0)
        {
            // A zero count shows nothing rather than "0".
            learnedSkillCountLbl.text = string.Empty;
        }
        else
        {
            learnedSkillCountLbl.text = "[f5b219]" + learnedSkillCount;
        }
    }

    /// <summary>
    /// calculate the number of skill of  which pet can learn 
    /// </summary>
    private int JudgeLearnedSkillCount()
    {
        int _learnedSkillCount = 0;
        SkillSeries skillseries = skillSeriesDto.skillSeries;
        // skillPoint is read as a list parallel to skillId and must be at least as long. With
        // thresholds [0, 5, 10] and 6 points the count is 2.
        for (int i = 0; i < skillseries.skillId.Count; i++)
        {
            if (skillseries.skillPoint[i] <= skillSeriesDto.skillPoint)
            {
                _learnedSkillCount++;
            }
        }

        return _learnedSkillCount;
    }

    void SetSkillSeriesBtn()
    {
        // Click handler; it needs SetData to have run first so the tab reference is set.
        tabPetSkillInfoContent.SetSkillSeriesBtn(this);
    }

    public void SetBtnType(bool b)
    {
        if (b)
        {
            SetBtnType("skillSelected", 16);
        }
        else
        {
            SetBtnType("skillSelect" ,12);
        }
    }

    private void SetBtnType(string spiteName ,float size)
    {
        btnBgSprite.spriteName = spiteName;
        // The selected state enlarges the label (16 versus 12).
        skillSeriesName.transform.localScale = new Vector3(size, size, 0);
        // Forces NGUI to redraw the sprite after its name changes.
        btnBgSprite.MarkAsChanged();
    }
}

/*
 * One row in a boss list. From a scene boss record, it colours the name, region and level labels
 * by kill status and player level, picks a state sprite, and runs a countdown through
 * CoolDownManager keyed by boss id. When the countdown ends, the row switches to the unkilled look
 * and reports the boss id through the optional time-up callback. Clicks report the row through the
 * select callback, and the countdown is cancelled when the object is destroyed.
 */
using System;
using UnityEngine;

public class BossListItem : MonoBehaviour
{
    public UILabel _bossNameLbl;
    public UILabel _gradeLbl;
    public UILabel _scenNameLbl;

    public UISprite _stateSprite;	//状态（是否击杀/刷新）

    public UILabel _refreshTimeLbl;
    public UISprite _selectSprite;
    public delegate void CallBackSelect(BossListItem item);
    public CallBackSelect _callBackSelect;

    public delegate void CallBackTimeUp(int sceneBossId_);
    public CallBackTimeUp _callBackTimeUp;

    public com.obrevel.xy.modules.scene.dto.SceneBossDto _sceneBossDto;

    public void SetSceneBossDto(com.obrevel.xy.modules.scene.dto.SceneBossDto sceneBossDto_, CallBackSelect callBackSelect_, CallBackTimeUp callBackTimeUp_ = null)
    {
        // A null record is ignored, so the previous content and callbacks stay in place.
        if (sceneBossDto_ == null)
        {
            return;
        }
        _sceneBossDto = sceneBossDto_;

        _callBackSelect = callBackSelect_;
        _callBackTimeUp = callBackTimeUp_;

        SetContent(); 
    }

    void SetContent()
    {
        if (_sceneBossDto == null)
        {
            return;
        }
        SetLblColor();

        string sceenBossState = string.Empty; //1 : 未被击杀 ; 2 : 已被击杀 ; 3 : 已被逃跑
        // Any status other than 1, 2 or 3 leaves the sprite name empty.
        if (_sceneBossDto.status == 2)
        {
            sceenBossState = "killed";
        }
        else if (_sceneBossDto.status == 3)
        {
            sceenBossState = "runned";
        }
        else if (_sceneBossDto.status == 1)
        {
            sceenBossState = "unKill";
        }
        _stateSprite.spriteName = sceenBossState;

        // The sprite is shown only when no refresh is pending or more than half of the refresh
        // time remains.
        if (!HalfRefreshTime())
        {
            _stateSprite.enabled = false;
        }


        SetRefreshTimeLbl();
    }

    void SetLblColor()
    {
        if(_sceneBossDto == null)
        {
            return;
        }
        // The config Npc is looked up by sceneBossId; only NpcMonster entries update the labels,
        // and other entries leave them unchanged.
        var dto = DataCache.getDtoByCls<com.obrevel.xy.modules.scene.data.Npc>(_sceneBossDto.sceneBossId);
        if (dto != null && dto is com.obrevel.xy.modules.scene.data.NpcMonster)
        {
            var nM = dto as com.obrevel.xy.modules.scene.data.NpcMonster;
            
            // The bracketed hex prefix is NGUI's inline colour markup for the label text.
            _bossNameLbl.text = "[" + GetLblNeedToChangeColor() +"]"+ dto.name;
            _scenNameLbl.text = "[" + GetLblNeedToChangeColor() +"]"+ nM.brushBoss.region;
            _gradeLbl.text = "[" + IsPlayerGradeEngouhToKillBosss(nM) + "]" + nM.tollgate.grade;
        }
    }

    bool HalfRefreshTime()
    {
        if (_sceneBossDto.refreshTimeRemain == 0)
        {
            return true;
        }
        // Example: 4000 remaining of 10000 gives 0.4, which is not above 0.5, so the sprite is
        // hidden.
        if (((float)_sceneBossDto.refreshTimeRemain / (float)_sceneBossDto.bossRefreshTime) > 0.5f)
        {
            return true;
        }
        return false;
    }

    string IsPlayerGradeEngouhToKillBosss(com.obrevel.xy.modules.scene.data.NpcMonster npcMonster)
    {
        // The level label turns red whenever the player's grade is below the tollgate grade for
        // status 1, 2 or 3. Any other status gives white without checking the grade.
        if (_sceneBossDto.status == 1)
        {
            if (PlayerModel.Instance.GetPlayer().grade < npcMonster.tollgate.grade)
            {
                return "ff4d4d";
            }
            return "cb7b76";
        }
        else if (_sceneBossDto.status == 2 || _sceneBossDto.status == 3)
        {
            if (PlayerModel.Instance.GetPlayer().grade < npcMonster.tollgate.grade)
            {
                return "ff4d4d";
            }
            return "4b4748";
        }
        return "ffffff";
    }

    string GetLblNeedToChangeColor()
    {
        if (_sceneBossDto.status == 1)
        {
            return "cb7b76";
        }
        else if (_sceneBossDto.status == 2 || _sceneBossDto.status == 3)
        {
            return "4b4748";
        }
        return "ffffff";
    }

    string GetPetLevelColor(int petId_)
    {
        com.obrevel.xy.modules.pet.data.Pet dto = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.Pet>(petId_);
        if (dto == null)
        {
            return "ffffff";
        }
        return AppUtils.GetColorByPetQuality(dto);
    }

    void SetRefreshTimeLbl()
    {
        if (_sceneBossDto.refreshTimeRemain > 0)
        {
            // The key from GetTimeName is the same one OnDestroy uses to cancel this countdown.
            CoolDownManager.Instance.SetupCoolDown(GetTimeName(), _sceneBossDto.refreshTimeRemain, UpdateRefreshTime, WhenFinish);
        }
        else
        {
            _refreshTimeLbl.text = string.Empty;
        }
    }

    void UpdateRefreshTime(long refreshTime_)
    {
        // Converts milliseconds to hh:mm:ss using the Hours component, which drops whole days; for
        // example, 90,061,000 ms shows 01:01:01.
        TimeSpan ts = TimeSpan.FromMilliseconds(refreshTime_);

        var t = string.Format("{0:D2}:{1:D2}:{2:D2}", ts.Hours, ts.Minutes, ts.Seconds);

        _refreshTimeLbl.text = "[" + GetLblNeedToChangeColor() + "]"+ t;
    }

    /// <summary>
    /// _sceneBossDto.status is not changed here, so the colours recomputed by SetLblColor still
    /// follow the old status.
    /// </summary>
    void WhenFinish()
    {
        _refreshTimeLbl.text = string.Empty;
        _stateSprite.enabled = true;
        _stateSprite.spriteName = "unKill";
        SetLblColor();

        if (_callBackTimeUp != null)
        {
            _callBackTimeUp(_sceneBossDto.sceneBossId);
        }
    }

    void OnDestroy()
    {
        CoolDownManager.Instance.CancelCoolDown(GetTimeName());
    }

    string GetTimeName()
    {
        return "boss:" + _sceneBossDto.sceneBossId;
    }


    public void SetSelect(bool b)
    {
        // The highlight is toggled by activating its object; a row without a highlight sprite
        // ignores the call.
        if (_selectSprite == null)
        {
            return;
        }
        _selectSprite.gameObject.SetActive(b);
    }


    #region 点击

    void OnClick()
    {
        if (_callBackSelect != null)
        {
            _callBackSelect(this);
        }
    }

    #endregion
}

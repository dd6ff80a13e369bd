/*
 * Works out a tip flag that is on when any pet in the player's lineup, starting or bench, has
 * enough unspent skill points to afford a next step in some skill series. GetDataByService caches
 * the player's lineup and evaluates it at once. JudgePetSkillAllInLineup runs JudgeSkillInPet on
 * each pet, which compares RemainSkillPoint with GetNextSkillNeedPoint. Each assignment to
 * showTipMark pushes the flag to BaseUIInfoManager and the optional callback. All state lives in
 * one static instance, and ClearData resets it.
 */
using UnityEngine;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.pet.dto;
public class PetLineupSkillUIInfoModel : BaseUIInfo
{

    /// <summary>
    /// Snapshot of the player's lineup taken by GetLineupDtp; while it is null the tip is off and
    /// JugdePetInLineup returns false.
    /// </summary>
    LineupDto _lineupDto = null;
    public delegate void CallBackTipMarkState(bool b);
    public CallBackTipMarkState _callBackTipMarkState;
    #region 数据
    bool _showTipMark = false;

    #endregion
    

    static PetLineupSkillUIInfoModel instance = new PetLineupSkillUIInfoModel();
    public static PetLineupSkillUIInfoModel Instance
    {
        get
        {
            return instance;
        }
    }
    public override void GetDataByService(BaseUIInfo.CallBackServiceFinish callBack)
    {
        base.GetDataByService(callBack);
        GetLineupDtp();
    }

    /// <summary>
    /// 得到阵容
    /// </summary>
    void GetLineupDtp()
    {
        // With no player loaded, this returns without touching the cached lineup or the tip, so
        // earlier values stay in place.
        if (PlayerModel.Instance.GetPlayer() == null)
        {
            
            return;
        }
        this._lineupDto = PlayerModel.Instance.GetPlayer().lineupDto;
        JudgePetSkillAllInLineup();
    }

    /// <summary>
    /// Checks starting slots first, then bench slots, and stops at the first pet that qualifies;
    /// pets with a null petDto count as not qualifying.
    /// </summary>
    public void JudgePetSkillAllInLineup()
    {
        if (this._lineupDto == null)
        {
            this.showTipMark = false;
            return;
        }
        
       for( int n = 0; n <this._lineupDto.first.Count;n++)
       {
          PetDto dto =  this._lineupDto.first[n].petDto;
          if (JudgeSkillInPet(dto))
          {
              this.showTipMark = true;
              return;
          }
         
       }

       for (int m = 0; m < this._lineupDto.bench.Count; m++)
       {
           PetDto dto = this._lineupDto.bench[m].petDto;
           if (JudgeSkillInPet(dto))
           {
               this.showTipMark = true;
               return;
           }

       }
        // Reached only when no pet qualifies, and also when both lists are empty.
        this.showTipMark = false;

    }

    /// <summary>
    /// Example: 5 points remaining and a cheapest affordable step of 3 gives true; 2 remaining
    /// against a step of 3 gives false.
    /// </summary>
    public bool JudgeSkillInPet(PetDto dto)
    {
        bool b = false;
        if (dto == null)
        {
            return b;
        }
        int remainPoint = RemainSkillPoint(dto);
        int nextSkillNeedPoint = GetNextSkillNeedPoint(dto, remainPoint);
        if (remainPoint >= nextSkillNeedPoint)
        {
            b = true;
        }
        return b;
    }

    /// <summary>
    /// 宠物剩余的技能点
    /// </summary>
    /// <param name="petDto"></param>
    /// <returns></returns>
    public int RemainSkillPoint( PetDto petDto)
    {
        // Remaining points are the pet's total skillPoint minus the points already put into every
        // series. Example: total 12, series holding 5 and 4 gives 3. The result can be negative.
        int userPoint = 0;//用掉的点数
        int remainPoint = 0;//剩余的点数
        int skillpoint = petDto.skillPoint;

        for (int n = 0; n < petDto.petSkillDto.skillSeriesDtos.Count; n++)
        {
            userPoint += petDto.petSkillDto.skillSeriesDtos[n].skillPoint;
        }

        remainPoint = skillpoint - userPoint;
      
        return remainPoint;
    }
    /// <summary>
    /// 最近的加点技能需要的点数
    /// </summary>
    /// <param name="petDto"></param>
    /// <param name="remainPoint"></param>
    /// <returns></returns>
    public int GetNextSkillNeedPoint(PetDto petDto,int remainPoint)
    {
       
        
        // 10000 is the result when nothing is found. Since it exceeds any normal remainder, it
        // keeps JudgeSkillInPet false.
        int needSkillPoint = 10000;
        if (petDto == null)
        {
            return needSkillPoint;
        }
        for (int n = 0, t = petDto.petSkillDto.skillSeriesDtos.Count; n < t; n++)
        {

            SkillSeriesDto skillSeriesId = petDto.petSkillDto.skillSeriesDtos[n];
            // skillSeries.skillPoint holds rising cumulative thresholds. Each threshold above the
            // points already spent in the series yields a step cost: the gap to the previous
            // threshold, or the threshold itself at index 0.
            for (int m = 0, v = skillSeriesId.skillSeries.skillPoint.Count; m < v; m++)
            {

                if (skillSeriesId.skillPoint < skillSeriesId.skillSeries.skillPoint[m])
                {
                    if (m > 0)
                    {
                        needSkillPoint = skillSeriesId.skillSeries.skillPoint[m] - skillSeriesId.skillSeries.skillPoint[m - 1];
                    }
                    else
                    {
                        needSkillPoint = skillSeriesId.skillSeries.skillPoint[m];
                    }
                    // Returns the first affordable cost. Example: thresholds [2,5,9], spent 3,
                    // remaining 3: index 1 costs 5-2=3, which is affordable and returned. With
                    // remaining 2, index 1 (3) and index 2 (9-5=4) both fail, and 4 is returned,
                    // still above the remainder.
                    if (remainPoint >= needSkillPoint)
                    {
                        return needSkillPoint;
                    }
                }

            }

        }

        return needSkillPoint;

    }


    /// <summary>
    /// 判断选择的宠物是否在阵容中
    /// </summary>
    /// <param name="petId"></param>
    /// <returns></returns>
    public bool JugdePetInLineup(string petId)
    {
        // Compares pet ids with string equality against the cached lineup, starting slots first
        // and then bench. Lineup changes after GetDataByService are not seen.
        bool b = false;
        if (this._lineupDto == null)
        {
            return b;
        }
        for (int n = 0; n < _lineupDto.first.Count; n++)
        {
           
            if (_lineupDto.first[n].petDto.id == petId)
            {
                b = true;
                return b;
            }
           
        }
        for (int v = 0; v < _lineupDto.bench.Count; v++)
        {

            if (_lineupDto.bench[v].petDto.id == petId)
            {
                b = true;
                return b;
            }

        }
        return b; 
    }


    public bool showTipMark
    {
        get
        {
            return _showTipMark;
        }
        // Every assignment notifies the manager and the callback, even when the value is
        // unchanged.
        set
        {
            _showTipMark = value;
            BaseUIInfoManager.Instance.SetPetSkillState(_showTipMark);
            if (this._callBackTipMarkState != null)
            {
                this._callBackTipMarkState(this._showTipMark);
            }
        }
    }
    

    public override void ClearData()
    {
        this._lineupDto = null;
        // Writes the field directly instead of the setter, so neither BaseUIInfoManager nor the
        // callback hears of the reset.
        this._showTipMark = false;
        this._callBackServiceFinish = null;
        this._callBackTipMarkState = null;
      
    }
}

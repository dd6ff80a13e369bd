/*
 * Fetches tower info from the server and turns its remaining count into a tip flag for
 * BaseUIInfoManager and an optional listener. GetDataByService sends the request with the
 * service-finish flag set, no data callback and showTip false. On success, the DTO is cached and
 * the flag updated, then the service-finish callback and the data callback run in that order. On
 * failure, only the finish callback runs. When the tower permission check fails, no request is
 * sent and finish runs only if asked for.
 */
using UnityEngine;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.tower.dto;
public class TowerUIInfoModel : BaseUIInfo
{
    public delegate void CallBackGetData(TowerDto towerDto);
    public CallBackGetData _callBackGetDataFinish;

    public delegate void CallBackTipMarkState(bool b);
    public CallBackTipMarkState _callBackTipMarkState;
    #region 数据
   
    
    TowerDto _towerDto = null;
   

    bool _showTipMark = false;
    /// <summary>
    /// Decides whether the response handlers call CallBackWhenSerivceFinish. It is set per request,
    /// so a later request overrides an earlier one still in flight.
    /// </summary>
    bool _needToServiceNext = true;
    #endregion
    

    static TowerUIInfoModel instance = new TowerUIInfoModel();
    public static TowerUIInfoModel Instance
    {
        get
        {
            return instance;
        }
    }
    public override void GetDataByService(BaseUIInfo.CallBackServiceFinish callBack)
    {
        base.GetDataByService(callBack);
        this._needToServiceNext = true;
        SendRequestToService(true, null, false);
    }
   

    
    
    /// <summary>
    /// 发那些
    /// </summary>
    /// <param name="needToServiceNext"></param>
    public void SendRequestToService(bool needToServiceNext = true,CallBackGetData callbackGetData =null,bool showTip = true)
    {
        // When permission is denied, neither flag nor callback is stored, so callbackGetData is
        // never called for this request.
        if ( !FunctionPermissionConst.tower(showTip))
        {
            if(needToServiceNext)
            {
                 this.CallBackWhenSerivceFinish();
            }
            
            return;
        }
        this._needToServiceNext = needToServiceNext;
        // Replaces any earlier data callback; passing null clears it.
        this._callBackGetDataFinish = callbackGetData;
        ServiceRequestAction.requestServer(com.obrevel.xy.services.TowerService.info(), I18nMessagesManager.gettext("获取延维塔数据"), OnEnterSuccess, OnEnterFail,null);
    }
    private void OnEnterSuccess(GeneralResponse e)
    {
        // A response of another type casts to null, which turns the tip off.
        this._towerDto = e as TowerDto;
        JugdeTowerCount();
        // The tip is updated before either callback, so callbacks read the current showTipMark.
        if (this._needToServiceNext)
        {
            this.CallBackWhenSerivceFinish();
        }
        if (this._callBackGetDataFinish != null)
        {
            this._callBackGetDataFinish(this._towerDto);
        }
    }

    public void JugdeTowerCount()
    {
        if (this._towerDto == null)
        {
            //默认没有次数
            this.showTipMark = false;
            return;
        }
        // Any positive remainCount turns the tip on; zero or negative turns it off.
        if (this._towerDto.remainCount > 0)
        {
            this.showTipMark = true;
        }
        else
        {
            this.showTipMark = false;
        }
    }




    public bool showTipMark
    {
        get
        {
            return _showTipMark;
        }
        set
        {
            _showTipMark = value;
            BaseUIInfoManager.Instance.SetTowerState(_showTipMark);
            if (this._callBackTipMarkState != null)
            {
                this._callBackTipMarkState(this._showTipMark);
            }
        }
    }
    private void OnEnterFail(GeneralResponse e)
    {
        // The data callback is not called on failure, and the cached DTO from any earlier success
        // stays.
        if (this._needToServiceNext)
        {
            this.CallBackWhenSerivceFinish();
        }
    }
    public override void ClearData()
    {
        this._towerDto = null;
        this._callBackGetDataFinish = null;
        this._callBackServiceFinish = null;
        this._callBackTipMarkState = null;
        // Goes through the setter, so BaseUIInfoManager is told the tip is off. The tip callback
        // was already nulled, so it is not called.
        this.showTipMark = false;
      
    }
}

/*
 * Keeps the pet growth hole states fetched from the server in mGrowths and turns each hole's
 * cooldown end into a CoolDownManager countdown. RequestGrowthEnter loads the states, one request
 * at a time. UpdateGrowth stores a hole and starts, resets or cancels its countdown. The countdown
 * callbacks look up per-hole handler chains that screens register and unregister here. The open,
 * use and reset requests update the same state and then call the matching RequestHandlers set.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.services;

/// <summary>
/// State of the Lingxi Beidou (pet growth holes): which holes are open, the aura cooldown of each
/// hole (run by CoolDownManager under "LingxiBeidou_" + hole id, handlers kept here per hole so a
/// hole that registers before its cooldown starts still hears it), the open / use / reset
/// requests with the screen's outcome handlers, and the dongfu tip mark.
/// </summary>
public class LingxiBeidouManager
{
    /// <summary>
    /// Outcome handlers a screen registers for the open, use and reset requests; the error handler
    /// gets the server's code and message.
    /// </summary>
    public delegate void OnRequestSuccess();
    public delegate void OnRequestError(int errorCode_, string errorMessage_);
    public delegate void OnRequestTimeout();
    public delegate void OnRequestGiveUp();

    public delegate void CallBackTipMarkState(bool b);
    /// <summary>
    /// Called with the new value on every set of showTipMark, even when the value did not change.
    /// </summary>
    public CallBackTipMarkState _callBackTipMarkState;

    /// <summary>
    /// Raised when the hole states came from the server, so the holes on screen refresh.
    /// </summary>
    public delegate void OnGrowthsChanged();
    public OnGrowthsChanged onGrowthsChanged;

    /// <summary>
    /// One multicast set per request kind; each Fire method calls only the matching chain.
    /// </summary>
    private class RequestHandlers
    {
        public OnRequestSuccess onSuccess;
        public OnRequestError onError;
        public OnRequestTimeout onTimeout;
        public OnRequestGiveUp onGiveUp;
    }

    /// <summary>
    /// Gain of a pending use request for one hole, turned into a tip on success.
    /// </summary>
    private class GrowthingData
    {
        public string petId;
        public long exp;
        public int intimacy;
    }

    private const string COOL_DOWN_PREFIX = "LingxiBeidou_";

    private static readonly LingxiBeidouManager instance = new LingxiBeidouManager();

    public static LingxiBeidouManager Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// Hole states by holeId; each successful enter reply refills the whole map.
    /// </summary>
    private Dictionary<int, PlayerPetGrowthDto> mGrowths = new Dictionary<int, PlayerPetGrowthDto>();
    /// <summary>
    /// mLoaded turns true after the first usable enter reply and stays true; mLoading blocks a
    /// second enter request while one is in flight.
    /// </summary>
    private bool mLoaded = false;
    private bool mLoading = false;

    /// <summary>
    /// Per-hole handler chains for updates and finish; the countdown closures read them on every
    /// call.
    /// </summary>
    private Dictionary<int, CoolDownManager.CoolDownTask.OnUpdate> mUpdateHandlers = new Dictionary<int, CoolDownManager.CoolDownTask.OnUpdate>();
    private Dictionary<int, CoolDownManager.CoolDownTask.OnFinished> mFinishHandlers = new Dictionary<int, CoolDownManager.CoolDownTask.OnFinished>();

    private Dictionary<int, GrowthingData> mGrowthingData = new Dictionary<int, GrowthingData>();

    private RequestHandlers mOpenHandlers = new RequestHandlers();
    private RequestHandlers mUseHandlers = new RequestHandlers();
    private RequestHandlers mResetHandlers = new RequestHandlers();

    private bool mShowTipMark = false;
    private bool mContainerOpened = false;

    #region tip mark
    public bool showTipMark
    {
        get
        {
            return mShowTipMark;
        }
        set
        {
            mShowTipMark = value;
            // The base UI hears the mark first, then the registered callback.
            BaseUIInfoManager.Instance.SetLingxiState(mShowTipMark);
            if (_callBackTipMarkState != null)
            {
                _callBackTipMarkState(mShowTipMark);
            }
        }
    }

    /// <summary>
    /// True while the hole screen exists. Opening it clears the tip mark and fetches the hole
    /// states again.
    /// </summary>
    public bool IsLingxiBeidouContainerOpened
    {
        get
        {
            return mContainerOpened;
        }
        set
        {
            mContainerOpened = value;
            // Closing the screen only records false; nothing else happens.
            if (value)
            {
                GuideManager.Instance.ActiveGuideLingxiBeidouTip(false);
                if (mShowTipMark)
                {
                    // Set through the property so the base UI and the callback hear the cleared
                    // mark.
                    showTipMark = false;
                }
                RequestGrowthEnter();
            }
        }
    }

    /// <summary>
    /// Aura full: some open hole (the VIP hole only while the player is VIP) is not cooling down.
    /// Before the hole states are known this is false and they are fetched.
    /// </summary>
    public bool isFull()
    {
        // Asks for the states and answers false until they arrive; onGrowthsChanged then tells
        // listeners to ask again. Example: hole 1 open and cooling, hole 2 open and idle gives
        // true at hole 2.
        if (!mLoaded)
        {
            RequestGrowthEnter();
            return false;
        }
        foreach (KeyValuePair<int, PlayerPetGrowthDto> pair in mGrowths)
        {
            if (pair.Value.hasOpen && !IsCoolDownExist(pair.Key))
            {
                return true;
            }
        }
        return false;
    }
    #endregion tip mark

    #region hole states
    public bool IsHoleOpened(int holeId_)
    {
        PlayerPetGrowthDto dto;
        // An unknown hole counts as not opened.
        return mGrowths.TryGetValue(holeId_, out dto) && dto.hasOpen;
    }

    private void RequestGrowthEnter()
    {
        // mLoading is cleared by the success handler, the error handler and the last handler
        // passed, so a later call can ask again.
        if (mLoading)
        {
            return;
        }
        mLoading = true;
        ServiceRequestAction.requestServer(PetService.petGrowthEnter(), string.Empty, OnGrowthEnterSuccess,
            delegate(ErrorResponse e) { mLoading = false; }, null, null, delegate { mLoading = false; });
    }

    private void OnGrowthEnterSuccess(GeneralResponse e)
    {
        // Cleared first so that even an unusable reply lets a later call ask again.
        mLoading = false;
        PlayerPetGrowthsDto dto = e as PlayerPetGrowthsDto;
        // A reply of another type leaves mLoaded and the old states as they were.
        if (dto == null)
        {
            return;
        }
        mLoaded = true;
        // Holes absent from the reply are dropped, so IsHoleOpened reports them closed.
        mGrowths.Clear();
        if (dto.growths != null)
        {
            // Each hole goes through UpdateGrowth, so its countdown is synced before
            // onGrowthsChanged lets the screens refresh.
            foreach (PlayerPetGrowthDto growth in dto.growths)
            {
                UpdateGrowth(growth);
            }
        }
        if (onGrowthsChanged != null)
        {
            onGrowthsChanged();
        }
    }

    /// <summary>
    /// Keeps the hole's state; a cooldown end still in the future (re)starts its countdown, one
    /// already past ends it.
    /// </summary>
    private void UpdateGrowth(PlayerPetGrowthDto growth_)
    {
        mGrowths[growth_.holeId] = growth_;
        // lastCdTimes is the cooldown's end on the GetUTCTimeStamp clock. An end of 100000 at a
        // current time of 40000 leaves 60000 to count; an end of 0, or one in the past, gives
        // remainTime <= 0.
        long remainTime = growth_.lastCdTimes - SystemTimeManager.Instance.GetUTCTimeStamp();
        if (remainTime <= 0)
        {
            // Ends a running countdown and fires its finish handlers; without a running countdown
            // nothing happens.
            CancelCoolDown(growth_.holeId);
            return;
        }
        if (IsCoolDownExist(growth_.holeId))
        {
            // Resetting keeps the existing task and the closures SetupCoolDown gave it.
            CoolDownManager.Instance.ResetCoolDownTime(GetCoolDownName(growth_.holeId), remainTime);
        }
        else
        {
            SetupCoolDown(growth_.holeId, remainTime);
        }
    }
    #endregion hole states

    #region cool down
    private static string GetCoolDownName(int holeId_)
    {
        // Hole 3 gives "LingxiBeidou_3"; the same name is used for every CoolDownManager call for
        // that hole.
        return COOL_DOWN_PREFIX + holeId_;
    }

    public bool IsCoolDownExist(int holeId_)
    {
        return CoolDownManager.Instance.IsCoolDownExist(GetCoolDownName(holeId_));
    }

    /// <summary>
    /// Remaining cooldown in milliseconds, 0 when the hole is not cooling down.
    /// </summary>
    public long GetRemainTime(int holeId_)
    {
        return CoolDownManager.Instance.GetRemainTime(GetCoolDownName(holeId_));
    }

    public void RegisterCoolDownCallBack(int holeId_, CoolDownManager.CoolDownTask.OnUpdate onUpdate_, CoolDownManager.CoolDownTask.OnFinished onFinished_)
    {
        CoolDownManager.CoolDownTask.OnUpdate update;
        mUpdateHandlers.TryGetValue(holeId_, out update);
        // Removing first keeps a handler registered twice from being called twice; a missing entry
        // reads as null, and null + handler is just the handler.
        update -= onUpdate_;
        mUpdateHandlers[holeId_] = update + onUpdate_;

        CoolDownManager.CoolDownTask.OnFinished finish;
        mFinishHandlers.TryGetValue(holeId_, out finish);
        finish -= onFinished_;
        mFinishHandlers[holeId_] = finish + onFinished_;
    }

    public void UnregisterCoolDownCallBack(int holeId_, CoolDownManager.CoolDownTask.OnUpdate onUpdate_, CoolDownManager.CoolDownTask.OnFinished onFinished_)
    {
        CoolDownManager.CoolDownTask.OnUpdate update;
        if (mUpdateHandlers.TryGetValue(holeId_, out update))
        {
            // The entry stays even when its chain becomes null; the callers check for null before
            // calling.
            mUpdateHandlers[holeId_] = update - onUpdate_;
        }
        CoolDownManager.CoolDownTask.OnFinished finish;
        if (mFinishHandlers.TryGetValue(holeId_, out finish))
        {
            mFinishHandlers[holeId_] = finish - onFinished_;
        }
    }

    /// <summary>
    /// Starts the hole's cooldown of cdTime_ milliseconds and registers the handlers; false (and
    /// nothing registered) when the hole is already cooling down.
    /// </summary>
    public bool StartCoolDown(int holeId_, long cdTime_, CoolDownManager.CoolDownTask.OnUpdate onUpdate_, CoolDownManager.CoolDownTask.OnFinished onFinished_)
    {
        if (IsCoolDownExist(holeId_))
        {
            return false;
        }
        // Registered before the countdown is set up, so the handlers are in place for anything the
        // task reports; SetupCoolDown's result is returned as is.
        RegisterCoolDownCallBack(holeId_, onUpdate_, onFinished_);
        return SetupCoolDown(holeId_, cdTime_);
    }

    private bool SetupCoolDown(int holeId_, long remainTime_)
    {
        // The closures capture holeId_ and look up the chains at call time, so handlers registered
        // after the start are heard and unregistered ones stop being called.
        return CoolDownManager.Instance.SetupCoolDown(GetCoolDownName(holeId_), remainTime_,
            delegate(long remainTime)
            {
                CoolDownManager.CoolDownTask.OnUpdate update;
                if (mUpdateHandlers.TryGetValue(holeId_, out update) && update != null)
                {
                    update(remainTime);
                }
            },
            delegate
            {
                FireFinished(holeId_);
            });
    }

    /// <summary>
    /// The hole's aura is full again: its holes hear it, and while the hole screen is shut the
    /// Lingxi Beidou icon calls the player back.
    /// </summary>
    private void FireFinished(int holeId_)
    {
        CoolDownManager.CoolDownTask.OnFinished finish;
        if (mFinishHandlers.TryGetValue(holeId_, out finish) && finish != null)
        {
            finish();
        }
        // The guide tip is raised only while the hole screen is shut and
        // FunctionPermissionConst.lingXiBeiDou(false) allows it; opening the screen lowers it
        // again.
        if (!mContainerOpened && FunctionPermissionConst.lingXiBeiDou(false))
        {
            GuideManager.Instance.ActiveGuideLingxiBeidouTip(true);
        }
    }

    /// <summary>
    /// Stops the hole's cooldown; its holes show the full aura again.
    /// </summary>
    public void CancelCoolDown(int holeId_)
    {
        // Without a running countdown no finish is fired, so cancelling twice notifies only once.
        if (!IsCoolDownExist(holeId_))
        {
            return;
        }
        CoolDownManager.Instance.CancelCoolDown(GetCoolDownName(holeId_));
        // Fired here so the hole's handlers show the full aura when a countdown is stopped early.
        FireFinished(holeId_);
    }
    #endregion cool down

    #region growthing data
    /// <summary>
    /// Remembers what the pet placed in the hole will gain, told to the player once the server
    /// accepts the growth.
    /// </summary>
    public void AddGrowthingData(int holeId_, string petId_, long exp_, int intimacy_)
    {
        GrowthingData data = new GrowthingData();
        data.petId = petId_;
        data.exp = exp_;
        data.intimacy = intimacy_;
        // One entry per hole; a second call for the same hole replaces the first.
        mGrowthingData[holeId_] = data;
    }
    #endregion growthing data

    #region requests
    public void RegisterOpenPetGrowthHoleRequest(OnRequestSuccess onSuccess_, OnRequestError onError_, OnRequestTimeout onTimeout_, OnRequestGiveUp onGiveUp_)
    {
        Register(mOpenHandlers, onSuccess_, onError_, onTimeout_, onGiveUp_);
    }

    public void UnregisterOpenPetGrowthHoleRequest(OnRequestSuccess onSuccess_, OnRequestError onError_, OnRequestTimeout onTimeout_, OnRequestGiveUp onGiveUp_)
    {
        Unregister(mOpenHandlers, onSuccess_, onError_, onTimeout_, onGiveUp_);
    }

    public void RegisterUsePetGrowthRequest(OnRequestSuccess onSuccess_, OnRequestError onError_, OnRequestTimeout onTimeout_, OnRequestGiveUp onGiveUp_)
    {
        Register(mUseHandlers, onSuccess_, onError_, onTimeout_, onGiveUp_);
    }

    public void UnregisterUsePetGrowthRequest(OnRequestSuccess onSuccess_, OnRequestError onError_, OnRequestTimeout onTimeout_, OnRequestGiveUp onGiveUp_)
    {
        Unregister(mUseHandlers, onSuccess_, onError_, onTimeout_, onGiveUp_);
    }

    public void RegisterResetPetGrowthHoleRequest(OnRequestSuccess onSuccess_, OnRequestError onError_, OnRequestTimeout onTimeout_, OnRequestGiveUp onGiveUp_)
    {
        Register(mResetHandlers, onSuccess_, onError_, onTimeout_, onGiveUp_);
    }

    public void UnregisterResetPetGrowthHoleRequest(OnRequestSuccess onSuccess_, OnRequestError onError_, OnRequestTimeout onTimeout_, OnRequestGiveUp onGiveUp_)
    {
        Unregister(mResetHandlers, onSuccess_, onError_, onTimeout_, onGiveUp_);
    }

    public void RequestOpenPetGrowthHole(int holeId_)
    {
        ServiceRequestAction.requestServer(PetService.openPetGrowthHole(holeId_), I18nMessagesManager.gettext("开启孔洞"),
            delegate(GeneralResponse e)
            {
                PlayerPetGrowthDto growth = e as PlayerPetGrowthDto;
                // A reply that is not this hole's state is replaced by a new one carrying only the
                // holeId, so the hole is still stored as opened.
                if (growth == null || growth.holeId != holeId_)
                {
                    growth = new PlayerPetGrowthDto();
                    growth.holeId = holeId_;
                }
                growth.hasOpen = true;
                UpdateGrowth(growth);
                // Fired after UpdateGrowth so the handlers already see the hole opened;
                // onGrowthsChanged is not raised here.
                FireSuccess(mOpenHandlers);
            },
            delegate(ErrorResponse e) { FireError(mOpenHandlers, e); },
            delegate { FireTimeout(mOpenHandlers); },
            delegate { FireGiveUp(mOpenHandlers); });
    }

    public void RequestUsePetGrowthHole(string petId_, int holeId_, int toolId_)
    {
        ServiceRequestAction.requestServer(PetService.petGrowth(petId_, holeId_, toolId_), I18nMessagesManager.gettext("灵犀北斗"),
            delegate(GeneralResponse e)
            {
                GrowthingData data;
                // The tip shows only if AddGrowthingData recorded this hole, and the pet name is
                // empty when PetCageModel has no such pet. The entry is removed on success, error
                // and give-up, but kept on timeout.
                if (mGrowthingData.TryGetValue(holeId_, out data))
                {
                    mGrowthingData.Remove(holeId_);
                    PetDto pet = PetCageModel.Instance.GetPetDto(data.petId);
                    TipManager.AddGreenTip(string.Format(I18nMessagesManager.gettext("{0}获得{1}经验，{2}亲密度"),
                        pet != null ? pet.name : string.Empty, data.exp, data.intimacy));
                }
                FireSuccess(mUseHandlers);
            },
            delegate(ErrorResponse e)
            {
                mGrowthingData.Remove(holeId_);
                FireError(mUseHandlers, e);
            },
            delegate { FireTimeout(mUseHandlers); },
            delegate
            {
                mGrowthingData.Remove(holeId_);
                FireGiveUp(mUseHandlers);
            });
    }

    /// <summary>
    /// Pays to refill the hole's aura at once: on success its cooldown ends.
    /// </summary>
    public void RequestResetPetGrowthHole(int holeId_)
    {
        ServiceRequestAction.requestServer(PetService.resetPetGrowthHole(holeId_), I18nMessagesManager.gettext("恢复灵气"),
            delegate(GeneralResponse e)
            {
                PlayerPetGrowthDto growth;
                if (mGrowths.TryGetValue(holeId_, out growth))
                {
                    // The stored end is zeroed and the countdown is cancelled, which fires the
                    // finish handlers when a countdown was running.
                    growth.lastCdTimes = 0;
                }
                CancelCoolDown(holeId_);
                FireSuccess(mResetHandlers);
            },
            delegate(ErrorResponse e) { FireError(mResetHandlers, e); },
            delegate { FireTimeout(mResetHandlers); },
            delegate { FireGiveUp(mResetHandlers); });
    }

    private static void Register(RequestHandlers handlers_, OnRequestSuccess onSuccess_, OnRequestError onError_, OnRequestTimeout onTimeout_, OnRequestGiveUp onGiveUp_)
    {
        // Unregistering first means a screen that registers twice is still called once per
        // outcome; removing a handler that is not in the chain leaves the chain unchanged.
        Unregister(handlers_, onSuccess_, onError_, onTimeout_, onGiveUp_);
        handlers_.onSuccess += onSuccess_;
        handlers_.onError += onError_;
        handlers_.onTimeout += onTimeout_;
        handlers_.onGiveUp += onGiveUp_;
    }

    private static void Unregister(RequestHandlers handlers_, OnRequestSuccess onSuccess_, OnRequestError onError_, OnRequestTimeout onTimeout_, OnRequestGiveUp onGiveUp_)
    {
        handlers_.onSuccess -= onSuccess_;
        handlers_.onError -= onError_;
        handlers_.onTimeout -= onTimeout_;
        handlers_.onGiveUp -= onGiveUp_;
    }

    private static void FireSuccess(RequestHandlers handlers_)
    {
        if (handlers_.onSuccess != null)
        {
            handlers_.onSuccess();
        }
    }

    private static void FireError(RequestHandlers handlers_, ErrorResponse e_)
    {
        if (handlers_.onError != null)
        {
            // A null error reaches the handlers as code 0 with an empty message.
            handlers_.onError(e_ != null ? e_.errorCode : 0, e_ != null ? e_.message : string.Empty);
        }
    }

    private static void FireTimeout(RequestHandlers handlers_)
    {
        if (handlers_.onTimeout != null)
        {
            handlers_.onTimeout();
        }
    }

    private static void FireGiveUp(RequestHandlers handlers_)
    {
        if (handlers_.onGiveUp != null)
        {
            handlers_.onGiveUp();
        }
    }
    #endregion requests
}

/*
 * Drives a pet-growth hole panel. On Awake it finds seven normal hole children and one VIP hole,
 * and points their click callbacks back here. Clicks then lead to one of three server requests:
 * open a locked hole, place a pet in an opened hole, or reset a cooling hole. Each request runs
 * the same cycle: register four outcome handlers with LingxiBeidouManager, send the request and
 * lock every hole collider. Whichever of success, error, timeout or give-up fires unregisters the
 * handlers, clears mHoleId and unlocks; mHoleId carries the target hole from the click to that
 * handler.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.dto;

public class LingxiBeidouController : MonoBehaviour
{
    /// <summary>
    /// The VIP hole uses id 1, below the normal range 2..8 assigned in Awake, so it never clashes
    /// with a key in mHoleDict.
    /// </summary>
    private const int VIP_HOLE_ID = 1;

    /// <summary>
    /// Normal holes keyed by their hole id; the VIP hole is kept apart and is never in this
    /// dictionary.
    /// </summary>
    private Dictionary<int, LingxiBeidouNormalHole> mHoleDict;
    private LingxiBeidouVipHole mVipHole;

    private Transform mCachedTrans;

    /// <summary>
    /// True while a request awaits its outcome; the click handlers return early while it is set, so
    /// only one request runs at a time.
    /// </summary>
    private bool mLocked = false;

    /// <summary>
    /// Id of the hole targeted by the current flow; 0 means none, and every outcome handler resets
    /// it to 0.
    /// </summary>
    private int mHoleId = 0;

    void Awake()
    {
        // Set here and cleared in OnDestroy, so the manager can tell whether this panel exists.
        LingxiBeidouManager.Instance.IsLingxiBeidouContainerOpened = true;

        mCachedTrans = transform;

        mHoleDict = new Dictionary<int, LingxiBeidouNormalHole>();
        // Child names run opposite to ids: Hole1 gets id 8 and Hole7 gets id 2.
        InitHole("Hole1", 8);
        InitHole("Hole2", 7);
        InitHole("Hole3", 6);
        InitHole("Hole4", 5);
        InitHole("Hole5", 4);
        InitHole("Hole6", 3);
        InitHole("Hole7", 2);

        InitVipHole();
    }

    /// <summary>
    /// If the named child carries a LingxiBeidouNormalHole, it gets its id and callbacks and is
    /// stored. A missing child or component is skipped silently, while a repeated id makes
    /// Dictionary.Add throw.
    /// </summary>
    private void InitHole(String controlName_, int holeId_)
    {
        Transform transform = mCachedTrans.Find(controlName_);
        if (transform == null)
        {
            return;
        }

        LingxiBeidouNormalHole hole = transform.GetComponent<LingxiBeidouNormalHole>();
        if (hole == null)
        {
            return;
        }

        hole.HoleID = holeId_;
        hole.onOpenPetGrowthHole = OnOpenGrowthHole;
        hole.onOpenedHoleClicked = OnOpenedHoleClicked;

        mHoleDict.Add(holeId_, hole);
    }

    /// <summary>
    /// Binds the VipSlot child once; the early return leaves an already bound VIP hole untouched.
    /// The VIP hole gets only the opened-hole callback, so there is no open-hole flow for it here.
    /// </summary>
    private void InitVipHole()
    {
        if (mVipHole != null)
        {
            return;
        }

        Transform transform = mCachedTrans.Find("VipSlot");
        if (transform == null)
        {
            return;
        }
        LingxiBeidouVipHole hole = transform.GetComponent<LingxiBeidouVipHole>();
        if (hole == null)
        {
            return;
        }

        hole.HoleID = VIP_HOLE_ID;
        hole.onOpenedHoleClicked = OnOpenedHoleClicked;

        mVipHole = hole;
    }

    void Start()
    {
   		// Paired with the removal in OnDestroy, so the player model does not keep calling into a
   		// destroyed component.
   		PlayerModel.Instance.OnVipChanged += this.OnVipChangedDelegate;
   		
   		GuideManager.Instance.KeepLingxibeidouGuide();
    }

	void OnDestroy()
    {
        PlayerModel.Instance.OnVipChanged -= this.OnVipChangedDelegate;
		// All three handler sets are unregistered in case the panel closes while a request is
		// still pending.
		UnregisterOpenPetGrowthHoleHandler();
        UnregisterUsePetGrowthHoleHandler();
        UnregisterResetPetGrowthHoleHandler();

        LingxiBeidouManager.Instance.IsLingxiBeidouContainerOpened = false;
    }

    /// <summary>
    /// Reacts only to losing VIP: the VIP hole's cooldown is cancelled and the hole is redrawn with
    /// false. Gaining VIP changes nothing here.
    /// </summary>
    private void OnVipChangedDelegate(VipDto notify)
    {
        bool isVip = PlayerModel.Instance.isVip();
        if (isVip == false)
        {
            LingxiBeidouManager.Instance.CancelCoolDown(VIP_HOLE_ID);

            mVipHole.RefreshStatus(false);
        }
    }

    #region open gather hole
    /// <summary>
    /// Asks for confirmation using the hole's description and opening cost from the PetGrowthHole
    /// table. Only on confirm does it store the target id, register handlers, send the request and
    /// lock.
    /// </summary>
    private void OnOpenGrowthHole(int holeId_)
    {
        if (mLocked)
        {
            return;
        }

        com.obrevel.xy.modules.pet.data.PetGrowthHole petHole = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.PetGrowthHole>(holeId_);

        WindowManager.openConfirmWindowUserDefault(
            string.Format(I18nMessagesManager.gettext("开启{0}需要消耗{1}元宝, 是否确认开启?"), petHole.desc, petHole.openConsumeGold),
            I18nMessagesManager.gettext("开启"), delegate{
                mHoleId = holeId_;

				GameDebuger.Log("HoleId = " + holeId_, true);
                // Handlers are registered before the request is sent, so the outcome callbacks are
                // already in place when a reply arrives.
                RegisterOpenPetGrowthHoleHandler();
                LingxiBeidouManager.Instance.RequestOpenPetGrowthHole(mHoleId);
                Lock();
            }, I18nMessagesManager.gettext("取消"), null);
    }

    private void OnOpenPetGrowthHoleSuccessed()
    {
        UnregisterOpenPetGrowthHoleHandler();
        // Refreshes the opened hole and both neighbours by id, since opening one can change what
        // the adjacent ones show. For example, opening hole 8 refreshes 9, 8 and 7, and
        // RefreshTheHole skips 9 because no normal hole has that id.
        RefreshTheHole(mHoleId + 1);
        RefreshTheHole(mHoleId);
        RefreshTheHole(mHoleId - 1);

        mHoleId = 0;
        Unlock();
    }

	private void OnOpenPetGrowthHoleError(int errorCode_, string errorMessage_)
    {
        UnregisterOpenPetGrowthHoleHandler();
        TipManager.AddRedTip(errorMessage_);

        mHoleId = 0;
        Unlock();
    }

	private void OnOpenPetGrowthHoleTimeout()
    {
        UnregisterOpenPetGrowthHoleHandler();

        mHoleId = 0;
        Unlock();
    }

    private void OnOpenPetGrowthHoleGiveUp()
    {
        UnregisterOpenPetGrowthHoleHandler();

        mHoleId = 0;
        Unlock();
    }

    /// <summary>
    /// Ids with no normal hole, including the VIP id 1, are ignored.
    /// </summary>
    private void RefreshTheHole(int holeId_)
    {
        if (mHoleDict.ContainsKey(holeId_))
        {
            LingxiBeidouNormalHole hole = mHoleDict[holeId_];
            hole.RefreshStatus();
        }
    }
    #endregion open gather hole

    #region use gather hole
    /// <summary>
    /// A hole still cooling down leads to a paid reset offer; any other opened hole starts the
    /// pet-placement flow through a pet chooser.
    /// </summary>
    private void OnOpenedHoleClicked(int holeId_)
    {
        if (mLocked)
        {
            return;
        }

        #region [ if clicked the cooldown hole, redirect the cooldown]
        if (LingxiBeidouManager.Instance.IsCoolDownExist(holeId_))
        {
            long remainTime = LingxiBeidouManager.Instance.GetRemainTime(holeId_);
            // A negative remaining time ends the click with only a log entry and no dialog.
            if (remainTime < 0)
            {
                GameDebuger.Log("The game is over", true);
                return;
            }
            com.obrevel.xy.modules.pet.data.PetGrowthHole petHole = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.PetGrowthHole>(holeId_);
            // The remaining time is split into 300000-unit blocks, rounded up, and each block
            // costs resetGold. For example, 650000 gives 2.17, rounded to 3, so the cost is 3 ×
            // resetGold.
            int minutes = Mathf.CeilToInt(remainTime / 300000f);
            int cost_1 = minutes * petHole.resetGold;

            WindowManager.openConfirmWindowUserDefault(
                string.Format(I18nMessagesManager.gettext("现阶段立即恢复灵气需要花费\n{0}元宝，是否立即恢复"), cost_1),
                I18nMessagesManager.gettext("立即恢复"), delegate
                {
                    mHoleId = holeId_;

                    RegisterResetPetGrowthHoleHandler();
                    LingxiBeidouManager.Instance.RequestResetPetGrowthHole(mHoleId);
                    Lock();
                }, I18nMessagesManager.gettext("关闭窗口"), null);

            return;
        }
        #endregion [ if clicked the cooldown hole, redirect the cooldown]

        // is a new one
        mHoleId = holeId_;
        // mHoleId is set before the chooser opens because OnPetSelectDelegate reads it later. The
        // pet list goes through AppUtils.BreakThePetsWhichMaxLevel before it is shown.
        System.Collections.Generic.List<com.obrevel.xy.modules.pet.dto.PetDto> allPets = PetCageModel.Instance.getPets();
        AppUtils.BreakThePetsWhichMaxLevel(allPets);
        ProxyChosePet.Open(allPets, this.OnPetSelectDelegate, true, string.Empty);
    }

    /// <summary>
    /// A null pet means the chooser closed without a pick, so the stored hole id is dropped.
    /// Otherwise the placement dialog opens for the stored hole and reports back through
    /// OnUsePetGrowthUsed.
    /// </summary>
    private void OnPetSelectDelegate(PetDto dto_, int page_)
    {
        if (dto_ == null)
        {
            // clear
            mHoleId = 0;
            return;
        }
        ProxyLingxiBeidouPetModule.Open(mHoleId, dto_, OnUsePetGrowthUsed);
    }

    /// <summary>
    /// Ignores a null pet, a zero hole or tool id, and any call while a request is pending. The
    /// growth data is recorded with the manager before the request is sent.
    /// </summary>
    private void OnUsePetGrowthUsed(PetDto petDto_, int holeId_, int toolId_, long exp_, int intimacy_)
    {
        if ((petDto_ == null) || (holeId_ == 0) || (toolId_ == 0))
        {
            return;
        }
        if (mLocked)
        {
            return;
        }

        mHoleId = holeId_;

        LingxiBeidouManager.Instance.AddGrowthingData(holeId_, petDto_.id, exp_, intimacy_);

        RegisterUsePetGrowthHoleHandler();
        LingxiBeidouManager.Instance.RequestUsePetGrowthHole(petDto_.id, holeId_, toolId_);
        Lock();
    }

    private void OnUsePetGrowthHoleSuccessed()
    {
        UnregisterUsePetGrowthHoleHandler();

        GameDebuger.Log("OnUsePetGrowthHoleSuccessed", true);
        // Normal holes are found by dictionary key; otherwise the id is matched against the VIP
        // hole, and an id matching neither starts no charge.
        if (mHoleDict.ContainsKey(mHoleId))
        {
            LingxiBeidouNormalHole hole = mHoleDict[mHoleId];
            hole.StartToCharge();
        }
        else if (mVipHole.HoleID == mHoleId)
        {
            mVipHole.StartToCharge();
        }

        mHoleId = 0;
        Unlock();
    }

	private void OnUsePetGrowthHoleError(int errorCode_, string errorMessage_)
    {
        UnregisterUsePetGrowthHoleHandler();
        TipManager.AddRedTip(errorMessage_);

        mHoleId = 0;
        Unlock();
    }

	private void OnUsePetGrowthHoleTimeout()
    {
        UnregisterUsePetGrowthHoleHandler();

        mHoleId = 0;
        Unlock();
    }

	private void OnUsePetGrowthHoleGiveUp()
    {
        UnregisterUsePetGrowthHoleHandler();

        mHoleId = 0;
        Unlock();
    }

    #endregion use gather hole

    #region reset gather hole
    /// <summary>
    /// After unlocking it plays a one-shot effect from the given resource path; the hole's own
    /// display is not refreshed here.
    /// </summary>
    private void OnResetPetGrowthHoleSuccessed()
    {
        UnregisterResetPetGrowthHoleHandler();

        mHoleId = 0;
        Unlock();

        string effectsPath = "Common/Eff_game/eff_UI_IconEffects_010";
        EffectTime.OnEffectDestroyDelegate del = OnEffectsClose;
        ProxyPlayEffectModule.PlayEff(effectsPath, del);
    }
    
    private void OnEffectsClose(){
    }

	private void OnResetPetGrowthHoleError(int errorCode_, string errorMessage_)
    {
        UnregisterResetPetGrowthHoleHandler();
        TipManager.AddRedTip(errorMessage_);

        mHoleId = 0;
        Unlock();
    }

	private void OnResetPetGrowthHoleTimeout()
    {
        UnregisterResetPetGrowthHoleHandler();

        mHoleId = 0;
        Unlock();
    }

	private void OnResetPetGrowthHoleGiveUp()
    {
        UnregisterResetPetGrowthHoleHandler();

        mHoleId = 0;
        Unlock();
    }
    #endregion reset gather hole

    /// <summary>
    /// Lock and Unlock set the flag and every hole collider together, so input is blocked both in
    /// code and at the colliders.
    /// </summary>
    private void Lock()
    {
        mLocked = true;
        DisableAllControls();
    }

    private void Unlock()
    {
        mLocked = false;
        EnableAllControls();
    }

    private void DisableAllControls()
    {
        foreach (KeyValuePair<int, LingxiBeidouNormalHole> pair in mHoleDict)
        {
            LingxiBeidouNormalHole hole = pair.Value;
            hole.IsColliderDisable = true;
        }
        mVipHole.IsColliderDisable = true;
    }

    private void EnableAllControls()
    {
        foreach (KeyValuePair<int, LingxiBeidouNormalHole> pair in mHoleDict)
        {
            LingxiBeidouNormalHole hole = pair.Value;
            hole.IsColliderDisable = false;
        }
        mVipHole.IsColliderDisable = false;
    }

    # region handler
    private void RegisterOpenPetGrowthHoleHandler()
    {
        LingxiBeidouManager.Instance.RegisterOpenPetGrowthHoleRequest(
			OnOpenPetGrowthHoleSuccessed, OnOpenPetGrowthHoleError, OnOpenPetGrowthHoleTimeout, OnOpenPetGrowthHoleGiveUp);
    }

    private void UnregisterOpenPetGrowthHoleHandler()
    {
        LingxiBeidouManager.Instance.UnregisterOpenPetGrowthHoleRequest(
			OnOpenPetGrowthHoleSuccessed, OnOpenPetGrowthHoleError, OnOpenPetGrowthHoleTimeout, OnOpenPetGrowthHoleGiveUp);
    }

    private void RegisterUsePetGrowthHoleHandler()
    {
        LingxiBeidouManager.Instance.RegisterUsePetGrowthRequest(
            OnUsePetGrowthHoleSuccessed, OnUsePetGrowthHoleError, OnUsePetGrowthHoleTimeout, OnUsePetGrowthHoleGiveUp);
    }

    private void UnregisterUsePetGrowthHoleHandler()
    {
        LingxiBeidouManager.Instance.UnregisterUsePetGrowthRequest(
            OnUsePetGrowthHoleSuccessed, OnUsePetGrowthHoleError, OnUsePetGrowthHoleTimeout, OnUsePetGrowthHoleGiveUp);
    }

    private void RegisterResetPetGrowthHoleHandler()
    {
        LingxiBeidouManager.Instance.RegisterResetPetGrowthHoleRequest(
            OnResetPetGrowthHoleSuccessed, OnResetPetGrowthHoleError, OnResetPetGrowthHoleTimeout, OnResetPetGrowthHoleGiveUp);
    }

    private void UnregisterResetPetGrowthHoleHandler()
    {
        LingxiBeidouManager.Instance.UnregisterResetPetGrowthHoleRequest(
            OnResetPetGrowthHoleSuccessed, OnResetPetGrowthHoleError, OnResetPetGrowthHoleTimeout, OnResetPetGrowthHoleGiveUp);
    }
	# endregion handler

	/// <summary>
	/// Closes the whole module through its proxy.
	/// </summary>
	private void OnCloseButtonClicked()
    {
        ProxyLingxiBeidouModule.Close();
    }
	
	private void OnShowHelp()
    {
        AppUtils.ShowHelpWindow(RuleType.Type4, 0);
    }
}

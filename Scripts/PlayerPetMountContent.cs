/*
 * Shows details of the selected mount-capable pet and a single button that rides, buys or
 * dismounts it. The page controller reports selections and resets through callbacks wired in
 * Awake. A selection loads the pet and mount data, fills the face, quality, level, type and a
 * formatted detail text, then sets the button. Riding and dismounting go through PetRidingModel,
 * whose success callback refreshes the button and the page list; OnDestroy clears all three
 * callbacks.
 */
using System;
using System.Text;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.player.data;
using UnityEngine;

public class PlayerPetMountContent : MonoBehaviour
{
    public PetMountPageController _pageController;
    public UILabel _petNameLabel;
    public UILabel _petDetailLabel;
    public UITexture _petBigFaceSprite;
    public UISprite _petQualitySprite;
    public UISprite _levelSprite;
    public UISprite _typeSprite;
    public GameObject _curPetInfoAnchor;
    private PetMount mCurPetMount;
    public UILabel _tipsLabel;

    public GameObject petRidingBtn;

    void Awake()
    {
        // Assigning rather than adding replaces any handler already set on the model, and
        // OnDestroy sets it back to null.
        PetRidingModel.Instance.onSuccessRequest = UpdateViewInfo;
        _pageController.onPetItemSelected = OnPetItemSelected;
        _pageController.onPetReset = OnPetReset;
        _tipsLabel.text = I18nMessagesManager.gettext("您尚未获得可作为坐骑的妖灵");
        // Paired with OnResourceDestroy; the world layer is shown when the panel wakes and hidden
        // when its tab tears it down, before the main menu's Close shows the world again.
        UIManager.Instance.ShowOrHideWorldLayer(true);
    }

    void Start()
    {
        InitPageController();
    }

    void OnResourceDestroy()
    {
        UIManager.Instance.ShowOrHideWorldLayer(false);
    }

    void OnDestroy()
    {
        this._pageController.onPetItemSelected = null;
        this._pageController.onPetReset = null;
        PetRidingModel.Instance.onSuccessRequest = null;
    }

    #region 处理分页组件

    void InitPageController()
    {
        if (_pageController == null)
        {
            Debug.LogError("page controller == null");
            return;
        }
        _pageController.InitView();
    }

    void OnPetItemSelected(int petId)
    {
        Pet _selectPet = DataCache.getDtoByCls<Pet>(petId);
        PetMount _selectPetMount = DataCache.getDtoByCls<PetMount>(petId);
        // Both the pet and its mount entry must exist for the id; otherwise the right side goes
        // back to the empty tips state.
        if (_selectPet == null || _selectPetMount == null)
        {
            Debug.LogError("pet or petMount == null , id = " + petId);
            ResetRightCotent();
            return;
        }
        mCurPetMount = _selectPetMount;

        _curPetInfoAnchor.SetActive(true);
        _tipsLabel.gameObject.SetActive(false);
        PetFaceIcon1Loader.Instance.LoadToUITexture(this._petBigFaceSprite, _selectPet.id);
        _petQualitySprite.gameObject.SetActive(true);
        _petQualitySprite.spriteName = AppUtils.GetPetQualityUIAtlasName(_selectPet);
        _levelSprite.gameObject.SetActive(true);
        _levelSprite.spriteName = _selectPet.level.ToString();
        // Types other than physical and magic leave the type sprite as it was.
        if (_selectPet.type == (int)EXYPetType.Phy)
        {
            _typeSprite.gameObject.SetActive(true);
            _typeSprite.spriteName = "PetPhy";
        }
        else if (_selectPet.type == (int)EXYPetType.Magic)
        {
            _typeSprite.gameObject.SetActive(true);
            _typeSprite.spriteName = "PetMagic";
        }

        _petNameLabel.text = _selectPet.name;
        StringBuilder sb = new StringBuilder();

        Race _race = _selectPet.race;
        // NGUI color tags wrap each label and value, and {0,-5} left-aligns to five characters.
        // Race and grade share the first line, and body size gets the second.
        sb.AppendFormat("[549686]{0,-5}[-][FFFFFF]{1,-5}[-]", I18nMessagesManager.gettext("种族:"), _race.name);
        sb.AppendFormat("[549686]{0,-5}[-][FFFFFF]{1,-5}[-]\n", I18nMessagesManager.gettext("品阶:"), _selectPet.level);
        sb.AppendFormat("[549686]{0,-5}[-][FFFFFF]{1,-5}[-]\n", I18nMessagesManager.gettext("体型:"), AppUtils.getPopulation(_selectPet.population));
        //骑乘属性
        float rideSpeed = (float)_selectPet.rideSpeed / 100f;
        // rideSpeed is divided by 100 for display: a value of 1500 shows as +15%.
        sb.AppendFormat("[549686]{0,-10}[-]\n", I18nMessagesManager.gettext("坐骑属性:"));
        sb.AppendFormat("[FFFFFF]{0}[-][B47DF2]+{1}%[-]\n", I18nMessagesManager.gettext("角色移动速度"), rideSpeed);
        //坐骑属性
        _petDetailLabel.text = sb.ToString() + PetRidingModel.Instance.GetMountPropertyTips(petId);
        SwitchRidingBtnState();
    }

    public void OnPetReset()
    {
        ResetRightCotent();
    }

    void ResetRightCotent()
    {
        mCurPetMount = null;
        _curPetInfoAnchor.SetActive(false);
        _tipsLabel.gameObject.SetActive(true);
    }

    void OnPetRiding()
    {
        if (mCurPetMount == null) {
            Debug.LogError("mCurPetMount == null");
            return;
        }
        // A pet the player has never ridden costs ridePrice on its first ride, and the confirm
        // window spells that out. The request is sent only if the gold check passes. Without
        // enough gold, builds with in-app purchase offer the recharge window; others just return.
        bool _isFirstMount = !PetRidingModel.Instance.isOwnedMount(mCurPetMount.id);
        if (_isFirstMount)
        {
            string desc = AppUtils.toText(I18nMessagesManager.gettext("您是第一次骑乘该妖灵，需要花费{}元宝，骑乘1次以后可永久免费骑乘。"), new object[] { mCurPetMount.ridePrice.ToString() });
            WindowManager.openConfirmCheckBoxWindowUserDefault(I18nMessagesManager.gettext("骑乘"), desc, I18nMessagesManager.gettext("骑乘"), delegate
            {
                if (!AppUtils.CheckGoldPass(mCurPetMount.ridePrice, false))
                {
                    if (Version.IsInAppPurchase)
                    {
                        WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("元宝不足，请先充值"), I18nMessagesManager.gettext("充值"), new WindowManager.CallBackOkHandler(this.OpenReChargePannel), I18nMessagesManager.gettext("取消"));
                    }
                    return;
                }
                PetRidingModel.Instance.SetRidingPetDataToService(mCurPetMount.id);
            }, I18nMessagesManager.gettext("取消"), null);
        }
        else {
            // An owned mount is ridden at once, with no confirmation.
            PetRidingModel.Instance.SetRidingPetDataToService(mCurPetMount.id);
        }
    }

    void OnPetRideOff()
    {
        if (mCurPetMount == null) {
            Debug.LogError("mCurPetMount == null");
            return;
        }
        PetRidingModel.Instance.SetRideOffPetDateToService();
    }

    /// <summary>
    /// 成功请求服务器后，刷新页面信息
    /// </summary>
    void UpdateViewInfo()
    {
        SwitchRidingBtnState();
        _pageController.UpdatePageViewInfo();
    }

    void SwitchRidingBtnState()
    {
        // The same button changes behavior by changing its UIButtonMessage function name. On the
        // mount being ridden it dismounts; otherwise it calls OnPetRiding and reads ride or buy
        // depending on ownership. mCurPetMount must already be set.
        if (PetRidingModel.Instance.isRiding && 
            mCurPetMount.id == PetRidingModel.Instance.CurRidingPetID)
        {//已经骑乘且妖灵相等，显示“下坐骑”
            petRidingBtn.GetComponentInChildren<UILabel>().text = I18nMessagesManager.gettext("下坐骑");
            petRidingBtn.GetComponent<UIButtonMessage>().functionName = "OnPetRideOff";
        }
        else
        {
            if (PetRidingModel.Instance.isOwnedMount(mCurPetMount.id))
            {//已经拥有
                petRidingBtn.GetComponentInChildren<UILabel>().text = I18nMessagesManager.gettext("骑乘");
            }
            else
            {
                petRidingBtn.GetComponentInChildren<UILabel>().text = I18nMessagesManager.gettext("购买");
            }
            petRidingBtn.GetComponent<UIButtonMessage>().functionName = "OnPetRiding";
        }
    }

    void OpenReChargePannel()
    {
        // First-pay players get the first-pay offer instead of the general pay page; either way
        // the main module closes.
        if (PlayerModel.Instance.IsFistPayActivety())
        {
            ProxyPayModule.OpenFirstPay();
        }
        else
        {
            ProxyPayModule.Open((int)WindowCountType.TYPE_RIDING);
        }
        ProxyMainModule.Close();
    }

    #endregion

    void OnShowHelp()
    {
        AppUtils.ShowHelpWindow((int)EHelpPage.Pet, 0);
    }
}

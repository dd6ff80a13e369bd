/*
 * Drives the scene's entry buttons and five tip marks. Each click logs an analytics event and then
 * opens a feature module. Each tip mark follows a flag held on a model singleton: Start sets every
 * mark from its model's current flag, then subscribes to that model's _callBackTipMarkState so
 * later changes show up, and OnDestroy removes the same five handlers. Each setter leaves its mark
 * untouched when the feature is locked or the mark is not assigned.
 */
using UnityEngine;

/// <summary>
/// 洞府场景管理
/// </summary>
public class DongfuController : MonoBehaviour {
    /// <summary>
    /// 炼妖堂按钮
    /// </summary>
    public GameObject lym_button;

    /// <summary>
    /// 灵息北斗按钮
    /// </summary>
    public GameObject lxbd_button;

    /// <summary>
    /// 灵息北斗按钮特效（满格显示）
    /// </summary>
    public GameObject lxbd_button_effects;

    /// <summary>
    /// 凭虚舞跨服竞技场提示标记
    /// </summary>
    public GameObject _bxwTipMark;

    /// <summary>
    /// 延维塔按钮
    /// </summary>
    public GameObject _sytTipMark;
    /// <summary>
    /// 灵息北斗按钮
    /// </summary>
    public GameObject _lxbdTipMark;
    /// <summary>
    /// 乾坤斗阵
    /// </summary>
    public GameObject _dycTipMark;
    /// <summary>
    /// 两仪门按钮
    /// </summary>
    public GameObject _lymTipMark;

    void Awake()
    {
        // The glow on the lingxi beidou button is shown only when LingxiBeidouManager reports full
        // and the feature is unlocked. This class sets it once here and never updates it later.
        NGUITools.SetActiveSelf(lxbd_button_effects, LingxiBeidouManager.Instance.isFull() && FunctionPermissionConst.lingXiBeiDou(false));
    }
    void Start()
    {
        // Initial values are applied before subscribing, so the marks are correct from the start
        // rather than only after the next change.
        SetTowerTipMarkActive(TowerUIInfoModel.Instance.showTipMark);
        SetChallengeTipMarkActive(ChallengeUIInfoModel.Instance.showTipMark);
        SetLingxiTipMarkActive(LingxiBeidouManager.Instance.showTipMark);
        SetCrossLobbyTipMarkActive(CrossLobbyUIInfoModel.Instance.showTipMark);
        SetPetDrawTipMarkActive(PetDrawExUIInfoModel.Instance.showTipMark);
        // These five subscriptions are paired with the removals in OnDestroy. Without that
        // pairing, the singletons would keep calling into this destroyed component.
        TowerUIInfoModel.Instance._callBackTipMarkState += SetTowerTipMarkActive;
        ChallengeUIInfoModel.Instance._callBackTipMarkState += SetChallengeTipMarkActive;
        PetDrawExUIInfoModel.Instance._callBackTipMarkState += SetPetDrawTipMarkActive;
        CrossLobbyUIInfoModel.Instance._callBackTipMarkState += SetCrossLobbyTipMarkActive;
        LingxiBeidouManager.Instance._callBackTipMarkState += SetLingxiTipMarkActive;
    }

    void OnEffectDestroy()
    {
    }

    /// <summary>
    /// 设置延维塔提示标记是否激活
    /// </summary>
    /// <param name="b"></param>
    void SetTowerTipMarkActive(bool b)
    {
        // A locked feature returns before touching the mark, so the mark keeps whatever state the
        // scene prefab gave it.
        if (!(FunctionPermissionConst.tower(false)))
        {
            return;
        }
        // The null check lets the scene leave this mark unassigned without the callback throwing.
        if (_sytTipMark == null)
        {
            return;
        }
        _sytTipMark.SetActive(b);
    }

    /// <summary>
    /// 设置斗阵提示标记是否激活
    /// </summary>
    /// <param name="b"></param>
    void SetChallengeTipMarkActive(bool b)
    {
        if (!(FunctionPermissionConst.challenge(false)))
        {
            return;
        }
        if (_dycTipMark == null)
        {
            return;
        }
        _dycTipMark.SetActive(b);
    }

    /// <summary>
    /// 设置灵西北斗提示标记是否激活
    /// </summary>
    /// <param name="b"></param>
    void SetLingxiTipMarkActive(bool b)
    {
        if (!(FunctionPermissionConst.lingXiBeiDou(false)))
        {
            return;
        }
        if (_lxbdTipMark == null)
        {
            return;
        }
        _lxbdTipMark.SetActive(b);
    }


    /// <summary>
    /// 设置凭虚舞提示标记是否激活
    /// </summary>
    /// <param name="b"></param>
    void SetCrossLobbyTipMarkActive(bool b)
    {
        if (!(FunctionPermissionConst.crossPvp(false)))
        {
            return;
        }
        if (_bxwTipMark == null)
        {
            return;
        }
        _bxwTipMark.SetActive(b);
    }

    /// <summary>
    /// 设置两仪门提示标记
    /// </summary>
    /// <param name="b"></param>
    void SetPetDrawTipMarkActive(bool b)
    {
        // This mark is driven by PetDrawExUIInfoModel but gated by the liangYiMen permission.
        if (!(FunctionPermissionConst.liangYiMen(false)))
        {
            return;
        }
        if (_lymTipMark == null)
        {
            return;
        }
        _lymTipMark.SetActive(b);
    }

    /// <summary>
    /// 延维塔主按钮被点击事件
    /// </summary>
    void OnSYTButtonClicked()
	{
        // Every button handler logs the same category with its own label before opening its
        // module. Both strings pass through gettext, so the logged text depends on the active
        // language.
        UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("主菜单"), I18nMessagesManager.gettext("入口—洞府界面的延维塔入口按钮"));
        TowerModel.Instance.OnClickTowerBtn();
	}

	/// <summary>
	/// 乾坤斗阵主按钮被点击事件
	/// </summary>
	void OnDYCButtonClicked()
	{
        UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("主菜单"), I18nMessagesManager.gettext("入口—洞府界面的乾坤斗阵入口按钮"));
        ProxyChallengeModule.Open();
	}

	/// <summary>
	/// 玲珑洞天主按钮被点击事件
	/// </summary>
	void OnLLDTButtonClicked()
	{
        UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("主菜单"), I18nMessagesManager.gettext("入口—洞府界面的玲珑洞天入口按钮"));

        ProxyPetMixModule.Open();
	}

	/// <summary>
	/// 图鉴按钮被点击事件
	/// </summary>
	void OnTJButtonClicked()
	{
        UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("主菜单"), I18nMessagesManager.gettext("入口—洞府界面的图鉴入口按钮"));
        ProxyPetHandbookModule.Open();
	}


	/// <summary>
	/// 两仪门按钮
	/// </summary>
	void OnLiangYiMen()
	{
        UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("主菜单"), I18nMessagesManager.gettext("入口—洞府界面的两仪门入口按钮"));
        // Unlike the other module openers here, this one takes an argument, and null is passed.
        ProxyPetDrawModule.Open(null);
	}

	/// <summary>
	/// 灵息北斗按钮
	/// </summary>
	void OnLingxibeidouButtonClicked()
	{
        UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("主菜单"), I18nMessagesManager.gettext("入口—洞府界面的灵息北斗入口按钮"));
        ProxyLingxiBeidouModule.Open();
	}

	/// <summary>
	/// 祈灵台
	/// </summary>
	void OnQiLingTai()
	{
        UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("主菜单"), I18nMessagesManager.gettext("入口—洞府界面的祈灵台入口按钮"));
        ProxyGodAltarModule.Open();
	}

	/// <summary>
	/// 白虎武 凭虚舞
	/// </summary>
	void OnBxw()
	{
        UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("主菜单"), I18nMessagesManager.gettext("入口—洞府界面的凭虚舞入口按钮"));
        ProxyCrossPvPModuel.Open();
	}

    void OnDestroy()
    {
        // Removing a delegate that was never added leaves the event unchanged, so this cleanup is
        // harmless even if Start did not run.
        TowerUIInfoModel.Instance._callBackTipMarkState -= SetTowerTipMarkActive;
        ChallengeUIInfoModel.Instance._callBackTipMarkState -= SetChallengeTipMarkActive;
        PetDrawExUIInfoModel.Instance._callBackTipMarkState -= SetPetDrawTipMarkActive;
        CrossLobbyUIInfoModel.Instance._callBackTipMarkState -= SetCrossLobbyTipMarkActive;
        LingxiBeidouManager.Instance._callBackTipMarkState -= SetLingxiTipMarkActive;
    }
}

/*
 * VIP panel. Start shows the current VIP level sprite, then either the next level and the amount
 * still to deposit or a max-level note. It also draws a deposit progress bar and picks the level
 * whose description is shown. The previous and next buttons step that browsed level through the
 * Vip configs, and ShowVipInfoHandle redraws arrows and text. The pay button closes this panel and
 * opens the pay module.
 */
using UnityEngine;
using com.obrevel.xy.modules.player.data;

public class VipModuleController : MonoBehaviour {

    public UILabel vipExpLbl;//vip经验
    public UISprite vipBarSprite;//vip进度条
    public UILabel goNextPayLbl;//当前vip等级还需充值多少，进入下一个VIP等级
    public UILabel vipInfoLbl;//当前显示的VIP等级的详细信息
    public GameObject nextVipLvGroup;
    public UILabel maxVipLvTipLbl;
    public UISprite currVipLvSprite;
    public UISprite nextVipLvSprite;
    public UISprite vipLvSprite;//tan出窗口中vip等级
    public GameObject preBtn;
    public GameObject topPreBtn;
    public GameObject nextBtn;
    public GameObject topNextBtn;
    public UISprite preBtnLvSprite;
    public UISprite nextBtnLvSprite;
    /// <summary>
    /// Level being browsed; level 0 is never shown and is replaced by level 1.
    /// </summary>
    Vip _showVip = null;//当前显示的VIP等级


	void Start () {
        currVipLvSprite.spriteName = PlayerModel.Instance.GetVip().vipId.ToString();
        currVipLvSprite.MakePixelPerfect();
        // A missing entry for vipId+1 is treated as the top level.
        Vip nextVip = DataCache.getDtoByCls<Vip>(PlayerModel.Instance.GetVip().vipId+1);
        if(nextVip!=null)
        {
            nextVipLvGroup.SetActive(true);
            maxVipLvTipLbl.text = string.Empty;
            nextVipLvSprite.spriteName = nextVip.id.ToString();
            nextVipLvSprite.MakePixelPerfect();
            // Uses the current Vip entry's gold, the same target the bar uses. Example: gold 500
            // and newDepositTotal 320 gives 180.
            int goldGab = PlayerModel.Instance.GetVip().vip.gold - PlayerModel.Instance.GetPlayer().newDepositTotal;
            goNextPayLbl.text = I18nMessagesManager.gettext("再充值{}".toText(goldGab.ToString()));
        }else
        {
            maxVipLvTipLbl.text = I18nMessagesManager.gettext("已达到最高的VIP等级");
            nextVipLvGroup.SetActive(false);
        }
        handleBar();
        _showVip = PlayerModel.Instance.GetVip().vip;
        if (PlayerModel.Instance.GetVip().vipId == 0)
        {
            _showVip = DataCache.getDtoByCls<Vip>(1);
        }
        ShowVipInfoHandle();
    }
    private void handleBar()
    {
        // Full bar width in local-scale units; the bar height is fixed at 22.
        float barmaxwidth = 216f;
        Vip vip = PlayerModel.Instance.GetVip().vip;
        if(vip != null)
        {
            // Gold 0 is shown as max level with a full bar, and this branch also keeps the
            // division below from using 0.
            if (vip.gold == 0)
            {
                vipExpLbl.text = I18nMessagesManager.gettext("满级");
                vipBarSprite.transform.localScale = new Vector3(barmaxwidth, 22, 1);
            }
            else
            {
                vipExpLbl.text = "{}/{}".toText(string.Empty + PlayerModel.Instance.GetPlayer().newDepositTotal, string.Empty + vip.gold);
                // Example: deposit 320 of 500 gives 216*320/500 = 138.24. Deposits beyond gold are
                // clamped to 216.
                float width = (barmaxwidth * PlayerModel.Instance.GetPlayer().newDepositTotal) / vip.gold;
                if (width > barmaxwidth)
                {
                    width = barmaxwidth;
                }
                // A zero width hides the bar sprite rather than scaling it to nothing.
                if (width == 0)
                {
                    vipBarSprite.gameObject.SetActive(false);
                }
                else
                {
                    vipBarSprite.gameObject.SetActive(true);
                    vipBarSprite.transform.localScale = new Vector3(width, 22, 1);
                }
            }
           
        }
        
        
    }
    private void ShowVipInfoHandle()
    {
        Vip nextVip = DataCache.getDtoByCls<Vip>(_showVip.id + 1);
        // Level 1 is the lowest level shown, so the previous arrows hide there.
        preBtn.SetActive(!(_showVip.id == 1));
        topPreBtn.SetActive(!(_showVip.id == 1));
        // The next arrows hide when no Vip entry exists above the browsed level.
        nextBtn.SetActive(!(nextVip == null));
        topNextBtn.SetActive(!(nextVip == null));
        vipLvSprite.spriteName = _showVip.id.ToString();
        vipLvSprite.MakePixelPerfect();
        if (_showVip.id !=1)
        {
            preBtnLvSprite.spriteName = (_showVip.id-1).ToString();
            preBtnLvSprite.MakePixelPerfect();
        }
        if(nextVip!=null)
        {

            nextBtnLvSprite.spriteName = (nextVip.id).ToString();
            nextBtnLvSprite.MakePixelPerfect();
        }

        vipInfoLbl.text = _showVip.description;
    }
    void OnPreBtn()
    {
        Vip preVip = DataCache.getDtoByCls<Vip>(_showVip.id - 1);
        if (preVip != null)
        {
            _showVip = preVip;
            // Stepping down onto level 0 shows level 1 instead.
            if(preVip.id == 0)
            {
                _showVip = DataCache.getDtoByCls<Vip>(1);
            }
            ShowVipInfoHandle();
        }
    }
    void OnNextBtn()
    {
        Vip nextVip = DataCache.getDtoByCls<Vip>(_showVip.id + 1);
        if(nextVip!=null)
        {
            _showVip = nextVip;
            ShowVipInfoHandle();
        }
    }
    void OnPayBtn()
    {
        // The panel is closed before the pay module opens, and VIPVIEW is passed to it.
        OnClose();
        ProxyPayModule.Open(BaseUIProxyType.VIPVIEW);
    }
    void OnClose()
    {
        ProxyVipModule.Close();
    }

}

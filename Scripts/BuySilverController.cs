/*
 * Runs a dialog that spends the gold balance on a configured Props item to get silver. BuySilver
 * must run first: it loads the item from DataCache, sets the unit price and the limit the gold can
 * pay for, and picks a starting count that covers a silver shortfall. Update, plus the add and
 * subtract buttons, keep the count in countLabel within that limit. The buttons also refresh the
 * tip showing how much silver will be gained. OnOkBtn sends the count, or opens the pay module
 * when the limit is zero.
 */
using UnityEngine;
using System;
using cn.gecko.player.data;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.services;

public class BuySilverController : MonoBehaviour
{
    public GameObject itemPos;
    public UILabel nameLabel;
    public UILabel tipLabel;
    public UILabel countLabel;
    public UILabel okLabel;
    public UISprite CostSprite;
    public UILabel CostLabel;

    public UIButton okBtn;
    public UIButton exitBtn;
    private PackItemDto _dto;
    private int _id;
    private int _maxCount; 
    private int _cost;
    private ItemCell itemCell;
    private GameObject prefab = null;
    /// <summary>
    /// Kept so the add and subtract buttons can recompute the silver total from its salePrice.
    /// </summary>
    private Props _propsItem;

    void Awake()
    {
        prefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPacketContent/ItemCellPrefab") as GameObject;
    }

    public void addItem(GameObject go, float depth = 0)
    {
        if (prefab == null)
        {
            GameDebuger.Log("prefab == null");
            return;
        }
        if (itemCell == null)
        {
            GameObject obj = NGUITools.AddChild(go, prefab);
            obj.transform.localPosition = new Vector3(0, 0, depth);

            itemCell = obj.GetComponent<ItemCell>();
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Every frame, replaces text that does not parse or is not positive with 1, cuts a count
        // above _maxCount down to it, and sets CostLabel to count times _cost.
        int count = 1;
        try
        {
            count = Convert.ToInt32(countLabel.text);
            if (count <= 0)
            {
                count = 1;
                countLabel.text = "1";
            }
        }
        catch (Exception ex)
        {
            count = 1;
            countLabel.text = "1";
        }
        if (count > _maxCount)
        {
            countLabel.text = _maxCount.ToString();
        }
        if (CostLabel != null)
        {
            CostLabel.text = (Convert.ToInt32(countLabel.text) * _cost).ToString();
        }
    }

    /// <summary>
    /// silver is the target amount. The starting count is the shortfall divided by salePrice,
    /// rounded up. Example: a target of 5000, a balance of 3200 and a salePrice of 500 give
    /// ceil(3.6) = 4. A target already met gives zero or less, which Update later turns into 1.
    /// </summary>
    public void BuySilver(int silver)
    {
        okLabel.text = I18nMessagesManager.gettext("购买");
        if (CostSprite != null)
        {
            CostSprite.spriteName = "yuanbao";
            CostSprite.transform.localScale = new Vector3(24, 20, 1);
        }
        Props buysilvertip = DataCache.getDtoByCls<GeneralItem>(
            AppUtils.GetStaticConfigValue(1443)) as Props;
        int count = (int)Math.Ceiling((silver - PlayerModel.Instance.GetWealth().silver) * 1.0f / buysilvertip.salePrice);
        _propsItem = buysilvertip;
        _cost = buysilvertip.buyPrice;
        _id = buysilvertip.id;
        // The limit is gold divided by buyPrice, truncated, then capped at 999.
        _maxCount = PlayerModel.Instance.GetWealth().gold / buysilvertip.buyPrice;
        if (_maxCount > 999)
        {
            _maxCount = 999;
        }
        this._dto = new PackItemDto();
        this._dto.itemId = buysilvertip.id;
        this._dto.item = buysilvertip;
        this._dto.count = 1;

        addItem(itemPos, -1);
        itemCell.setData(this._dto);
        nameLabel.text = AppUtils.createColorText(buysilvertip.name,
                                                    PackItemUtils.getItemNameColorStr(buysilvertip.quality));


        // A starting count above the limit is lowered to the limit, or to 1 when the limit is
        // zero.
        if (count > _maxCount)
        {
            if (_maxCount == 0)
            {
                count = 1;
            }
            else
            {
                count = _maxCount;
            }
        }
        countLabel.text = count.ToString();
        // A zero limit relabels OK so that OnOkBtn opens the pay module instead of buying.
        if (_maxCount == 0)
        {
            tipLabel.text = I18nMessagesManager.gettext("元宝不足，无法购买物品");
            okBtn.gameObject.SetActive(true);
            okLabel.text = I18nMessagesManager.gettext("充值");
        }
        else
        {
            // The tip's silver figure is salePrice times the starting count.
            tipLabel.text = AppUtils.toText(I18nMessagesManager.gettext("当前可购买数量 (1 ~ {})\n获得铜贝:{}"),
                                                _maxCount.ToString(), (buysilvertip.salePrice * count).ToString());
        }
    }

    /// <summary>
    /// Closes first. With a zero limit, it closes the altar and main modules and opens the pay
    /// module. Otherwise it sends the count with an empty success callback.
    /// </summary>
    public void OnOkBtn()
    {
        OnClose();
        int count = Convert.ToInt32(countLabel.text);

        if (_maxCount == 0)
        {
            ProxyGodAltarModule.Close();
            ProxyMainModule.Close();
            ProxyPayModule.Open(-10);
            return;
        }
        ServiceRequestAction.requestServer(ShopService.buyAndSold(count), I18nMessagesManager.gettext("购买"), delegate(cn.gecko.broadcast.GeneralResponse e)
        {
        });
    }

    /// <summary>
    /// Does nothing when the limit is zero. Otherwise it steps the count up to at most _maxCount
    /// and rewrites the silver tip.
    /// </summary>
    public void OnAddBtn()
    {
        if (_maxCount == 0)
        {
            return;
        }

        int count = 1;
        try
        {
            count = Convert.ToInt32(countLabel.text);
        }
        catch (Exception ex)
        {
            count = 1;
            countLabel.text = "1";
        }
        count += 1;

        if (count > _maxCount)
        {
            countLabel.text = _maxCount.ToString();
        }
        else
        {
            countLabel.text = count.ToString();
        }
        tipLabel.text = AppUtils.toText(I18nMessagesManager.gettext("当前可购买数量 (1 ~ {})\n获得铜贝:{}"),
                                                _maxCount.ToString(), (_propsItem.salePrice * count).ToString());
    }

    /// <summary>
    /// Does nothing when the limit is zero. Otherwise it steps the count down to no less than 1 and
    /// rewrites the silver tip from the new count.
    /// </summary>
    public void OnSubBtn()
    {
        if (_maxCount == 0)
        {
            return;
        }
        int count = 1;
        try
        {
            count = Convert.ToInt32(countLabel.text);
        }
        catch (Exception ex)
        {
            count = 1;
            countLabel.text = "1";
        }
        if (count > 1)
        {
            count -= 1;
            countLabel.text = count.ToString();
        }
        tipLabel.text = AppUtils.toText(I18nMessagesManager.gettext("当前可购买数量 (1 ~ {})\n获得铜贝:{}"),
                                                _maxCount.ToString(), (_propsItem.salePrice * count).ToString());
    }

    /// <summary>
    /// Closes the dialog through the shop module. OnOkBtn calls this before sending anything.
    /// </summary>
    public void OnClose()
    {

        ProxyShopModule.CloseBuySilver();
    }
}

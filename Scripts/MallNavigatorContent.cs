/*
 * Lists the mall goods for one shop tab and handles picking and buying one of them. InitView finds
 * the Tab record whose key matches, keeps its tag id and asks the shop model to open shop 100 for
 * that tag, with OnShowItem as the completion callback. OnShowItem then sorts and filters the
 * goods and builds one MallItemCell per good through AddMallItem. Each cell is given this view,
 * and setBuyItem tracks the single selected cell and fills the detail labels and buy button for
 * it. Start subscribes to wealth and mall-item change events, and Destroy removes both before
 * destroying the object.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using cn.gecko.broadcast;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;

public class MallNavigatorContent : BaseTabContentView
{
    /// <summary>
    /// Tag id of the active tab; OnShowItem keeps only goods whose mall item type equals it.
    /// </summary>
    private int _tagId;

    /// <summary>
    /// Currently selected cell, or null after Reposition; OnBuyItem and OnMallItemChanged act on
    /// it.
    /// </summary>
    private MallItemCell _buyItem;

    public GameObject mallItemsContainer;

    private GameObject mMallItemPrefab;

    public UILabel ItemInfoLabel;

    public UILabel ResponseLabel;

    public UIButton buyBtn;

    public UILabel countTipsLabel;

    public UILabel silverLabel;
    public UILabel goldLabel;

    public UIScrollBar scrollBar;

    /// <summary>
    /// Created fresh on each InitView and filled by AddMallItem; OnMallItemChanged searches it for
    /// cells to update.
    /// </summary>
    private List<MallItemCell> _cells;

    void Awake()
    {
        //载入金魂MallItem Prefab
        string preName = "Prefabs/Module/MainView/TabView/TabMallContent/MallItem";
        // Loaded once per view; AddMallItem clones it for every good, or logs and skips the good
        // when the prefab is null.
        mMallItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab(preName) as GameObject;
    }

    void Start()
    {
        ItemInfoLabel.text = string.Empty;
        ResponseLabel.text = string.Empty;
        countTipsLabel.text = string.Empty;
        buyBtn.gameObject.SetActive(false);

        PlayerModel.Instance.OnWealthChanged += OnWealthChanged;
        // Called once directly so the silver and gold labels show current values before any change
        // event arrives.
        OnWealthChanged(PlayerModel.Instance.GetWealth());
        // Assigned rather than added, so this view replaces any earlier handler; Destroy clears it
        // again.
        ShopModel.Instance.OnMallItemChanged = OnMallItemChanged;
    }
    public override void InitView(string tabType)
    {
        _cells = new List<MallItemCell>();

        List<Tab> tabList = DataCache.getArrayByClsWithoutSort<Tab>();
        foreach (Tab tab in tabList)
        {
            if (tab.key == tabType)
            {
                _tagId = tab.tagId;

                ShopModel.Instance.openShop(100, tab.tagId, OnShowItem);
                break;
            }
        }
    }

    private void OnShowItem()
    {
        ArrayList Goods = ShopModel.Instance.getGoods();
        // Sorted by ascending sortNumber through SortPositionId before filtering, which fixes the
        // display order.
        Goods.Sort(new SortPositionId());

        foreach (PlayerBuyMallItemDto dto in Goods)
        {
            if (dto.mallItem.type != _tagId) continue;
            if (!dto.mallItem.sell) continue;
            if (dto.mallItem.eachCount == 0) continue;  //0个人限购的废弃
            // A good is skipped when the player has used up its personal limit, when it has an
            // open-server sale period with no seconds left, or when server stock is zero. Example:
            // eachCount 3 with mallItemCount 3 is hidden, while a negative eachCount never trips
            // the limit test.
            if ((dto.mallItem.eachCount > 0 && dto.mallItemCount >= dto.mallItem.eachCount)
                || (dto.mallItem.openServerSaleDays > 0 && dto.residueSaleSeconds == 0) || (dto.serverResidue == 0))
            {
                continue;
            }
            // Types 1 and 6 also require the player's VIP id to reach showVipId; other types are
            // added without a VIP check.
            if (dto.mallItem.type == 1)
            {
                if (PlayerModel.Instance.GetVip().vipId >= dto.mallItem.showVipId)
                {
                    AddMallItem(dto);
                }
            }
            else if (dto.mallItem.type == 6)
            {
                if (PlayerModel.Instance.GetVip().vipId >= dto.mallItem.showVipId)
                {
                    AddMallItem(dto);
                }
            }
            else
            {
                AddMallItem(dto);
            }
        }
    }
	

    void AddMallItem(PlayerBuyMallItemDto dto)
    {
        GameObject prefab = mMallItemPrefab;
        if (prefab == null)
        {
            GameDebuger.Log("prefab == null", true);
            return;
        }
        GameObject obj = NGUITools.AddChild(mallItemsContainer, prefab);
        MallItemCell cell = obj.GetComponent<MallItemCell>();

        cell.setData(dto, this);
        _cells.Add(cell);
        
        int vipid = dto.mallItem.vipId;
        // A good is marked locked only when it names a VIP id and the player's VIP id is below it.
        // The lock sprites are enabled to match, and when locked the sprite name is set to the
        // required VIP id as text.
        var notOpen = vipid != 0 && PlayerModel.Instance.GetVip().vipId < vipid;
        cell.vipLvSpriteStr.GetComponent<UISprite>().enabled = notOpen;
        cell.vipLvSprite.GetComponent<UISprite>().enabled = notOpen;

        if ( notOpen )
        {
            cell.vipLvSprite.spriteName = vipid.ToString();
            cell.vipLvSpriteStr.MakePixelPerfect ();
            cell.vipLvSprite.MakePixelPerfect ();
        }

        // The scroll bar is reset and the table repositioned after every added cell, so the layout
        // stays correct however many goods pass.
        scrollBar.scrollValue = 0;
        scrollBar.barSize = 0;
        scrollBar.enabled = true;

        mallItemsContainer.GetComponent<UITable> ().Reposition ();
    }

    /// <summary>
    /// Clears the selection and every detail label, hides the buy button and lays the list out
    /// again, scrolled to the top.
    /// </summary>
    public void Reposition ()
    {
        _buyItem = null;
        ItemInfoLabel.text = string.Empty;
        ResponseLabel.text = string.Empty;
        countTipsLabel.text = String.Empty;
        buyBtn.gameObject.SetActive (false);
        scrollBar.scrollValue = 0f;
        mallItemsContainer.GetComponent<UITable> ().Reposition ();
    }

    public void setBuyItem(MallItemCell item)
    {
        // The buy button appears only when the player's VIP id is at least the good's vipId, so a
        // cell can be selected while the button stays hidden.
        if (item.getData().mallItem.type == 6)
        {
            var b = PlayerModel.Instance.GetVip().vipId >= item.getData().mallItem.vipId;
            buyBtn.gameObject.SetActive(b);
        }
        else
        {
            buyBtn.gameObject.SetActive(PlayerModel.Instance.GetVip().vipId >= item.getData().mallItem.vipId);
        }
        
        ResponseLabel.text = string.Empty;

        // Deselects the previous cell before selecting the new one, keeping at most one
        // highlighted.
        if (_buyItem != null)
        {
            _buyItem.setSelect(false);
        }
        _buyItem = item;
        if (_buyItem != null)
        {
            _buyItem.setSelect(true);
        }

        countTipsLabel.text = string.Empty;
        if (_buyItem.getData() != null && _buyItem.getData().mallItem != null && _buyItem.getData().mallItem.item != null)
        {
            PackItemDto temp = PackItemUtils.getPackitemDto(_buyItem.getData().mallItem.item);
            if (_buyItem.getData().mallItem.item is DressProp)
            {
                long currentStamp = SystemTimeManager.Instance.GetUTCTimeStamp();
                // For a dress prop the preview gets an expiry of now plus applyTime minutes. For
                // example, applyTime 60 adds 3,600,000 ms, so the tip shows the full duration.
                long expireAt = currentStamp + (_buyItem.getData().mallItem.item as DressProp).applyTime * 60000L;
                temp.expireAt = expireAt;
            }
            ItemTipManager.Instance.showItem(temp, ItemInfoLabel, null, true);

            string countTips = string.Empty;
            // Each tip line is added only when its value is positive.
            if (_buyItem.getData().serverResidue > 0)
            {
                countTips += AppUtils.toText(I18nMessagesManager.gettext("[549686]剩余数量: [-]{}\n"), _buyItem.getData().serverResidue.ToString());
            }
            if (_buyItem.getData().mallItem.eachCount > 0)
            {
                // The personal limit shows remaining over total: eachCount 5 with 2 bought gives
                // "3/5".
                countTips += AppUtils.toText(I18nMessagesManager.gettext("[549686]个人限购: [-]{}/{}\n"), (_buyItem.getData().mallItem.eachCount - _buyItem.getData().mallItemCount).ToString(), _buyItem.getData().mallItem.eachCount.ToString());
            }
            if (_buyItem.getData().residueSaleSeconds > 0)
            {
                countTips += AppUtils.toText(I18nMessagesManager.gettext("[549686]剩余时间: [-]{}\n") , DateUtil.getVipTime(_buyItem.getData().residueSaleSeconds));
            }
            countTipsLabel.text = countTips;
        }
    }

    public void OnBuyItem()
    {
        if (_buyItem != null && _buyItem.getData() != null)
        {
            ProxyShopModule.OpenBuy(_buyItem);
        }
    }

    void OnBuyMallResponse(GeneralResponse e)
    {
        ResponseLabel.text = I18nMessagesManager.gettext("购买成功");
    }

    void OnWealthChanged(WealthNotify notify)
    {
        silverLabel.text = notify.silver.ToString();
        goldLabel.text = notify.gold.ToString();
    }

    void OnMallItemChanged(PlayerBuyMallItemDto item)
    {
        // If the changed good is the selected one, that cell is updated and, when server stock
        // remains, its click handler runs again. Otherwise every listed cell with the same mall
        // item id is updated.
        if (_buyItem != null && _buyItem.getData().mallItemId == item.mallItemId)
        {
            _buyItem.upDate(item);
            //限时特卖
            if (item.serverResidue > 0) //特卖的
            {
                _buyItem.OnClick();
            }
        }
        else
        {
            for (int i =0;i <_cells.Count;i++)
            {
                if (_cells[i].getData().mallItemId == item.mallItemId)
                {
                    _cells[i].upDate(item);
                }
            }
        }
    }
    
    public override void Destroy()
    {
        // Unsubscribes before destroying, so the player and shop models stop calling into this
        // view.
        PlayerModel.Instance.OnWealthChanged -= OnWealthChanged;
        ShopModel.Instance.OnMallItemChanged = null;
        NGUITools.Destroy(gameObject);
    }

    public void ResetMallItemAndLabel()
    {
        ItemInfoLabel.text = string.Empty;
        ResponseLabel.text = string.Empty;
        buyBtn.gameObject.SetActive(false);
        // Walks the children from last to first, so destroying them does not shift indexes still
        // to be visited.
        for(int i = mallItemsContainer.transform.childCount - 1; i >= 0; i--)
        {
            NGUITools.Destroy(mallItemsContainer.transform.GetChild(i).gameObject);
        }
    }

    // 商城物品排序
    private class SortPositionId : IComparer
    {
        /// <summary>
        /// Orders goods by ascending sortNumber; if either argument is not a mall item record, the
        /// pair is logged and treated as equal.
        /// </summary>
        public int Compare(System.Object mallItemDto_a, System.Object mallItemDto_b)
        {
            if (mallItemDto_a is PlayerBuyMallItemDto && mallItemDto_b is PlayerBuyMallItemDto)
            {
                return (mallItemDto_a as PlayerBuyMallItemDto).mallItem.sortNumber.CompareTo((mallItemDto_b as PlayerBuyMallItemDto).mallItem.sortNumber);
            }
            else
            {
                UnityEngine.Debug.Log("mallItemDto_a / b not's PlayerBuyMallItemDto");
                return default(int);
            }
        }
    }
}

/*
 * Displays one shop entry: its name, its price with a currency icon, an embedded item cell and a
 * sold-out mark, and reports selection to the owning ShopController. It has two modes: a regular
 * ShopItem set through setData(ShopItem, ...), and a random-shop entry set through the overload
 * that also keeps the RandomShopItemDto and its index. A non-null _randomShopItemDto marks random
 * mode, and the click handlers and subRandomItemCount branch on it. The inner item cell is created
 * on first use from the prefab loaded in Awake.
 */
using UnityEngine;
using cn.gecko.player.data;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;

public class ShopItemCell : MonoBehaviour
{
    //选中背景
    public UISprite selectBg;
    //显示物品位置
    public GameObject itemPos;
    //物品名称
    public UILabel nameLal;
    //价格
    public UILabel PriceLal;
    //价格图片
    public UISprite priceSprite;
    //售完标志
    public UISprite soldOutSprite;
    //物品数据
    private ShopItem _goods;
    //物品容器
    private ShopController _content;

    //物品格子
    private ItemCell itemCell;
    //格子预设
    private GameObject prefab;

    //随机商店物品数据
    private RandomShopItemDto _randomShopItemDto;
    //随机数
    private int _randomIndex;
    void Awake()
    {
        // The prefab is loaded once per cell, and addItem does nothing while it is null.
        prefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPacketContent/ItemCellPrefab") as GameObject;
    }

    //增加物品
    public void addItem(GameObject go, float depth = 0)
    {
        if (prefab == null)
        {
            GameDebuger.Log("prefab == null");
            return;
        }
        // The child cell is created only on the first call, so repeated setData calls reuse the
        // same ItemCell. Both setData overloads rely on this call to have set itemCell.
        if (itemCell == null)
        {
            GameObject subgo = NGUITools.AddChild(go, prefab);
            subgo.transform.localPosition = new Vector3(0, 0, depth);
            itemCell = subgo.GetComponent<ItemCell>();

        }
    }

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
    //设置数据
    public void setData(ShopItem goodsData, ShopController content)
    {
        NGUITools.SetActiveSelf(gameObject, true);
        NGUITools.SetActiveSelf(soldOutSprite.gameObject, false);

        // Clearing the random data switches the cell back to regular mode, so later clicks report
        // index 0 and a count of -1.
        _randomShopItemDto = null;
        this.selectBg.enabled = false;
        this._goods = goodsData;
        _content = content;
        if (goodsData == null||goodsData.item == null)
        {
            if(goodsData != null)
            {
                UnityEngine.Debug.LogError(AppUtils.toText(I18nMessagesManager.gettext("数据出错:找不到 id = {} 物品数据"),new object[]{goodsData.itemId.ToString()}));
            }
            else
            {
                UnityEngine.Debug.LogError(I18nMessagesManager.gettext("数据出错:商品数据出错"));
            }
            return;
        }
        nameLal.text = goodsData.item.name;
        // The first positive price wins, in the order copper, guild contribution, letter.
        // Otherwise silver is shown, even when it is zero. For example, copper 0 and
        // guildContribution 50 show the contribution icon with 50.
        if (goodsData.copper > 0)
        {
            priceSprite.spriteName = "lyq";
            PriceLal.text = goodsData.copper.ToString();
        }
        else if (goodsData.guildContribution > 0)
        {
            priceSprite.spriteName = "contribution";
            PriceLal.text = goodsData.guildContribution.ToString();
        }
        else if (goodsData.letter > 0)
        {
            priceSprite.spriteName = "letter";
            PriceLal.text = goodsData.letter.ToString();
        }
        else
        {
            priceSprite.spriteName = "tongbei";
            PriceLal.text = goodsData.silver.ToString();
        }
        addItem(itemPos);
        PackItemDto packItemDto = PackItemUtils.getPackitemDto(goodsData.item);
        itemCell.setData(packItemDto, this.OnItemClick);
        // Hides the inner cell's own background so that only this cell's frame shows.
        itemCell.bgSprite.gameObject.SetActive(false);

       
    }

    /// <summary>
    /// 设置随机商店数据
    /// </summary>
    /// <param name="goodsData"></param>
    /// <param name="randomIndex"></param>
    /// <param name="content"></param>
    public void setData(RandomShopItemDto goodsData,int randomIndex, ShopController content)
    {
        // Stores the DTO so that subRandomItemCount can lower its remainBuyTimes and report it
        // back.
        _randomShopItemDto = goodsData;
        _randomIndex = randomIndex;
        this.selectBg.enabled = false;
        this._goods = goodsData.shopItem;
        _content = content;
        nameLal.text = _goods.item.name;
        if (_goods.copper > 0)
        {
            priceSprite.spriteName = "lyq";
            PriceLal.text = _goods.copper.ToString();
        }
        else if (_goods.guildContribution > 0)
        {
            priceSprite.spriteName = "contribution";
            PriceLal.text = _goods.guildContribution.ToString();
        }
        else if (_goods.letter > 0)
        {
            priceSprite.spriteName = "letter";
            PriceLal.text = _goods.letter.ToString();
        }
        else
        {
            priceSprite.spriteName = "tongbei";
            PriceLal.text = _goods.silver.ToString();
        }

        addItem(itemPos);
        PackItemDto packItemDto = PackItemUtils.getPackitemDto(_goods.item);
        itemCell.setData(packItemDto, this.OnItemClick);
        itemCell.bgSprite.gameObject.SetActive(false);

        // The sold-out mark follows remainBuyTimes: a value of 0 or less shows it.
        NGUITools.SetActiveSelf(soldOutSprite.gameObject, _randomShopItemDto.remainBuyTimes <= 0);  
    }

    //随机商店, 减少购买的次数 
    public void subRandomItemCount(int count)
    {
        // Does nothing for regular shop items.
        if (_randomShopItemDto != null)
        {
            // The count is clamped at zero. For example, 1 remaining minus a purchase of 3 gives
            // -2, which is stored as 0 and shows the sold-out mark.
            _randomShopItemDto.remainBuyTimes -= count;
            if (_randomShopItemDto.remainBuyTimes < 0)
                _randomShopItemDto.remainBuyTimes = 0;
            NGUITools.SetActiveSelf(soldOutSprite.gameObject, _randomShopItemDto.remainBuyTimes <= 0);
            // Passes the updated remaining count to the controller together with this entry's
            // index.
            _content.setBuyItem(this, _randomIndex, _randomShopItemDto.remainBuyTimes);
        }
    }

    //设置选中
    public void setSelect(bool b)
    {
        this.selectBg.enabled = b;
    }



    //获得数据
    public ShopItem getData()
    {
        return _goods;
    }

    /// <summary>
    /// 获取 随机商店物品数据
    /// </summary>
    public RandomShopItemDto getRandomShopItemDto()
    {
        return _randomShopItemDto;
    }

    public void OnClick()
    {
        // Random entries pass their index and remaining count, while regular entries pass 0 and
        // -1.
        if (_randomShopItemDto != null)
        {
            _content.setBuyItem(this, _randomIndex, _randomShopItemDto.remainBuyTimes);
        }
        else
        {
            _content.setBuyItem(this, 0, -1);
        }
    }

    public void OnItemClick(PackItemDto dto)
    {
        // Clicking the embedded item cell selects this entry the same way as clicking the cell
        // itself.
        if (_randomShopItemDto != null)
        {
            _content.setBuyItem(this, _randomIndex, _randomShopItemDto.remainBuyTimes);
        }
        else
        {
            _content.setBuyItem(this, 0, -1);
        }
    }

    public void Hide()
    {
        // setData(ShopItem) makes the object active again.
        NGUITools.SetActiveSelf(gameObject, false);
    }

    
}

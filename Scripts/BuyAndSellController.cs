/*
 * Runs a quantity dialog that is reused for buying from the mall, a fixed shop or a random shop,
 * for selling a bag stack, and for using an item in bulk, plain or on a pet. One of the six
 * opening methods must run first. It sets _state, the unit cost, the upper limit and the item
 * shown, and it creates the item cell once through addItem. While the dialog is open, the count
 * lives only as text in countLabel: the add and subtract buttons step it, and Update clamps it
 * every frame and recomputes the total cost. OnOkBtn closes the dialog, reads the count and,
 * depending on _state, either calls the bag model or sends a server request whose callback shows a
 * tip.
 */
using UnityEngine;
using System;
using cn.gecko.player.data;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.pet.dto;

/// <summary>
/// Each handler re-parses countLabel because no field keeps the chosen count.
/// </summary>
public class BuyAndSellController : MonoBehaviour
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

    /// <summary>
    /// Chooses which limit Update and OnAddBtn enforce and which action OnOkBtn performs.
    /// </summary>
    public enum StateType
    {
        ShopBuy = 0,
        MallBuy = 1,
        Sell = 2,
        ShopRandomBuy = 3,
        BatchUse = 4,  //批量使用
        BatchUseAddExp = 5, //批量使用到妖精加经验
    };
    /// <summary>
    /// Stays at its default, ShopBuy (0), until an opening method assigns it.
    /// </summary>
    private StateType _state;

    /// <summary>
    /// For purchases this is a fresh dto with a count of 1. For selling and batch use it is the
    /// caller's own bag dto, whose index and count are read later.
    /// </summary>
    private PackItemDto _dto;
    private int _id;
    /// <summary>
    /// Set by the purchase and batch-use openers. SellItem does not set it and bounds the count by
    /// _dto.count instead.
    /// </summary>
    private int _maxCount;
    /// <summary>
    /// Unit price that Update multiplies by the count for CostLabel. For selling and batch use it
    /// holds the item's salePrice.
    /// </summary>
    private int _cost;
    /// <summary>
    /// Created on the first addItem call and reused by every later opening, which only rebinds its
    /// data.
    /// </summary>
    private ItemCell itemCell;
    private GameObject prefab = null;

    /// <summary>
    /// Context for a random-shop purchase. OnOkBtn uses it for the request and to decrement the
    /// cell's stock in the callback.
    /// </summary>
    private MallItemCell _mallItemCell;
    private int _randomIndex;
    private ShopItemCell _shopItemCell;
    private int _shopId;

    void Awake()
    {
        // Loaded once, when the component wakes. If loading yields null, addItem logs the problem
        // and returns without creating a cell.
        prefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPacketContent/ItemCellPrefab") as GameObject;
    }

    /// <summary>
    /// Adds a child from the prefab under go at z = depth, but only while no cell exists yet. Every
    /// opener calls this before itemCell.setData.
    /// </summary>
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
	void Start ()
	{
        
	}
	
	// Update is called once per frame
	void Update ()
	{ 
        // Keeps countLabel valid every frame. Text that does not parse, or a value of zero or
        // less, becomes 1. A value above the limit for the current state is cut down to that
        // limit. For example, typing 50 in the mall with a limit of 12 shows 12.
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
        // Selling is bounded by the stack in hand and every buy state by _maxCount. The two
        // batch-use states are bounded here only from below.
        if (_state == StateType.Sell)
        {
            if (count > _dto.count)
            {
                countLabel.text = _dto.count.ToString();
            }
        }
        else if (_state == StateType.MallBuy)
        {
            if (count > _maxCount)
            {
                countLabel.text = _maxCount.ToString();
            }
        }
        else if (_state == StateType.ShopBuy)
        {
            if (count > _maxCount)
            {
                countLabel.text = _maxCount.ToString();
            }
        }
        else if (_state == StateType.ShopRandomBuy)
        {
            if (count > _maxCount)
            {
                countLabel.text = _maxCount.ToString();
            }
        }
        
        // The total uses the text after clamping, so a _cost of 30 with a count of 4 shows 120.
        if (CostLabel != null)
        {
            CostLabel.text = (Convert.ToInt32(countLabel.text) * _cost).ToString();
        }
	}

    /// <summary>
    /// Opens a mall purchase priced in the gold balance. The limit is the smaller of what the gold
    /// covers and what the bag can hold, then capped at 999, then capped at eachCount when that is
    /// positive. Example: 1000 gold at a price of 30 with 99 of bag room gives min(33, 99) = 33; an
    /// eachCount of 10 lowers it to 10.
    /// </summary>
    public void BuyItem(MallItemCell itemCell)
    {
        _state = StateType.MallBuy;
        okLabel.text = I18nMessagesManager.gettext("购买");
        _mallItemCell = itemCell;
        MallItem mallItem = itemCell.getData().mallItem;

        if (CostSprite != null)
        {
            CostSprite.spriteName = "yuanbao";
            CostSprite.transform.localScale = new Vector3(24, 20, 1);
        }
        _cost = mallItem.gold;
        _id = mallItem.id;
        int maxCountByWealth = PlayerModel.Instance.GetWealth().gold / mallItem.gold;
        int maxCountByBag = getMaxItemCountCanBuy(mallItem.item);
        _maxCount = Math.Min(maxCountByWealth, maxCountByBag);
        if (_maxCount > 999)
        {
            _maxCount = 999;
        }
        if (mallItem.eachCount > 0)
        {
            if (_maxCount > mallItem.eachCount)
            {
                _maxCount = mallItem.eachCount;
            }
        }
        // Builds a one-count dto only so the item cell can render the product.
        _dto = new PackItemDto();
        _dto.itemId = mallItem.itemId;
        _dto.item = mallItem.item;
        _dto.count = 1;

        addItem(itemPos, -1);
        this.itemCell.setData(_dto);
        nameLabel.text = AppUtils.createColorText(mallItem.item.name,
                                                    PackItemUtils.getItemNameColorStr(mallItem.item.quality));
        // A zero limit is explained by checking the bag first. A full bag hides OK and centres the
        // exit button horizontally. Otherwise OK is relabelled, and OnOkBtn then opens the pay
        // module instead of buying.
        if (_maxCount == 0)
        {
            if (PacketModel.Instance.IsFull())
            {
                tipLabel.text = I18nMessagesManager.gettext("背包已满，请清理或者扩充背包");
                okBtn.gameObject.SetActive(false);
                exitBtn.transform.localPosition = new Vector3(0, exitBtn.transform.localPosition.y);
            }
            else
            {
                tipLabel.text = I18nMessagesManager.gettext("元宝不足，无法购买物品");
                okBtn.gameObject.SetActive(true);
                okLabel.text = I18nMessagesManager.gettext("充值");
            }
            
        }
        else
        {
            // Tells the player the allowed range, from 1 up to the computed limit.
            tipLabel.text = AppUtils.toText(I18nMessagesManager.gettext("当前可购买数量 (1 ~ {})"),
                                                _maxCount.ToString());
        }
    }

    /// <summary>
    /// Opens a fixed-shop purchase. Price fields are tried in the order copper, guild contribution
    /// (only when the player has a guild), letter, then silver. The first positive field sets
    /// _cost, the wealth-based limit and, for the first three, the cost sprite.
    /// </summary>
    public void BuyItem(ShopItem item)
    {
        _state = StateType.ShopBuy;
        okLabel.text = I18nMessagesManager.gettext("购买");
        _id = item.id;
        int wealthMaxCount = 0;
        if (item.copper >  0)
        {
            _cost = item.copper;
            // A negative copper balance gives a limit of 0 rather than a negative quotient.
            if (PlayerModel.Instance.GetWealth().copper >= 0 )
            {
                wealthMaxCount = PlayerModel.Instance.GetWealth().copper / item.copper;
            }
            else
            {
                wealthMaxCount = 0;
            }
            if (CostSprite != null)
            {
                CostSprite.spriteName = "lyq";
            }
        }
        else if (item.guildContribution > 0 && PlayerModel.Instance.hasGuild())
        {
            _cost = item.guildContribution;
            // Total contribution divided by the unit price, then truncated to an int.
            wealthMaxCount = (int)(GuildModel.Instance.getSelf().contributionTotal / item.guildContribution);
            if (CostSprite != null)
            {
                CostSprite.spriteName = "contribution";
            }
        }
        else if (item.letter > 0)
        {
            _cost = item.letter;
            wealthMaxCount = PlayerModel.Instance.GetWealth().letter / item.letter;
            if (CostSprite != null)
            {
                CostSprite.spriteName = "letter";
            }
        }
        else if (item.silver > 0)
        {
            _cost = item.silver;
            wealthMaxCount = PlayerModel.Instance.GetWealth().silver / item.silver;
        }
        // Final limit is min(wealth limit, bag room), then capped at 999. Example: copper 500 at a
        // price of 20 is 25, and with 99 of room the limit is 25.
        int bagMaxCount = getMaxItemCountCanBuy(item.item);
        _maxCount = Math.Min(wealthMaxCount, bagMaxCount); 
        if (_maxCount > 999)
        {
            _maxCount = 999;
        }

        this._dto = new PackItemDto();
        this._dto.itemId = item.itemId;
        this._dto.item = item.item;
        this._dto.count = 1;

        addItem(itemPos, -1);
        itemCell.setData(this._dto);
        nameLabel.text = AppUtils.createColorText(item.item.name,
                                                    PackItemUtils.getItemNameColorStr(item.item.quality));

        // With a zero limit, the tip names the first cause found: a full bag first, then the
        // currency, checked in the same order as the pricing. OK is hidden in every one of these
        // cases and the exit button is centred.
        if (_maxCount == 0)
        {
            if (PacketModel.Instance.IsFull())
            { 
                tipLabel.text = I18nMessagesManager.gettext("背包已满，请清理或者扩充背包");
            }
            else if (item.copper > 0)
            {
                tipLabel.text = I18nMessagesManager.gettext("凌云签不足，无法购买物品");
            }
            else if (item.guildContribution > 0)
            {
                tipLabel.text = I18nMessagesManager.gettext("帮会贡献不足，无法购买物品");
            }
            else if (item.letter > 0)
            {
                tipLabel.text = I18nMessagesManager.gettext("凭虚笺不足，无法购买物品");
            }
            else
            {
                tipLabel.text = I18nMessagesManager.gettext("铜贝不足，无法购买物品");
            }
            okBtn.gameObject.SetActive(false);
            exitBtn.transform.localPosition = new Vector3(0, exitBtn.transform.localPosition.y);
        }
        else
        {
            tipLabel.text = AppUtils.toText(I18nMessagesManager.gettext("当前可购买数量 (1 ~ {})"),
                                                _maxCount.ToString());
        }
    }

    /// <summary>
    /// Opens a random-shop purchase. Pricing and messages follow the fixed-shop overload. It also
    /// stores the shop id, the slot index and the cell for OnOkBtn.
    /// </summary>
    public void BuyRandomItem(ShopItemCell shopItemCell, int shopId, int randomIndex, int remainBuyTimes)
    {
        _state = StateType.ShopRandomBuy;
        _randomIndex = randomIndex;
        _shopId = shopId;
        okLabel.text = I18nMessagesManager.gettext("购买");
        _shopItemCell = shopItemCell;
        ShopItem item = shopItemCell.getData(); 
        _id = item.id;
        int wealthMaxCount = 0;
        if (item.copper > 0)
        {
            _cost = item.copper;
            wealthMaxCount = PlayerModel.Instance.GetWealth().copper / item.copper;
            if (CostSprite != null)
            {
                CostSprite.spriteName = "lyq";
            }
        }
        else if (item.guildContribution > 0 && PlayerModel.Instance.hasGuild())
        {
            _cost = item.guildContribution;
            wealthMaxCount = (int)(GuildModel.Instance.getSelf().contributionTotal / item.guildContribution);
            if (CostSprite != null)
            {
                CostSprite.spriteName = "contribution";
            }
        }
        else if (item.letter > 0)
        {
            _cost = item.letter;
            wealthMaxCount = PlayerModel.Instance.GetWealth().letter / item.letter;
            if (CostSprite != null)
            {
                CostSprite.spriteName = "letter";
            }
        }
        else if (item.silver > 0)
        {
            _cost = item.silver;
            wealthMaxCount = PlayerModel.Instance.GetWealth().silver / item.silver;
        }
        int bagMaxCount = getMaxItemCountCanBuy(item.item);
        _maxCount = Math.Min(wealthMaxCount, bagMaxCount);
        // remainBuyTimes is applied before the 999 cap. Example: a wealth limit of 20, bag room of
        // 99 and 3 remaining purchases give 3.
        _maxCount = Math.Min(_maxCount, remainBuyTimes);
        if (_maxCount > 999)
        {
            _maxCount = 999;
        }

        this._dto = new PackItemDto();
        this._dto.itemId = item.itemId;
        this._dto.item = item.item;
        this._dto.count = 1;

        addItem(itemPos, -1);
        itemCell.setData(this._dto);
        nameLabel.text = AppUtils.createColorText(item.item.name,
                                                    PackItemUtils.getItemNameColorStr(item.item.quality));

        if (_maxCount == 0)
        {
            if (PacketModel.Instance.IsFull())
            { 
                tipLabel.text = I18nMessagesManager.gettext("背包已满，请清理或者扩充背包");
            }
            else if (item.copper > 0)
            {
                tipLabel.text = I18nMessagesManager.gettext("凌云签不足，无法购买物品");
            }
            else if (item.guildContribution > 0)
            {
                tipLabel.text = I18nMessagesManager.gettext("帮会贡献不足，无法购买物品");
            }
            else if (item.letter > 0)
            {
                tipLabel.text = I18nMessagesManager.gettext("凭虚笺不足，无法购买物品");
            }
            else
            {
                tipLabel.text = I18nMessagesManager.gettext("铜贝不足，无法购买物品");
            }
            okBtn.gameObject.SetActive(false);
            exitBtn.transform.localPosition = new Vector3(0, exitBtn.transform.localPosition.y);
        }
        else
        {
            tipLabel.text = AppUtils.toText(I18nMessagesManager.gettext("当前可购买数量 (1 ~ {})"),
                                                _maxCount.ToString());
        }
    }

    /// <summary>
    /// Estimates how many of item still fit in the bag. It adds the free space in each existing
    /// stack of that item, then free slots times the item's stack size, and caps the sum at 99.
    /// Example: one stack of 95 with maxOverlay 99 and 2 free slots gives 4 + 198 = 202, which is
    /// returned as 99.
    /// </summary>
    private int getMaxItemCountCanBuy(XYItem item)
    {
        // If the backpack data or its list is not loaded, the estimate stays at 99.
        int notFullCount = 99;
        if (PacketModel.Instance.GetBackpackDto() != null && PacketModel.Instance.GetBackpackDto().dtos != null)
        {
            notFullCount = 0;
            foreach (PackItemDto itemdto in PacketModel.Instance.GetBackpackDto().dtos)
            {
                if (item.id == itemdto.itemId)
                {
                    notFullCount += (itemdto.item.maxOverlay - itemdto.count);
                }
            }
            // Free slots are taken as getCapability() minus getItemCount().
            notFullCount += (PacketModel.Instance.getCapability() - PacketModel.Instance.getItemCount()) * item.maxOverlay;
        }
        if (notFullCount > 99)
        {
            notFullCount = 99;
        }
        return notFullCount;
    }

    /// <summary>
    /// Opens the sale of a bag stack. The count starts at the whole stack and is bounded by
    /// dto.count. _dto keeps the caller's object, so OnOkBtn sells by its index.
    /// </summary>
    public void SellItem(PackItemDto dto)
    {
        _state = StateType.Sell;
        okLabel.text = I18nMessagesManager.gettext("出售");
        countLabel.text = dto.count.ToString();
        _cost = dto.item.salePrice;

        this._dto = dto;
        addItem(itemPos, -1);
        itemCell.setData(dto);
        nameLabel.text = AppUtils.createColorText(dto.item.name,
                                                    PackItemUtils.getItemNameColorStr(dto.item.quality));

        // The range tip shows the count the stack holds when the dialog opens.
        tipLabel.text = AppUtils.toText(I18nMessagesManager.gettext("当前可出售数量 (1 ~ {})"),
                                                dto.count.ToString());
        // For an item whose itemType is 0 and whose extra data is an EquipmentDto, embedded gems
        // replace the range tip with a red warning.
        if (((cn.gecko.player.data.RealItem)dto.item).itemType == 0 && dto.extra != null && dto.extra is EquipmentDto)
        {
            EquipmentExtraDto equipmentData = (_dto.extra as EquipmentDto).equipmentExtraDto;
            if (equipmentData.embedGemList != null && equipmentData.embedGemList.Count > 0)
            {
                tipLabel.text = AppUtils.createColorText(I18nMessagesManager.gettext("您正在出售的装备已镶嵌宝石!"), "FF0000"); 
            }
        }
    }

    /// <summary>
    /// Opens bulk use of a bag stack. The limit is the stack size, at most 30, and the count starts
    /// at that limit. For example, a stack of 45 starts at 30 and a stack of 7 starts at 7. The
    /// cost sprite and cost label are hidden.
    /// </summary>
    public void OpenBatchUse(PackItemDto dto)
    {
        _state = StateType.BatchUse;

        okLabel.text = I18nMessagesManager.gettext("使用");
        _cost = dto.item.salePrice;

        this._dto = dto;
        _maxCount = dto.count > 30 ? 30 : dto.count;
        addItem(itemPos, -1);
        itemCell.setData(dto);
        nameLabel.text = AppUtils.createColorText(dto.item.name,
                                                    PackItemUtils.getItemNameColorStr(dto.item.quality));

        tipLabel.text = AppUtils.toText(I18nMessagesManager.gettext("当前可批量使用数量 (1 ~ {})"),
                                                _maxCount.ToString());
        countLabel.text = _maxCount.ToString();

        NGUITools.SetActiveSelf(CostSprite.gameObject, false);
        NGUITools.SetActiveSelf(CostLabel.gameObject, false);
    }

    /// <summary>
    /// Same setup as OpenBatchUse. When confirmed, OnOkBtn takes the target pet from
    /// PetCageModel.Instance.CurrPet, not from the pet parameter.
    /// </summary>
    public void OpenBatchUseAddPetExp(PackItemDto dto, PetDto pet)
    {
        _state = StateType.BatchUseAddExp;
        okLabel.text = I18nMessagesManager.gettext("使用");
        _cost = dto.item.salePrice;

        this._dto = dto;
        _maxCount = dto.count > 30 ? 30 : dto.count;
        addItem(itemPos, -1);
        itemCell.setData(dto);
        nameLabel.text = AppUtils.createColorText(dto.item.name,
                                                    PackItemUtils.getItemNameColorStr(dto.item.quality));

        tipLabel.text = AppUtils.toText(I18nMessagesManager.gettext("当前可批量使用数量 (1 ~ {})"),
                                                _maxCount.ToString());
        countLabel.text = _maxCount.ToString();

        NGUITools.SetActiveSelf(CostSprite.gameObject, false);
        NGUITools.SetActiveSelf(CostLabel.gameObject, false);
    }

    /// <summary>
    /// Closes the dialog before acting, then reads the count from the label. Purchases and pet use
    /// go to the server and report in their callbacks. Selling and plain batch use are handed to
    /// PacketModel.
    /// </summary>
    public void OnOkBtn()
    {
        OnClose();
        int count = Convert.ToInt32(countLabel.text);
        
        if (_state == StateType.Sell)
        {
            PacketModel.Instance.soldProp(_dto.index, count);
        }
        else if (_state == StateType.MallBuy)
        {
            // A zero mall limit means OK was relabelled for a top-up. It closes the mall content
            // and opens the pay module instead of buying.
            if (_maxCount == 0)
            {
                ProxySingleMallNavigatorContent.Close();
                ProxyPayModule.Open(-10);
                return;
            }
            ServiceRequestAction.requestServer(ShopService.purchase(_id, count), I18nMessagesManager.gettext("购买"), delegate(cn.gecko.broadcast.GeneralResponse e)
            {
                TipManager.AddGreenTip(I18nMessagesManager.gettext("成功购买物品"));
                if (_mallItemCell != null)
                {
                    // Lowers the mall cell's shown stock by the count that was read when OK was
                    // clicked.
                    _mallItemCell.subCount(count);
                }
            });
        }
        else if (_state == StateType.ShopBuy)
        {
            ServiceRequestAction.requestServer(ShopService.buy(_id, count), I18nMessagesManager.gettext("购买"), delegate(cn.gecko.broadcast.GeneralResponse e)
            {
                TipManager.AddGreenTip(I18nMessagesManager.gettext("成功购买物品"));
            });
        }
        else if (_state == StateType.ShopRandomBuy)
        {
            ServiceRequestAction.requestServer(RandomShopService.buy(_shopId, _randomIndex, count, _id), I18nMessagesManager.gettext("购买"), delegate(cn.gecko.broadcast.GeneralResponse e)
            {
                TipManager.AddGreenTip(I18nMessagesManager.gettext("成功购买物品")); 
                // Lowers the random-shop slot's remaining count by the count bought.
                _shopItemCell.subRandomItemCount(count);
            });
        }
        else if (_state == StateType.BatchUse)
        {
            PacketModel.Instance.multiDoPropUse(_dto, count);
        }
        else if (_state == StateType.BatchUseAddExp)
        {
            // Grade and exp are saved before the request so the callback can work out the gain
            // from the returned pet.
            PetDto petdto = PetCageModel.Instance.CurrPet;
            int oldGrade = petdto.grade;
            long oldExp = petdto.exp;
            // Sends the chosen count to applyToPet.
            ServiceRequestAction.requestServer(BackpackService.applyToPet(_dto.index, count, petdto.id), string.Empty, delegate(cn.gecko.broadcast.GeneralResponse e)
            {
                PetDto pd = e as PetDto;
                if (pd != null)
                {
                    long addExp = 0;
                    // At the same grade, the gain is the exp difference. After levelling up, it is
                    // the rest of the old grade's requirement, plus the full requirement of each
                    // grade in between, plus the exp now held. Example: old grade 5 with 80 of
                    // 100, new grade 7 with 30, gives 20 + need(6) + 30. Requirements are indexed
                    // by the pet's population minus 1.
                    if (pd.grade == oldGrade)
                    {
                        addExp = pd.exp - oldExp;
                    }
                    else if (pd.grade > oldGrade)
                    {
                        PetGrade oldgrade = DataCache.getDtoByCls<PetGrade>(oldGrade);
                        if (oldgrade != null)
                        {
                            addExp = oldgrade.needExp[petdto.pet.population - 1] - oldExp;
                        }
                        for (int i = oldGrade + 1; i <= pd.grade; i++ )
                        { 
                            if ( i == pd.grade)
                            {
                                addExp += pd.exp;
                            }
                            else
                            {
                                PetGrade pg = DataCache.getDtoByCls<PetGrade>(i);
                                if (pg != null)
                                {
                                    addExp += pg.needExp[petdto.pet.population - 1];
                                }
                            }
                        }
                    }
                    TipManager.AddGreenTip(AppUtils.toText("{}获得经验{}", pd.name, addExp.ToString()));
                    PetCageModel.Instance.UpDatePet(pd);
                    ProxyMainModule.OpenPetProperty();
                }
                else
                {
                    // A response that is not a PetDto only gets a generic success tip.
                    TipManager.AddGreenTip("成功增加妖灵经验");
                }
            });
            // The add-exp module closes right after the request is sent, without waiting for the
            // reply.
            ProxyPetAddExpModule.Close();
        }
    }

    /// <summary>
    /// Raises the count by one but stops at the limit. Sell uses the stack size; the buy states and
    /// BatchUse use _maxCount. Example: at 12 with a limit of 12, 13 is rejected and 12 stays.
    /// </summary>
    public void OnAddBtn()
    {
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
        if (_state == StateType.Sell)
        {
            if (count > _dto.count)
            {
                countLabel.text = _dto.count.ToString();
            }
            else
            {
                countLabel.text = count.ToString();
            }
        }
        else if (_state == StateType.MallBuy)
        {
            if (count > _maxCount)
            {
                countLabel.text = _maxCount.ToString();
            }
            else
            {
                countLabel.text = count.ToString();
            }
        }
        else if (_state == StateType.ShopBuy || _state == StateType.ShopRandomBuy)
        {
            if (count > _maxCount)
            {
                countLabel.text = _maxCount.ToString();
            }
            else
            {
                countLabel.text = count.ToString();
            }
        }
        else if (_state == StateType.BatchUse)
        {
            if (count > _maxCount)
            {
                countLabel.text = _maxCount.ToString();
            }
            else
            {
                countLabel.text = count.ToString();
            }
        }
    }

    /// <summary>
    /// Lowers the count by one but never below 1. Text that does not parse resets to 1.
    /// </summary>
    public void OnSubBtn()
    {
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
            count -=1;
            countLabel.text = count.ToString();
        }
        
    }

    /// <summary>
    /// Also runs at the start of OnOkBtn, so the dialog closes before any request is sent.
    /// </summary>
    public void OnClose()
    {
        
        ProxyShopModule.CloseBuyOrSell();
    }
}

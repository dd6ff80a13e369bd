/*
 * Provides the shared tooltip base class and its gem subclass. show stores the target label,
 * clears its text and calls the virtual initUI. The initUI overrides append lines through
 * addLabel, addRichText and addSpaceHeight, each of which ends with a newline. GemTipGroup writes
 * the name, type, level, stack size, its single main property, description and price in a fixed
 * order.
 */
using cn.gecko.player.msg;
using cn.gecko.player.data;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.data;

/// <summary>
/// 宝石类
/// </summary>
class GemTipGroup : ItemBaseTipGroup
{
    /// <summary>
    /// 宝石类
    /// </summary>
    public GemTipGroup() { }
    /// <summary>
    /// 为子类重载方法提供补充;仲裁属性的更改;
    /// </summary>
    /// <param name="itemDto"></param>
    /// <param name="needToShowRaritys"></param>
    protected override void initUI(PackItemDto itemDto, PetDto pet, bool needToShowRaritys = true)
    {
        // Unlike equipment, the description and price are written regardless of needToShowRaritys.
        addName(itemDto);
        addSpaceHeight();
        addType(itemDto);
        addlevel(itemDto);
        addoverlayTip(itemDto);
        addSpaceHeight();
        addProperty(itemDto);
        addSpaceHeight();
        addDesc(itemDto);
        addSpaceHeight();
        addPrice(itemDto);
    }
    /// <summary>
    /// 物品类型
    /// </summary>
    /// <param name="itemDto"></param>
    protected void addProperty(PackItemDto itemDto)
    {
        // The as cast gives null for items that are not gems, and then no property line is
        // written.
        Gem gem = itemDto.item as Gem;
        if (gem != null)
        {
            addMaterialTip(gem.mainPropertyId, gem.mainPropertyEffect);
        }
    }
}
/// <summary>
/// Holds the label between show and the add helpers. Every helper writes to _label, so show must
/// run first.
/// </summary>
internal class ItemBaseTipGroup
{
    protected UILabel _label;
    public ItemBaseTipGroup() { }
    

    /// <summary>
    /// 提供外部接口;为兼容原对象,故尽量减少修改，
    /// </summary>
    /// <param name="itemDto"></param>
    /// <param name="pet"></param>
    /// <param name="needToShowRaritys"></param>
    public void show(PackItemDto itemDto, UILabel label, PetDto pet, bool needToShowRaritys = true)
    {
        // Clearing the text makes each show call rebuild the tooltip from scratch instead of
        // appending to an earlier one.
        _label = label;
        _label.text = string.Empty;
        initUI(itemDto, pet, needToShowRaritys);
    }
    /// <summary>
    /// 下面添加物品属性细节，子类重写以下方法，（仲裁，商店，扫弹 UI显示一致;）
    /// </summary>
    /// <param name="itemDto"></param>
    /// <param name="needToShowRaritys"></param>
    virtual protected void initUI(PackItemDto itemDto, PetDto pet, bool needToShowRaritys = true)
    {
    }
    /// <summary>
    /// 增加物品名称
    /// </summary>
    /// <param name="itemDto"></param>
    virtual protected void addName(PackItemDto itemDto)
    {
        addLabel(itemDto.item.name, PackItemUtils.getNameColorStr(itemDto.item));
    }
    /// <summary>
    /// 增加物品类型
    /// </summary>
    /// <param name="itemDto"></param>
    protected void addType(PackItemDto itemDto)
    {
        addRichText(I18nMessagesManager.gettext("物品类型:"), "FFFFFF", PackItemUtils.getTypeStr(itemDto.item), "FED36A");
    }
    /// <summary>
    /// 增加等级需求
    /// </summary>
    /// <param name="itemDto"></param>
    virtual protected void addlevel(PackItemDto itemDto)
    {
        // Nothing is written for limits of 1 or less or for itemType 4. An upper limit of 0 means
        // no upper bound. The value turns red when the grade falls outside the range; for example,
        // "20~40" at grade 45 is red.
        if (itemDto.item.levelLowerLimit <= 1)
            return;
        if ((itemDto.item as RealItem).itemType == 4)
        {
            return;
        }
        string color = "FED36A";
        int level = PlayerModel.Instance.GetPlayer().grade;
        if (itemDto.item.levelUpperLimit == 0)
        {
            if (itemDto.item.levelLowerLimit > level)
                color = "FF0000";

            addRichText(I18nMessagesManager.gettext("等级需求: "), "FFFFFF", itemDto.item.levelLowerLimit.ToString(), color);
        }
        else
        {
            if (itemDto.item.levelLowerLimit > level || level > itemDto.item.levelUpperLimit)
                color = "FF0000";
            addRichText(I18nMessagesManager.gettext("等级需求: "), "FFFFFF", itemDto.item.levelLowerLimit + "~" + itemDto.item.levelUpperLimit, color);
        }
    }

    /// <summary>
    /// 增加物品说明
    /// </summary>
    /// <param name="itemDto"></param>
    protected void addDesc(PackItemDto itemDto)
    {
        if (itemDto.item.description == null || itemDto.item.description.Length == 0)
            return;
        addLabel(itemDto.item.description, "FF9900");
    }
    /// <summary>
    /// 物品提示增加出售价格
    /// </summary>
    /// <param name="itemDto"></param>
    protected void addPrice(PackItemDto itemDto)
    {
        // A negative salePrice shows the can't-sell line, while zero still shows a price of 0.
        if ((itemDto.item as RealItem).salePrice >= 0)
        {
            addRichText(I18nMessagesManager.gettext("出售价格: "), "FFFFFF", (itemDto.item as RealItem).salePrice + I18nMessagesManager.gettext("铜贝"), "FED36A");
        }
        else
        {
            addLabel(I18nMessagesManager.gettext("无法出售"), "FED36A");
        }
    }
    /// <summary>
    /// 物品堆叠数量
    /// </summary>
    /// <param name="itemDto"></param>
    protected void addoverlayTip(PackItemDto itemDto)
    {
        // The line appears only when maxOverlay is above 1, shown as the range "1~max".
        if ((itemDto.item as RealItem).maxOverlay > 1)
        {
            addRichText(I18nMessagesManager.gettext("可堆叠: "), "FFFFFF", "1~" + (itemDto.item as RealItem).maxOverlay, "FED36A");
        }

    }

    /// <summary>
    /// 宝石信息
    /// </summary>
    /// <returns></returns>
    protected void addMaterialTip(int propertyId, int propertyValue)
    {
        // Ids of 0 or less, or ids with no record, write nothing. Percent values are divided by
        // 100f, so 250 shows "+2.5%".
        if (propertyId > 0)
        {
            XYProperty property = DataCache.getDtoByCls<XYProperty>(propertyId);
            if (property != null)
            {
                    if (property.percent)
                    {//公式非万分比，属性值为程序提供的万分比值先变小。再显示百分比;
                        float  val = propertyValue / 100f;

                      addRichText(property.name, "5FFFC5", " +" + val + "%", "5FFFC5");
                    }
                    else
                    {
                        addRichText(property.name, "5FFFC5", " +" + propertyValue, "5FFFC5");
                    }
            }

        }
    }
    /// <summary>
    /// 方便添加多个自定义颜色组的文字;
    /// </summary>
    /// <param name="title"></param>
    /// <param name="titleColor"></param>
    /// <param name="context"></param>
    /// <param name="contextColor"></param>
    protected void addRichText(string title, string titleColor, string context, string contextColor)
    {
        // The title and the context are colored separately but share one line.
        _label.text += AppUtils.createColorText(title, titleColor) + AppUtils.createColorText(context, contextColor) + "\n";
    }
    /// <summary>
    /// 增加LABEL
    /// </summary>
    /// <param name="label"></param>
    /// <param name="color"></param>
    protected void addLabel(string label, string color)
    {
        _label.text += AppUtils.createColorText(label, color) + "\n";
    }

    /// <summary>
    /// 添加空白行
    /// </summary>
    protected void addSpaceHeight()
    {
        _label.text += "\n";
    }
}

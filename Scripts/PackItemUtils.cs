/*
 * Maps item quality, equipment slot and item type codes to localized labels and colour values, and
 * wraps items in PackItemDto objects with a count of 1. Colour lookups for an XYItem pass its
 * quality through the private getType helpers to the shared quality switches. Each label goes
 * through I18nMessagesManager.gettext, so the text shown depends on the loaded translations. The
 * three getPackitemDto overloads fill different fields: item, itemId and extra are each set only
 * by some of them.
 */
using cn.gecko.player;
using cn.gecko.player.data;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;
using System;

internal class PackItemUtils
{
    public PackItemUtils()
    {
    }

    /// <summary>
    /// Known qualities run from 1 to 6. Any other value falls back to the same label as quality 1.
    /// </summary>
    public static String getItemNameColorName(int quality)
    {
        switch (quality)
        {
            case 1:
                return I18nMessagesManager.gettext("白色");
            case 2:
                return I18nMessagesManager.gettext("绿色");
            case 3:
                return I18nMessagesManager.gettext("蓝色");
            case 4:
                return I18nMessagesManager.gettext("紫色");
            case 5:
                return I18nMessagesManager.gettext("橙色");
            case 6:
                return I18nMessagesManager.gettext("赤色");
            default:
                return I18nMessagesManager.gettext("白色");
        }
    }

    /// <summary>
    /// The returned strings are hex colour codes, used for the name text of each quality.
    /// </summary>
    public static String getItemNameColorStr(int quality)
    {
        switch (quality)
        {
            case 1:
                return "ffffff";
            case 2:
                return "62cc67";
            case 3:
                return "00b7e8";
            case 4:
                return "e864b7";
            case 5:
                return "f8b700";
            case 6:
                return "ff0000";
            default:
                return "#ffffff";
        }
    }

    /// <summary>
    /// Returns the same colours as packed integers. Out-of-range qualities fall back to the quality
    /// 1 value.
    /// </summary>
    public static int getItemNameColorInt(int quality)
    {
        switch (quality)
        {
            case 1:
                return 0xFFFFFF;
            case 2:
                return 0x62CC67;
            case 3:
                return 0x00B7E8;
            case 4:
                return 0xE864B7;
            case 5:
                return 0xF8B700;
            case 6:
                return 0xFF0000;
            default:
                return 0xFFFFFF;
        }
    }

    private static String getTypeNameColorStr(int quality)
    {
        return getItemNameColorStr(quality);
    }

    private static int getTypeNameColorInt(int quality)
    {
        return getItemNameColorInt(quality);
    }

    /// <summary>
    /// Reads data.quality directly, so data must not be null.
    /// </summary>
    public static String getNameColorStr(XYItem data)
    {
        return getTypeNameColorStr(data.quality);
    }

    public static int getNameColorInt(XYItem data)
    {
        return getTypeNameColorInt(data.quality);
    }

    /// <summary>
    /// A null argument returns a "not equipment" label instead of throwing. partType values 0 to 8
    /// each have their own slot label, and anything else returns a generic label.
    /// </summary>
    public static String getEquipmentPosName(Equipment propData)
    {
        if (propData == null)
            return I18nMessagesManager.gettext("不是装备");

        switch (propData.partType)
        {
            case 0:
                return I18nMessagesManager.gettext("武器");
            case 1:
                return I18nMessagesManager.gettext("防具-仙石");
            case 2:
                return I18nMessagesManager.gettext("防具-盔甲");
            case 3:
                return I18nMessagesManager.gettext("防具-披风");
            case 4:
                return I18nMessagesManager.gettext("防具-护镜");
            case 5:
                return I18nMessagesManager.gettext("饰品-链");
            case 6:
                return I18nMessagesManager.gettext("饰品-环");
            case 7:
                return I18nMessagesManager.gettext("饰品-坤");
            case 8:
                return I18nMessagesManager.gettext("饰品-乾");
            default:
                return I18nMessagesManager.gettext("其他");
        }
    }

    /// <summary>
    /// Switches on itemType, which runs from 0 to 5. propData must not be null.
    /// </summary>
    public static String getTypeStr(XYItem propData)
    {
        switch (propData.itemType)
        {
            case 0:
                return I18nMessagesManager.gettext("装备");
            case 1:
                return I18nMessagesManager.gettext("药品");
            case 2:
                return I18nMessagesManager.gettext("材料");
            case 3:
                return I18nMessagesManager.gettext("道具");
            case 4:
                return I18nMessagesManager.gettext("宝石");
            case 5:
                return I18nMessagesManager.gettext("时装");
            default:
                return I18nMessagesManager.gettext("其它");
        }
    }

    /// <summary>
    /// Sets only itemId and count, so the item field stays unset.
    /// </summary>
    public static PackItemDto getPackitemDto(int propid)
    {
        return new PackItemDto()
        {
            count = 1,
            itemId = propid
        };
    }

    /// <summary>
    /// Returns null for a null item. Otherwise itemId is copied from item.id, so the two fields
    /// agree.
    /// </summary>
    public static PackItemDto getPackitemDto(XYItem item)
    {
        PackItemDto packItem = null;
        if (item != null)
        {
            packItem = new PackItemDto();
            packItem.count = 1;
            packItem.item = item;
            packItem.itemId = item.id;
        }
        return packItem;
    }

    /// <summary>
    /// The whole DTO is kept in extra, so callers can reach equipment details beyond the base item.
    /// This code reads equipmentDto.equipment.id, so it needs equipment to be set.
    /// </summary>
    public static PackItemDto getPackitemDto(EquipmentDto equipmentDto)
    {
        PackItemDto packItem = null;
        if (equipmentDto != null)
        {
            packItem = new PackItemDto();
            packItem.count = 1;
            packItem.item = equipmentDto.equipment;
            packItem.itemId = equipmentDto.equipment.id;
            packItem.extra = equipmentDto;
        }

        return packItem;
    }
}

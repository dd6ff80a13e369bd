/// <summary>
/// Currencies by their virtual item number; Yuanbao is the gold ingot.
/// </summary>
public enum CurrencyType
{
    Yuanbao = com.obrevel.xy.modules.player.data.XYVirtualItem.VirtualItemEnum_GOLD,
}

/// <summary>
/// Item types compared with XYItem.itemType as they are.
/// </summary>
public static class ITEM_TYPE
{
    public const int EQUIPMENT = com.obrevel.xy.modules.player.data.XYItem.ItemType_Equipment;
}

/// <summary>
/// Item types by their XYItem.itemType number.
/// </summary>
public enum ItemTypeEnums
{
    ItemType_Dress = com.obrevel.xy.modules.player.data.XYItem.ItemType_Dress,
}

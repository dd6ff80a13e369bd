using com.obrevel.xy.modules.player.dto;

/// <summary>
/// An equipment a player shows in chat.
/// </summary>
public class ChatShowEquipmentData : ChatData
{
    public EquipmentDto equipmentDto;

    public ChatShowEquipmentData() : base(TYPE_SHOW_EQUIPMENT)
    {
    }
}

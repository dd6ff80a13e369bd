using com.obrevel.xy.modules.player.dto;

/// <summary>
/// An equipment named by a system message.
/// </summary>
public class ChatSystemEquipmentData : ChatData
{
    public EquipmentDto equipmentDto;

    public ChatSystemEquipmentData() : base(TYPE_SYSTEM_EQUIPMENT)
    {
    }
}

/// <summary>
/// A cultivation (pet quality step) named by a system message.
/// </summary>
public class ChatSystemCultivationData : ChatData
{
    public int cultivationId;

    public ChatSystemCultivationData() : base(TYPE_SYSTEM_CULTIVATION)
    {
    }
}

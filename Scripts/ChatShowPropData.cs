/// <summary>
/// An item a player shows in chat.
/// </summary>
public class ChatShowPropData : ChatData
{
    public int propId;

    public ChatShowPropData() : base(TYPE_SHOW_PROP)
    {
    }
}

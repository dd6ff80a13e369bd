/// <summary>
/// One piece of a chat line (text, emoji, link, a shown pet or item, ...). ChatType says which
/// subclass it is; UIChatLabel prints the pieces in order.
/// </summary>
public abstract class ChatData
{
    public const int TYPE_GENERAL = 0;
    public const int TYPE_EMOJI = 1;
    public const int TYPE_PLAYER = 2;
    public const int TYPE_LINK = 3;
    public const int TYPE_SYSTEM_PET = 4;
    public const int TYPE_SYSTEM_EQUIPMENT = 5;
    public const int TYPE_SYSTEM_CULTIVATION = 6;
    public const int TYPE_SHOW_PET = 7;
    public const int TYPE_SHOW_PROP = 8;
    public const int TYPE_SHOW_EQUIPMENT = 9;

    public readonly int ChatType;

    protected ChatData(int chatType)
    {
        ChatType = chatType;
    }
}

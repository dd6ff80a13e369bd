/// <summary>
/// An emoji, by its sprite name in the chat atlas.
/// </summary>
public class ChatEmojiData : ChatData
{
    public string SpriteName;

    public ChatEmojiData() : base(TYPE_EMOJI)
    {
    }
}

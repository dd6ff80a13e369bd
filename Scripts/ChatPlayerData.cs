/// <summary>
/// A player's name in a chat line.
/// </summary>
public class ChatPlayerData : ChatData
{
    public string playerId;
    public string playerName;

    public ChatPlayerData() : base(TYPE_PLAYER)
    {
    }
}

using System.Collections.Generic;

/// <summary>
/// The chat lines kept since login, oldest first: the players' lines of every channel, and the
/// system channel's lines apart.
/// </summary>
public class ChatModel
{
    private readonly List<ChatRecord> _playerChats = new List<ChatRecord>();
    private readonly List<ChatRecord> _systemMessages = new List<ChatRecord>();

    public List<ChatRecord> PlayerChats
    {
        get { return _playerChats; }
    }

    public List<ChatRecord> SystemMessages
    {
        get { return _systemMessages; }
    }
}

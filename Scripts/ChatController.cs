using System.Collections.Generic;
using UnityEngine;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.services;

/// <summary>
/// The chat: sends the player's lines and shown items to the server, turns the talks the server
/// pushes into chat lines (ChatRecord) kept in the model, and tells the open chat panel. A talk's
/// message is either plain text or a chat message {"content":[{"type":..}, ...]} whose pieces
/// are typed as ChatData numbers them (0 text "content", 1 emoji "sprite", 2 player "playerId"
/// and "playerName", 4 system pet "petId", 6 cultivation "cultivationId"). At most MAX_PLAYER
/// player lines and MAX_SYSTEM system lines are kept; the oldest go first and the panel is told
/// how many.
/// </summary>
public class ChatController
{
    public const int MAX_PLAYER = 50;
    public const int MAX_SYSTEM = 30;

    public delegate void OnMessageReceive(ChatRecord record_);
    public delegate void OnNeedRemoveNotify(int num_);

    /// <summary>The panel's state kept between two openings.</summary>
    public static int lastSendChannel_Type = (int)LiuLanSetting.CHAT_PROTO_TYPE.CHANNEL_WORLD;
    public static string lastPlayerID;
    public static string lastPlayerName;

    private static ChatController _instance;

    public static ChatController Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ChatController();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Makes the chat listen from the start (ListenerRegister calls it with the talk listeners), so
    /// talk that comes before the panel first opens is kept for it.
    /// </summary>
    public static void Setup()
    {
        if (_instance == null)
        {
            _instance = new ChatController();
        }
    }

    public OnMessageReceive onPlayerMessageReceive;
    public OnMessageReceive onSystemMessageReceive;
    public UIChatLabel.OnPlayerNameClicked onPlayerNameReceive;
    public OnNeedRemoveNotify onPlayerNeedRemoveNotify;
    public OnNeedRemoveNotify onSystemNeedRemoveNotify;

    /// <summary>Whether the chat panel's entrance shows (UIManager switches it with the modes).</summary>
    public bool ShowChatEntrance { get; set; }

    private readonly ChatModel _model = new ChatModel();
    private int _playerMessages = 0;
    private int _systemMessages = 0;

    private ChatController()
    {
        ChannelTalkNotifyListener.onChannelTalkNotifyReceive += HandleTalk;
        UIChatLabel.onPlayerNameClicked = OnPlayerNameClicked;
    }

    public ChatModel model
    {
        get { return _model; }
    }

    /// <summary>Player lines received so far; names the newest row of the panel.</summary>
    public int PlayerMessages
    {
        get { return _playerMessages; }
    }

    /// <summary>System lines received so far.</summary>
    public int SystemMesssages
    {
        get { return _systemMessages; }
    }

    #region send
    public void Send(int channelType, string toId, string message)
    {
        ServiceRequestAction.requestServer(ChatService.talk(channelType, toId, message), string.Empty, null, OnSendError);
    }

    /// <summary>
    /// Shows a bag item: a prop by its item id, an equipment by its instance id.
    /// </summary>
    public void SendProp(bool isProp, int channelType, string showId, string toId)
    {
        int showType = isProp ? ChannelShowProp.ChannelShowType_Props : ChannelShowProp.ChannelShowType_Equipment;
        ServiceRequestAction.requestServer(ChatService.channelShow(channelType, showType, showId, toId), string.Empty, null, OnSendError);
    }

    public void SendPet(int channelType, string playerPetId, string toId)
    {
        ServiceRequestAction.requestServer(ChatService.channelShow(channelType, ChannelShowPet.ChannelShowType_Pet, playerPetId, toId), string.Empty, null, OnSendError);
    }

    private void OnSendError(ErrorResponse e)
    {
        TipManager.AddRedTip(e.message);
    }
    #endregion

    #region receive
    /// <summary>
    /// A line the client itself adds to a channel (e.g. the guild's level up).
    /// </summary>
    public void AddMessage(int channelType, string message)
    {
        ChannelTalk talk = new ChannelTalk();
        talk.channelType = channelType;
        talk.message = message;
        HandleTalk(talk);
    }

    public void HandleTalk(ChannelTalk talk)
    {
        Add(CreateRecord(talk));
    }

    public void HandlePetMessage(ChannelShowPet show)
    {
        ChatRecord record = CreateRecord(show.ct);
        ChatShowPetData data = new ChatShowPetData();
        data.petId = show.petId;
        data.petGrade = show.petGrade;
        data.cultivationId = show.cultivationId;
        record.AddData(data);
        Add(record);
    }

    public void HandlePropMessage(ChannelShowProp show)
    {
        ChatRecord record = CreateRecord(show.ct);
        ChatShowPropData data = new ChatShowPropData();
        data.propId = show.propId;
        record.AddData(data);
        Add(record);
    }

    public void HandleEquipmentMessage(ChannelShowEquipment show)
    {
        ChatRecord record = CreateRecord(show.channelTalk);
        ChatShowEquipmentData data = new ChatShowEquipmentData();
        data.equipmentDto = show.equipmentDto;
        record.AddData(data);
        Add(record);
    }

    private void Add(ChatRecord record)
    {
        bool isSystem = record.ChannelTalk != null
            && record.ChannelTalk.channelType == (int)LiuLanSetting.CHAT_PROTO_TYPE.CHANNEL_SYSTEM;
        if (isSystem)
        {
            _systemMessages++;
            int removed = Keep(_model.SystemMessages, record, MAX_SYSTEM);
            if (removed > 0 && onSystemNeedRemoveNotify != null)
            {
                onSystemNeedRemoveNotify(removed);
            }
            if (onSystemMessageReceive != null)
            {
                onSystemMessageReceive(record);
            }
        }
        else
        {
            _playerMessages++;
            int removed = Keep(_model.PlayerChats, record, MAX_PLAYER);
            if (removed > 0 && onPlayerNeedRemoveNotify != null)
            {
                onPlayerNeedRemoveNotify(removed);
            }
            if (onPlayerMessageReceive != null)
            {
                onPlayerMessageReceive(record);
            }
        }
    }

    // Adds the record and drops the oldest past max; returns how many were dropped.
    private static int Keep(List<ChatRecord> records, ChatRecord record, int max)
    {
        records.Add(record);
        int removed = records.Count - max;
        if (removed <= 0)
        {
            return 0;
        }
        records.RemoveRange(0, removed);
        return removed;
    }

    private static ChatRecord CreateRecord(ChannelTalk talk)
    {
        ChatRecord record = new ChatRecord();
        record.ChannelTalk = talk;
        if (talk == null || string.IsNullOrEmpty(talk.message))
        {
            return record;
        }
        Dictionary<string, object> message = MiniJSON.Json.Deserialize(talk.message) as Dictionary<string, object>;
        List<object> pieces = null;
        if (message != null && message.ContainsKey("content"))
        {
            pieces = message["content"] as List<object>;
        }
        if (pieces == null)
        {
            ChatGeneralData text = new ChatGeneralData();
            text.Content = talk.message;
            record.AddData(text);
            return record;
        }
        foreach (object item in pieces)
        {
            ChatData data = CreateData(item as Dictionary<string, object>);
            if (data != null)
            {
                record.AddData(data);
            }
        }
        return record;
    }

    private static ChatData CreateData(Dictionary<string, object> piece)
    {
        if (piece == null)
        {
            return null;
        }
        switch (GetInt(piece, "type"))
        {
            case ChatData.TYPE_GENERAL:
                ChatGeneralData text = new ChatGeneralData();
                text.Content = GetString(piece, "content");
                return text;
            case ChatData.TYPE_EMOJI:
                ChatEmojiData emoji = new ChatEmojiData();
                emoji.SpriteName = GetString(piece, "sprite");
                return emoji;
            case ChatData.TYPE_PLAYER:
                ChatPlayerData player = new ChatPlayerData();
                player.playerId = GetString(piece, "playerId");
                player.playerName = GetString(piece, "playerName");
                return player;
            case ChatData.TYPE_SYSTEM_PET:
                ChatSystemPetData pet = new ChatSystemPetData();
                pet.petId = GetInt(piece, "petId");
                return pet;
            case ChatData.TYPE_SYSTEM_CULTIVATION:
                ChatSystemCultivationData cultivation = new ChatSystemCultivationData();
                cultivation.cultivationId = GetInt(piece, "cultivationId");
                return cultivation;
            default:
                return null;
        }
    }

    private static int GetInt(Dictionary<string, object> piece, string key)
    {
        object value;
        if (piece.TryGetValue(key, out value) && value != null)
        {
            if (value is long)
            {
                return (int)(long)value;
            }
            if (value is double)
            {
                return (int)(double)value;
            }
            int number;
            if (int.TryParse(value.ToString(), out number))
            {
                return number;
            }
        }
        return -1;
    }

    private static string GetString(Dictionary<string, object> piece, string key)
    {
        object value;
        if (piece.TryGetValue(key, out value) && value != null)
        {
            return value.ToString();
        }
        return string.Empty;
    }
    #endregion

    private void OnPlayerNameClicked(GameObject gameObject_, Vector2 size_, string playerName_, string playerId_)
    {
        if (onPlayerNameReceive != null)
        {
            onPlayerNameReceive(gameObject_, size_, playerName_, playerId_);
        }
    }
}

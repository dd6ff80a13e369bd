using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.modules.player.dto;

/// <summary>
/// One chat line: the talk it came from (none for lines the client makes itself), an optional
/// color for the whole line, and its pieces in print order.
/// </summary>
public class ChatRecord
{
    public ChannelTalk ChannelTalk;
    public bool UseSpecifiedColor;
    public Color SpecifiedColor;

    private readonly List<ChatData> _allData = new List<ChatData>();

    public List<ChatData> AllData
    {
        get { return _allData; }
    }

    public void AddData(ChatData data)
    {
        _allData.Add(data);
    }
}

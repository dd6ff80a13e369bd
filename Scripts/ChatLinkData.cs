using UnityEngine;

/// <summary>
/// Clickable text; comeFrom is handed to the click handler to tell where the link came from.
/// </summary>
public class ChatLinkData : ChatData
{
    public string content;
    public Color color;
    public bool showLink;
    public int comeFrom;

    public ChatLinkData() : base(TYPE_LINK)
    {
    }
}

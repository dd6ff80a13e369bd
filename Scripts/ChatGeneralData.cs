using UnityEngine;

/// <summary>
/// Plain text; printed in color when useColor is set, else in the line's color.
/// </summary>
public class ChatGeneralData : ChatData
{
    public string Content;
    public Color color;
    public bool useColor;

    public ChatGeneralData() : base(TYPE_GENERAL)
    {
    }
}

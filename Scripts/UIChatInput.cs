using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The chat panel's text box. OrignalJsonText is what is sent: the typed text as a chat message,
/// {"content":[{"type":0,"content":"..."}]} (ChatController reads it back into chat pieces), or
/// empty when nothing is typed.
/// </summary>
[RequireComponent(typeof(UIInput))]
public class UIChatInput : MonoBehaviour
{
    private UIInput _input;

    private UIInput Input
    {
        get
        {
            if (_input == null)
            {
                _input = GetComponent<UIInput>();
            }
            return _input;
        }
    }

    public string OrignalJsonText
    {
        get
        {
            string text = Input.text;
            if (string.IsNullOrEmpty(text) || text.Trim().Length == 0)
            {
                return string.Empty;
            }
            Dictionary<string, object> piece = new Dictionary<string, object>();
            piece["type"] = (long)ChatData.TYPE_GENERAL;
            piece["content"] = text;
            Dictionary<string, object> message = new Dictionary<string, object>();
            message["content"] = new List<object>() { piece };
            return MiniJSON.Json.Serialize(message);
        }
    }

    public void ClearAll()
    {
        Input.text = string.Empty;
    }

    /// <summary>
    /// Width in pixels the typed text may take before it wraps.
    /// </summary>
    public void SetVisibleWidth(float width)
    {
        if (Input.label != null)
        {
            Input.label.lineWidth = (int)width;
        }
        BoxCollider box = GetComponent<BoxCollider>();
        if (box != null)
        {
            Vector3 size = box.size;
            size.x = width;
            box.size = size;
        }
    }
}

using UnityEngine;

/// <summary>
/// The chat button of the main UI: a click opens the chat panel on the channel it was left on.
/// </summary>
public class UIChatEntrance : MonoBehaviour
{
    private void OnClick()
    {
        ProxyChatPanelModule.Open(null, null);
    }
}

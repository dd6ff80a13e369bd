using UnityEngine;

/// <summary>
/// 神坛 (god altar) screen, the 祈灵台 entry of the dongfu. The scripts only open it
/// (ProxyGodAltarModule.Open, once the function is unlocked) and close it; its close button sends
/// OnCloseButtonClicked.
/// </summary>
public class GodAltarController : MonoBehaviour
{
    public void Open()
    {
        NGUITools.SetActive(gameObject, true);
    }

    private void OnCloseButtonClicked()
    {
        ProxyGodAltarModule.Close();
    }
}

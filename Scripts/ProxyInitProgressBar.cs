/*
 * Opens the progress bar at depth -30 and starts it through NewProgressBar.InitSlider with the
 * wait time, the label text and the caller's DoAfterReadBar delegate.
 */
using UnityEngine;

/// <summary>
/// 代理时间进度条 的绘制
/// </summary>
public class ProxyInitProgressBar {

    private const string NAME = "Prefabs/Module/NewProgressBar/NewProgressBar";

    public static void Open(float waitTime, string collectionContent, NewProgressBar.DoAfterReadBar doAfterReadBar) {
        GameObject gameObject = ModuleManager.Instance.OpenModule(NAME, -30);
        gameObject.GetComponent<NewProgressBar>().InitSlider(waitTime, collectionContent, doAfterReadBar);
    }

    public static void Close() {
        ModuleManager.Instance.CloseModule(NAME);
    }
}

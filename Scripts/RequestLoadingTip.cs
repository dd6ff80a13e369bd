using UnityEngine;

/// <summary>
/// The "please wait" cover shown while a request or a long effect runs. It stands in front of all
/// windows; its "Mask" child catches the clicks under it, its "Loading" child is the turning
/// sign and tipLabel shows the tip. Show and Stop are counted, so requests may overlap: the cover
/// goes at the last Stop.
/// </summary>
public class RequestLoadingTip : MonoBehaviour
{
    private const string NAME = "Prefabs/window/RequestLoadingTip";
    private const float DEPTH = -2000f;

    public UILabel tipLabel;
    public GameObject mask;
    public GameObject loading;

    private static RequestLoadingTip _view;
    private static int _count = 0;

    /// <summary>
    /// needMask blocks the clicks; showLoading shows the turning sign and the tip.
    /// </summary>
    public static void Show(string tip, bool needMask = true, bool showLoading = true)
    {
        if (_view == null)
        {
            GameObject prefab = ResourcePoolManager.Instance.SpawnUIPrefab(NAME) as GameObject;
            GameObject go = prefab == null ? null : Utility.AddChild(LayerManager.Instance.getUILayer(), prefab, 0, 0, DEPTH);
            if (go == null)
            {
                return;
            }
            _view = go.GetComponentInChildren<RequestLoadingTip>();
            if (_view == null)
            {
                GameObject.Destroy(go);
                return;
            }
            _count = 0;
        }
        _count++;
        _view.gameObject.SetActive(true);
        if (_view.tipLabel != null)
        {
            _view.tipLabel.text = tip == null ? string.Empty : tip;
            _view.tipLabel.gameObject.SetActive(showLoading);
        }
        if (_view.mask != null)
        {
            _view.mask.SetActive(needMask);
        }
        if (_view.loading != null)
        {
            _view.loading.SetActive(showLoading);
        }
    }

    public static void Stop()
    {
        if (_count > 0)
        {
            _count--;
        }
        if (_count == 0 && _view != null)
        {
            _view.gameObject.SetActive(false);
        }
    }
}

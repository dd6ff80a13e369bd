using UnityEngine;

/// <summary>
/// Guide shown as a clickable icon in the guide icon row (new mail, sign-in, full bag, ...). The
/// icon prefab carries a UIButtonMessage that calls the named method of the action, and a
/// UISprite. GuideManager lays the icons out in a row.
/// </summary>
public abstract class BaseGuideIconTipAction : BaseGuideAction
{
    protected UIButtonMessage _guideButtonMessage;
    protected UISprite _guideSprite;

    /// <summary>
    /// Puts the icon of prefabName under the guide icon anchor; a click calls functionName on this
    /// action. showEffect lights the icon's "Effect" child to draw the eye; a guided step that
    /// points at the icon itself passes false.
    /// </summary>
    protected void AddGuideTip(string prefabName, string functionName, bool showEffect)
    {
        if (_guideButtonMessage != null)
        {
            Object.DestroyImmediate(_guideButtonMessage.gameObject);
            _guideButtonMessage = null;
        }
        GameObject prefab = ResourcePoolManager.Instance.SpawnUIPrefab(prefabName) as GameObject;
        GameObject icon = prefab == null ? null : Utility.AddChild(GuideManager.Instance.GetGuideIconAnchor(), prefab);
        if (icon == null)
        {
            return;
        }
        _guideButtonMessage = icon.GetComponentInChildren<UIButtonMessage>(true);
        if (_guideButtonMessage == null)
        {
            GameDebuger.Log("Guide icon without UIButtonMessage: " + prefabName);
            GameObject.Destroy(icon);
            return;
        }
        _guideButtonMessage.target = gameObject;
        _guideButtonMessage.functionName = functionName;
        _guideSprite = icon.GetComponentInChildren<UISprite>(true);
        Transform effect = icon.transform.FindChild("Effect");
        if (effect != null)
        {
            effect.gameObject.SetActive(showEffect);
        }
        GuideManager.Instance.UpdateGuideIconPosition();
    }

    public GameObject GetGuideIcon()
    {
        return _guideButtonMessage == null ? null : _guideButtonMessage.gameObject;
    }
}

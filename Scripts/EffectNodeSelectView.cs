/*
 * Builds a selectable list of eleven effect types under the child named "Table" and reports the
 * clicked type through selectType. The cell prefab is fetched from the resource pool inside the
 * loop, once per cell. SelectVO pairs each type key with its translated display label.
 */
using UnityEngine;
using System.Collections.Generic;

public class EffectNodeSelectView : MonoBehaviour {

    public delegate void MessageEvent(string name);
    public MessageEvent selectType = null;

    private List<SelectVO> list;

	// Use this for initialization
	void Start () {
        list = new List<SelectVO>();

        list.Add(new SelectVO("camera", I18nMessagesManager.gettext("摄像机")));
        list.Add(new SelectVO("normal", I18nMessagesManager.gettext("特效")));
        list.Add(new SelectVO("takeDamage", I18nMessagesManager.gettext("播放受击")));
        list.Add(new SelectVO("hide", I18nMessagesManager.gettext("隐身")));
        list.Add(new SelectVO("showInjure", I18nMessagesManager.gettext("显示伤害")));
        list.Add(new SelectVO("screenShake", I18nMessagesManager.gettext("震屏")));
        list.Add(new SelectVO("screenColor", I18nMessagesManager.gettext("屏幕变色")));
        list.Add(new SelectVO("ghost", I18nMessagesManager.gettext("残影")));
        list.Add(new SelectVO("trail", I18nMessagesManager.gettext("拖尾")));
        list.Add(new SelectVO("sound", I18nMessagesManager.gettext("音效")));
        list.Add(new SelectVO("bodyShift", I18nMessagesManager.gettext("身体移位")));

        GameObject listParent = transform.FindChild("Table").gameObject;
        foreach (SelectVO item in list)
        {
            GameObject listCell = NGUITools.AddChild(listParent, ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/BaseUI/List/ListCell") as GameObject);

            // The cell name holds the type key, because onCellClick reads the choice from the
            // clicked cell's name.
            listCell.name = item.type;

            listCell.GetComponentInChildren<UILabel>().text = item.name;

            UIButtonMessage butMessage = listCell.GetComponent<UIButtonMessage>();
            butMessage.target = gameObject;
            butMessage.functionName = "onCellClick";
        }

        listParent.GetComponent<UITable>().Reposition();
	}

    public void onCellClick(GameObject listCell)
    {
        string name = listCell.name;

        // With no listener attached, a click does nothing.
        if (selectType != null)
            selectType(name);
    }

    public void onCloseButtonClick()
    {
        gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }
}

/// <summary>
/// Pairs a type key, stored as the cell name, with the text shown on the cell label.
/// </summary>
public class SelectVO
{
    public string type;
    public string name;

    public SelectVO(string type,string name)
    {
        this.type = type;
        this.name = name;
    }
}

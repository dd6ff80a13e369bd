/*
 * Builds a selectable list of three action types under the child named "Table" and reports the
 * clicked type through the selectType delegate. Awake loads the cell prefab before Start clones it
 * once per entry, and each cell's button sends its click back to onCellClick on this object.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActionNodeSelectView : MonoBehaviour
{
    public delegate void MessageEvent(string name);
    public MessageEvent selectType = null;
    private List<SelectVO> list;
    private GameObject mListCellPrefab;

    void Awake()
    {
        mListCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/BaseUI/List/ListCell") as GameObject;
    }

    void Start()
    {
        list = new List<SelectVO>();

        list.Add(new SelectVO("move", I18nMessagesManager.gettext("前往移动")));
        list.Add(new SelectVO("normal", I18nMessagesManager.gettext("动作")));
        list.Add(new SelectVO("moveBack", I18nMessagesManager.gettext("返回")));

        GameObject listParent = transform.FindChild("Table").gameObject;

        foreach (SelectVO item in list)
        {
            GameObject listCell = NGUITools.AddChild(listParent, mListCellPrefab);

            // The GameObject name holds the type key ("move", "normal" or "moveBack"), because
            // onCellClick reads the choice back from the clicked cell's name.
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

/*
 * Holds a row of tab buttons cloned from a pooled prefab and reports the selected tab's type
 * through a callback. Init must be called before AddTab, because it creates the button list and
 * stores the callback. Selecting a tab, either from code or through a button click, updates every
 * button's highlight and invokes the callback for the selected one.
 */
using System.Collections.Generic;
using UnityEngine;

public class JuBaoTabBar : MonoBehaviour
{
    private CallbackDelegate _onSelectCallback;
    private List<GameObject> _tabBtnList;
    GameObject prefab;

    private void Awake()
    {
        prefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/JuBaoPot/JuBaoTabButton") as GameObject;
    }

    public void Init(CallbackDelegate onSelectCallBack)
    {
        _tabBtnList = new List<GameObject>();
        _onSelectCallback = onSelectCallBack;
    }

    public JuBaoTabButton AddTab(string name, int type)
    {
        if (prefab == null)
        {
            GameDebuger.Log("prefab == null");
            // Returns null when the prefab failed to spawn, so the caller gets no tab.
            return null;
        }
        GameObject tabGameObject = NGUITools.AddChild(this.gameObject, prefab);
        int numChildren = this.gameObject.transform.childCount;
        // The name starts with the child count after adding; for example, adding a type 2 tab when
        // one child already exists gives 2TabButton_2.
        tabGameObject.name = numChildren + "TabButton_" + type;

        JuBaoTabButton tabButton = tabGameObject.GetComponent<JuBaoTabButton>();
        tabButton.Init(name, this, type);
        _tabBtnList.Add(tabGameObject);
        return tabButton;
    }

    public void Reposition()
    {
        this.gameObject.GetComponent<UIGrid>().Reposition();
    }

    public void SetSelectTab(JuBaoTabButton selectBtn)
    {
        if (selectBtn != null)
        {
            foreach (GameObject go in _tabBtnList)
            {
                JuBaoTabButton tabButton = go.GetComponent<JuBaoTabButton>();
                tabButton.setSelect(selectBtn == tabButton);
                if (selectBtn == tabButton)
                {
                    _onSelectCallback(selectBtn.getType());
                }
            }
        }
        else
        {
            // A null selection reports type 0 to the callback.
            _onSelectCallback(0);
        }
    }

    public void removeAllTab()
    {
        foreach (GameObject go in _tabBtnList)
        {
            NGUITools.Destroy(go);
        }
        _tabBtnList.Clear();
    }

    public void destroy()
    { }

    public delegate void CallbackDelegate(int type);
}

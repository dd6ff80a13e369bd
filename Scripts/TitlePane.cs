/*
 * Lists title cells inside a UITable. Awake spawns the cell prefab once, and each addTitle clones
 * it as a child, marks it owned when the player's titleIds contain its id, marks it current when
 * the id equals titleId, stores it, and repositions the table. Selection is by id across every
 * stored cell.
 */
using UnityEngine;
using System.Collections.Generic;
using com.obrevel.xy.modules.player.data.title;


public class TitlePane : MonoBehaviour
{
    private int _page;

    private List<TitleCell> _cells = new List<TitleCell>();

    /// <summary>
    /// Spawned once in Awake; when it is null, addTitle logs and adds nothing.
    /// </summary>
    private GameObject mTitleCellPrefab;

    public TitlePane() {}
    // Use this for initialization
    void Awake()
    {
        mTitleCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPlayerContent/Title/TitleCellPrefab") as GameObject;
    }

    public int Page
    {
        get { return _page; }
        set { _page = value; }
    }

    /// <summary>
    /// 添加称号
    /// </summary>
    /// <param name="dto"></param>
    public void addTitle(Title dto)
    {
        GameObject prefab = this.mTitleCellPrefab;
        if (prefab == null)
        {
            GameDebuger.Log("prefab == null", true);
            return;
        }
        GameObject titleGo = NGUITools.AddChild(this.gameObject, prefab);

        TitleCell titleCell = titleGo.GetComponent<TitleCell>();
        List<int> titleIds = PlayerModel.Instance.GetPlayer().titleIds;
        titleCell.setData(dto, null, titleIds.IndexOf(dto.id) != -1, dto.id == PlayerModel.Instance.GetPlayer().titleId);

        _cells.Add(titleCell);
        // Needs a UITable on this same object, and repositions after each addition.
        this.gameObject.GetComponent<UITable>().Reposition();
    }

    public void OnTitleClick(Title dto)
    {
        // Each cell is compared by id, so only cells with the clicked id end up selected.
        foreach (TitleCell titleCell in _cells)
        {
            titleCell.SetSelect(dto.id == titleCell.getData().id);
        }
    }

    public void setCurrPet()
    {
        // Selects the first added cell; does nothing when no cells exist.
        if (_cells.Count > 0)
        {
            OnTitleClick((_cells[0] as TitleCell).getData());
        }
    }
}

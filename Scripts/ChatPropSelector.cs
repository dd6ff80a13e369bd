/*
 * Fills a grid with one PropCell per packet item, then reports the clicked item through onSelect
 * or a click on the cancel collider through onCancel. The prefab and the cancel listener are set
 * up in Awake, and the cells are built once in Start from PacketModel's data.
 */
using System.Collections.Generic;
using UnityEngine;
using dto = com.obrevel.xy.modules.player.dto;
using cn.gecko.player.msg;
using data = com.obrevel.xy.modules.player.data;

public class ChatPropSelector : MonoBehaviour
{
    /// <summary>
    /// isProp is false when the id is an equipment's unique id, and true when it is an item id.
    /// </summary>
    public delegate void OnSelect(string playerItemId, bool isProp);
    public delegate void OnCancel();

    public OnSelect onSelect;
    public OnCancel onCancel;

    public GameObject parentGridObject;
    public GameObject cancelCollider;

    GameObject mPropCellPrefab;

    void Awake()
    {
        LoadPrefab();
        RegisterEventListener();
    }

    void Start()
    {
        InitializeControls();
    }

    private void LoadPrefab()
    {
        mPropCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Chat/PropCell") as GameObject;
    }

    private void RegisterEventListener()
    {
        UIEventListener ear = UIEventListener.Get(cancelCollider);
        ear.onClick = OnCancelClicked;
    }

    private void InitializeControls()
    {
        List<PackItemDto> items = PacketModel.Instance.getData();
        // A null packet list leaves the grid empty and unrepositioned.
        if (items == null) return;

        for (int i = 0, imax = items.Count; i < imax; ++i)
        {
            data::XYItem item = items[i].item;
            // Props whose showable flag is false are skipped; items of any other type are always
            // shown.
            if (item is data::Props)
            {
                data::Props prop = item as data::Props;
                if (prop.showable == false) continue;
            }
            GameObject go = Utility.AddChild(parentGridObject, mPropCellPrefab, 0, 0, 0);
            PropCell cell = go.GetComponent<PropCell>();
            cell.SetData(items[i], OnSelectedFromControls);
            // Each cell gets a drag component and a widget collider whose centre z is set to -3,
            // while the x and y centre stay as NGUI sized them.
            go.AddComponent<UIDragPanelContents>();
            BoxCollider boxCollider = NGUITools.AddWidgetCollider(go);
            boxCollider.center = new Vector3(boxCollider.center.x, boxCollider.center.y, -3);
        }
        UIGrid grid = parentGridObject.GetComponent<UIGrid>();
        if (grid != null)
            grid.repositionNow = true;
    }

    void OnSelectedFromControls(PackItemDto dto_)
    {
        string playerItemId = null;
        bool isProp = false;

        // Items carrying an EquipmentDto in extra are reported by uniqueId; every other item is
        // reported by its itemId as a string.
        if (dto_.extra != null && dto_.extra is dto::EquipmentDto)
        {
            isProp = false;
            playerItemId = dto_.uniqueId;
        }
        else
        {
            isProp = true;
            playerItemId = dto_.itemId.ToString();
        }
        RaiseSelect(playerItemId, isProp);
    }

    private void OnCancelClicked(GameObject go)
    {
        RaiseCancel();
    }

    void RaiseSelect(string playerItemid, bool isProp)
    {
        if (onSelect != null)
        {
            onSelect(playerItemid, isProp);
        }
    }

    void RaiseCancel()
    {
        if (onCancel != null)
        {
            onCancel();
        }
    }
}

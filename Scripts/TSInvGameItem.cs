/*
 * Plain holder for an inventory item: a wrapped data object plus its type (default -1), count,
 * quality, icon atlas and name, and an embed flag, all assigned directly with no checks.
 */
using UnityEngine;

public class TSInvGameItem
{
    //　插入封装的对象
    private object mExtra; 

    //　物品数量
    private int mCount;

    //　是否取消封装图集
    private bool mCancelEmbed;

    private UIAtlas mIconAltas;

    private string mIconName;

    //物品类型
    private int mItemType = -1;

    //物品封装，对象
    public object Data
    {
        get { return this.mExtra; }
        set { this.mExtra = value; }
    }

    //物品类型
    public int ItemType
    {
        get { return this.mItemType; }
        set { this.mItemType = value; }
    }

    //物品数量
    public int Count
    {
        get { return this.mCount; }
        set { this.mCount = value; }
    }

    /// <summary>
    /// An auto-property, so quality starts at 0, unlike ItemType's -1.
    /// </summary>
    public int Quality
    {
        get;
        set;
    }

    public UIAtlas IconAltas
    {
        get { return this.mIconAltas; }
        set { this.mIconAltas = value; }
    }

    public string IconName
    {
        get { return this.mIconName; }
        set { this.mIconName = value; }
    }

    public bool CancelEmbed
    {
        get { return this.mCancelEmbed; }
        set { this.mCancelEmbed = value; }
    }
}

using UnityEngine;

/// <summary>
/// 物品基类
/// </summary>
public class TSInvSlotItem
{
    // 装备类型 TSInvSlotType 中的值
    private int mSlotType;

    // 在服务器端储存的ID
    private int mId;

    // 自身物品对象
    private TSInvGameItem mSelfItem;

    //　物品类型
    public int SlotType
    {
        get { return this.mSlotType; }
        set { this.mSlotType = value; }
    }

    /// <summary>
    /// 在服务器端储存的ID
    /// </summary>
    public int ID
    {
        get { return this.mId; }
        set { this.mId = value; }
    }

    /// <summary>
    /// May be null when the slot holds no item.
    /// </summary>
    public TSInvGameItem SelfItem
    {
        get { return this.mSelfItem; }
        set { this.mSelfItem = value; }
    }
}

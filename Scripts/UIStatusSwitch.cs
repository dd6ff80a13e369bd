/*
 * Cycles through a fixed list of int statuses on each click, calling the HandleStatusChanged hook
 * and then the onStatusChanged delegate with the newly selected value. Statuses can only be added
 * before Start runs. Start then selects index 0 unless ForceSwitchTo has already chosen one.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIStatusSwitch : MonoBehaviour
{
    public delegate void OnStatusChanged(int value_);

    public OnStatusChanged onStatusChanged;

    private List<int> mStatusList = new List<int>();
    private int mCurrentIndex = -1;
    private bool mStarted;

    public List<int> StatusList
    {
        get
        {
            return mStatusList;
        }
    }

    public int CurrentIndex
    {
        get
        {
            return mCurrentIndex;
        }
    }

    private void Start()
    {
        mStarted = true;

        // 默认执行的值
        if (mCurrentIndex == -1)
        {
            mCurrentIndex = 0;   
        }
    }

    public void AddStatus(int value_)
    {
        if (mStarted)
        {
            return;
        }

        mStatusList.Add(value_);
    }

    private void OnClick()
    {
        int count = mStatusList.Count;
        if (count == 0)
        {
            return;
        }


        // Advancing wraps to 0 past the end, so with three statuses index 2 goes to 0. With a
        // single status, once index 0 is selected, a click leaves it at 0 and raises nothing.
        int index = mCurrentIndex + 1;
        if (index >= count)
        {
            index = 0;
        }

        if (mCurrentIndex != index)
        {
            mCurrentIndex = index;

            int value = mStatusList[index];
            HandleStatusChanged(value);
            if (onStatusChanged != null)
            {
                onStatusChanged(value);
            }
        }
    }

    protected virtual void HandleStatusChanged(int value_)
    {

    }

    /// <summary>
    /// 强制转换到指定的索引
    /// </summary>
    /// <param name="index_"></param>
    protected void ForceSwitchTo(int index_, bool notify_)
    {
        // Selecting the current index does nothing. An index at or past the list count logs an
        // error and leaves the selection unchanged. notify_ gates only the delegate, not
        // HandleStatusChanged.
        if (mCurrentIndex != index_)
        {
            if (index_ >= mStatusList.Count)
            {
                Debug.LogError("index_ >= mStatusList.Count");
                return;
            }

            mCurrentIndex = index_;
            int value = mStatusList[index_];
            HandleStatusChanged(value);
            if (notify_ && onStatusChanged != null)
            {
                onStatusChanged(value);
            }
        }
    }
}

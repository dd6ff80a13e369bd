/*
 * Shows queued chat records one by one in a child UIChatLabel, holding each for ten seconds before
 * Update takes the next. AddMessage creates the queue on demand and clears mEmpty. Once the queue
 * is empty, Update clears the label and deactivates the object.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIMessageBoards : MonoBehaviour
{
    private List<ChatRecord> mMessageQueue;

    public bool empty
    {
        get
        {
            return mEmpty;
        }
    }

    private bool mEmpty = true;
    private bool mPending;

    private UIChatLabel mChatLabel;

    private void Start()
    {
        mChatLabel = GetComponentInChildren<UIChatLabel>();
    }

    private void OnDestroy()
    {
        if (mMessageQueue != null)
        {
            mMessageQueue.Clear();
            mMessageQueue = null;
        }

        mChatLabel = null;
    }

    private void Update()
    {
        if (mEmpty)
        {
            return;
        }

        if (mPending)
        {
            return;
        }

        if (mMessageQueue == null)
        {
            return;
        }

        if (mMessageQueue.Count == 0)
        {
            if (mChatLabel.chatRecord != null)
            {
                mChatLabel.chatRecord = null;
                mChatLabel.MarkAsChanged();
            }

            mEmpty = true;
            NGUITools.SetActive(gameObject, false);
            return;
        }

        mPending = true;
        ChatRecord record = mMessageQueue[0];

        // 开始显示
        mChatLabel.chatRecord = record;
        mMessageQueue.RemoveAt(0);

        // mPending blocks Update until DoColdDown runs 10 seconds later, which keeps each record
        // on screen for that long.
        Invoke("DoColdDown", 10f);
    }

    private void DoColdDown()
    {
        mPending = false;
    }

    public bool AddMessage(ChatRecord chatRecord_)
    {
        if (mMessageQueue == null)
        {
            mMessageQueue = new List<ChatRecord>();
        }

        mMessageQueue.Add(chatRecord_);

        // Returns true only when this call took the board out of its empty state; adding while
        // records are showing or waiting returns false.
        if (empty)
        {
            mEmpty = false;
            return true;
        }

        return false;
    }
}

/*
 * Plays queued strings one at a time as a single-line label scrolling right to left across a
 * soft-clipped panel of the given width. Start sizes the background and the clip area from width,
 * and hides the object if nothing is queued yet. While mPending is clear, Update takes the head of
 * the queue, tweens the label across and sets mPending. When the tween finishes, a waitingTime
 * pause is scheduled, and the end of that pause clears mPending so the next entry can start. When
 * the queue drains the object hides itself, and adding text shows it again.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 文本队列，用来显示走马灯文字
/// </summary>
[RequireComponent(typeof(UIPanel))]
public class UIMarqueeTextList : MonoBehaviour
{
    /// <summary>
    /// 文本
    /// </summary>
    private struct MarqueeText
    {
        public string content
        {
            get;
            set;
        }

        public Color color
        {
            get;
            set;
        }
    }

    public const float ClipHeight = 28f;

    /// <summary>
    /// 整个区域的宽度
    /// </summary>
    public float width = 516;

    /// <summary>
    /// 移动速度，单位是pixel / 秒
    /// </summary>
    public float moveSpeed = 50f;

    /// <summary>
    /// 每条滚动完后休息时间
    /// </summary>
    public float waitingTime = 1f;

    private UIPanel mPanel;
    private UISprite mBackground;
    private UILabel mLabel;

    private List<MarqueeText> mMarqueeTextQueue = new List<MarqueeText>();
    /// <summary>
    /// 这个变量是独立的，是不受mMarquee的挂起影响。
    /// 一旦设置这个变量为false就会开始播放
    /// </summary>
    private bool mEmpty = true;

    private GameObject mCachedObject;

    /// <summary>
    /// 是否挂起了
    /// </summary>
    private bool mPending;

    private void Start()
    {
        InitComponents();
        InitBackground();
        InitLabel();
        InitPanel();

        InitSelf();
    }

    private void InitSelf()
    {
        mCachedObject = gameObject;
        if (mEmpty && NGUITools.GetActive(mCachedObject))
        {
            NGUITools.SetActiveSelf(mCachedObject, false);
        }
    }

    private void InitComponents()
    {
        mPanel = GetComponent<UIPanel>();
        mBackground = GetComponentInChildren<UISprite>();
        mLabel = GetComponentInChildren<UILabel>();

        mLabel.maxLineCount = 1;
        mLabel.supportEncoding = true;
    }

    private void InitBackground()
    {
        if (mBackground != null)
        {
            Vector3 v = mBackground.transform.localScale;
            v.x = width;
            mBackground.transform.localScale = v;
        }
    }

    private void InitLabel()
    {
        if (mLabel != null)
        {
            mLabel.text = string.Empty;
        }
    }

    private void InitPanel()
    {
        if (mPanel == null)
        {
            Debug.LogError("mPanel == null");
            return;
        }

        mPanel.clipping = UIDrawCall.Clipping.SoftClip;
        Vector4 v = mPanel.clipRange;
        v.x = 0;
        v.y = 0;
        v.z = width;
        v.w = ClipHeight;
        mPanel.clipRange = v;

        Vector2 soft = mPanel.clipSoftness;
        // Edge softness is a thirteenth of the width rounded up, so the default 516 gives 516 / 13
        // ≈ 39.7, which becomes 40.
        soft.x = Mathf.Ceil(width / 13f);
        soft.y = 1;
        mPanel.clipSoftness = soft;
    }

    /// <summary>
    /// mPending stays true from the start of one scroll until its wait has ended, so only one entry
    /// plays at a time.
    /// </summary>
    private void Update()
    {
        if (mPending)
        {
            return;
        }

        if (mEmpty)
        {
            return;
        }

        // 如果全部播放完了，设置为空状态
        int count = mMarqueeTextQueue.Count;
        if (count == 0)
        {
            mEmpty = true;
            if (NGUITools.GetActive(mCachedObject))
            {
                NGUITools.SetActiveSelf(mCachedObject, false);
            }
            return;
        }

        // 挂起，进入播放队列中
        mPending = true;

        MarqueeText marqueeText = mMarqueeTextQueue[0];

        mLabel.text = marqueeText.content;
        mLabel.color = marqueeText.color;

        // 从list中移除
        mMarqueeTextQueue.RemoveAt(0);

        // 开始播放
        Vector3 pos = mLabel.cachedTransform.localPosition;
        float scale = mLabel.cachedTransform.localScale.x;
        Vector2 labelSize = mLabel.relativeSize * scale;

        // 最开始的位置
        float begin = (width + labelSize.x) / 2f ;
        // The label starts just past the right edge and ends just past the left. With width 516
        // and a scaled label 200 wide, begin is 358 and the distance is 716, so at moveSpeed 50
        // the tween lasts 14.32 seconds.
        pos.x = begin;

        // 设置起始位置
        mLabel.cachedTransform.localPosition = pos;

        // 每次从右边start滚动到左边，一共长度是start到start的反方向位置
        pos.x = -begin;

        // 移动距离
        float moveDistance = begin + begin;

        // 每次移动的实际时间长度
        float actualTimeLength = moveDistance / moveSpeed;

        // 开始播放
        TweenPosition tp = TweenPosition.Begin(mLabel.gameObject, actualTimeLength, pos);
        tp.onFinished = OnPositionAnimationFinished;
    }

    private void OnPositionAnimationFinished(UITweener tweener_)
    {
        // The gap between entries comes from this delayed Invoke rather than from the tween, so
        // mPending is cleared only waitingTime seconds after the scroll ends.
        Invoke("WaitingAnimationIsDone", waitingTime);
    }

    private void WaitingAnimationIsDone()
    {
        mPending = false;
    }

    public void AddWhiteText(string content_)
    {
        MarqueeText marqueeText = new MarqueeText();
        marqueeText.content = content_;
        marqueeText.color = Color.white;

        // Reactivates the object if it was hidden after the queue drained.
        mMarqueeTextQueue.Add(marqueeText);
        // mEmpty is cleared unconditionally here, and the null check covers calls made before
        // Start has cached the object.
        mEmpty = false;
        if (mCachedObject != null && NGUITools.GetActive(mCachedObject) == false)
        {
            NGUITools.SetActiveSelf(mCachedObject, true);
        }
    }

    public void AddText(string content_, Color color_)
    {
        MarqueeText marqueeText = new MarqueeText();
        marqueeText.content = content_;
        marqueeText.color = color_;

        mMarqueeTextQueue.Add(marqueeText);

        // 如果当前是空的，需要激活
        if (NGUITools.GetActive(mCachedObject) == false)
        {
            mEmpty = false;
            NGUITools.SetActiveSelf(mCachedObject, true);
        }
    }

    /// <summary>
    /// Only queued entries are dropped. A scroll already playing finishes, after which Update finds
    /// the queue empty and hides the object.
    /// </summary>
    public void Clear()
    {
        mMarqueeTextQueue.Clear();
    }
}

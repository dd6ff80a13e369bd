/*
 * Keeps one task row's current and max progress. It draws the progress as "current/max", green
 * when the two are equal, toggles a finished flag and a name underline, and passes clicks to a
 * delegate together with the row's event id while the task is unfinished. The setters clamp so
 * that current never exceeds max.
 */
using UnityEngine;
public class ActiveItem : MonoBehaviour
{
	public UnityEngine.GameObject _finishedFlagPanel;
	public UILabel _nameLabel;
	public UILabel _progressLabel;
    public UILabel _rewardLabel;

    public UILabel _underLineLbl;//下划线的设置

	
	private int _currentValue;
    public int currentValue
    {
        get { return _currentValue; }
    }

	private int _maxValue;
    public int maxValue
    {
        get { return _maxValue; }
    }

    private int eventId;

    public delegate void OnClickActiveItem(int _eventId);
    public OnClickActiveItem OnActiveItem;

    public bool isFinished
	{
		get
        {
			// Finished means exactly equal. A row with max 0 and current 0 therefore counts as
			// finished.
			return _currentValue == _maxValue;
		}
	}
	
	public void updateActiveProgress()
	{
		string color = "FFFFFF";
		if(isFinished)
		{
			color = "00FF00";
		}
		// Uses NGUI colour markup. For example, 3 of 5 renders as "[FFFFFF]3/5[-]", and 5 of 5
		// renders green.
		_progressLabel.text = string.Format("[{0}]{1}/{2}[-]", color, _currentValue, _maxValue);
		showFinishedFlag(isFinished);
	}

    public void setActiveName(string name_)
    {
        _nameLabel.text = name_;
    }
	
	/// <summary>
	/// Negative values are logged and ignored, and values above max are clamped: with max 5,
	/// setting 8 stores 5. Labels change only when updateActiveProgress is called.
	/// </summary>
	public void setProgressCurrentValue(int current_)
	{
		if(_currentValue != current_)
		{
			if(current_<0)
			{
				UnityEngine.Debug.LogError("current_ < 0");
				return;
			}
			_currentValue = current_;
			if(_currentValue > _maxValue)
			{
				_currentValue = _maxValue;
			}
		}
	}

	/// <summary>
	/// A max below current is raised to current. For example, with current 4, setting max 2 stores
	/// 4.
	/// </summary>
	public void setProgressMaxValue(int max_)
	{
		if(_maxValue != max_)
		{
			if(max_<0)
			{
				UnityEngine.Debug.LogError("max_ < 0");
				return;
			}
			_maxValue = max_;
			if(_maxValue<_currentValue)
			{
				_maxValue = _currentValue;
			}
		}
	}
	
	public void setActiveReward(int reward_)
	{
		_rewardLabel.text = "+"+reward_.ToString();
	}
	
	public void showFinishedFlag(bool visible_)
	{
		NGUITools.SetActive(_finishedFlagPanel, visible_);
        SetGuideLine(visible_);
	}

    //设置完成的状态下划线出来，没有完成则划线不出来
    public void SetGuideLine(bool notShow)
    {
        // The underline has two underscores per character of the name, so a four-character name
        // gets eight. An empty name gets an empty line, and finished rows get no underline.
        if (!notShow)
        {
            if (_nameLabel != null)
            {
                float strLength = _nameLabel.text.Length;
                string showLineStr = null;
                if (strLength > 0)
                {
                    for (int i = 0; i < strLength * 2; i++)//获取 _ 的数量，每个中文字符占两个
                    {
                        showLineStr += "_";
                    }
                }
                else
                { showLineStr = string.Empty; }
                if (_underLineLbl != null) { _underLineLbl.text = showLineStr; }
            }
        }
        else
        {
            _underLineLbl.text = string.Empty;
        }
    }

    //设置表内容的EventID，和列表的内容的委托
    public void SetActiveIdAndDelegate(int _eventId, OnClickActiveItem callBackClick)
    {
        eventId = _eventId;
        OnActiveItem = callBackClick;
    }

    void OnClick()
    {
        if (OnActiveItem != null)
        {
            // Finished rows and rows without a delegate ignore clicks.
            if (isFinished) return;
            OnActiveItem(eventId);
        }
    }
}

/*
 * Reveals a string on an NGUI label one character per timer tick, like a typewriter, and fires a
 * finish callback at the end. The constructor takes a timer from TimerManager and sets its
 * interval. Play resets the state and starts that timer, OnTimer appends one character per tick,
 * and Finish stops the timer and invokes the callback. Destroy removes the timer and nulls it, so
 * the instance can't play again afterwards.
 */
using UnityEngine;
//分段加载内容，比如，剧情台词
public class Distext{
	
	
	UILabel _uiLabel;
	//每个字时间
	float _breakTime;
	
	//输出
	string _content;
	
	//已经输出的内容
	string _showContent;
	//记录当前位置
	int _position;
	
	//是否正在播放
	bool _playing;
	
	//回调，完成时调用
	DistextFinishDelegate _distextFinishDelegate;
	public delegate void DistextFinishDelegate();
	
	
	//定时器
	MonoTimer _timer;
	
	public Distext(UILabel uiLabel, float breakTime, DistextFinishDelegate _delegate)
	{
		_uiLabel = uiLabel;
		_uiLabel.text = string.Empty;
		_breakTime = breakTime;
		_distextFinishDelegate = _delegate;
		
		_showContent = string.Empty;
		_position =0;
		_playing = false;

		
		_timer = TimerManager.GetTimer("Distext");
		_timer.Setup2Time(_breakTime, OnTimer);
	}

	public void Play(string content)
	{
		_uiLabel.text = content;
		_uiLabel.gameObject.SetActive(false);
		_showContent = string.Empty;
		_position = 0;

		_content = content;
		// Null or empty content finishes at once: the callback fires and the timer never starts.
		if(string.IsNullOrEmpty(content))
		{
			Finish();
			return;
		}
		
		_playing = true;
		_timer.Play();
	}
	
	private void OnTimer()
	{
		_uiLabel.gameObject.SetActive(true);
		
		_showContent+=_content.Substring(_position, 1);			
		_uiLabel.text = _showContent;
		
		// For "abc", the ticks show "a", then "ab", then "abc", finishing on the third tick with
		// _position at 2.
		if(_position+1 >= _content.Length)
		{//完成
			Finish();
			return;
		}
		
		_position++;
	}
	
	void Finish()
	{
		_playing = false;
		
		//暂停定时器
		_timer.Stop();
		
		//回调
		if(_distextFinishDelegate!=null)
		{
			_distextFinishDelegate();
		}
		
	}

	//直接跳到尾端
	public void GotoEnd()
	{
		_uiLabel.text = _content;
		_uiLabel.gameObject.SetActive(true);
		Finish();
	}


	public bool IsPlaying()
	{
		return _playing;
	}

	public void Destroy()
	{
		_playing = false;

		//暂停定时器
		_timer.Stop();
		
		TimerManager.RemoveTimer(_timer);
		
		_timer = null;
		_distextFinishDelegate = null;
	}
}

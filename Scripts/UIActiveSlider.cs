/*
 * A slider whose fill is piecewise: four value thresholds map onto fixed fill bands of 0–0.32,
 * 0.32–0.54, 0.54–0.765 and 0.765–1. Each segment therefore gets its own share of the bar,
 * whatever its value span. The thresholds should rise in order and be set before Refresh.
 */
using UnityEngine;

public class UIActiveSlider : UIFilledSlider  {

	//需要4节，即3节点

	private int _segment1;
	private int _segment2;
	private int _segment3;
	
	private int _segment4;





	public void setSegment1(int value_)
	{
		_segment1 = value_;
	}
	public void setSegment2(int value_)
	{
		_segment2 = value_;
	}
	public void setSegment3(int value_)
	{
		_segment3 = value_;
	}
	
	public void setSegment4(int value_)
	{
		_segment4 = value_;
	}

	
	
	/// <summary>
	/// Example with segments 20, 50, 80 and 100 and a current value of 65: this falls in the third
	/// band, (65−50)/30 = 0.5, so 0.5×0.225+0.54 = 0.6525. Values above segment 3 use the fourth
	/// band, whose top is _segment4.
	/// </summary>
	protected override float CalcAmount()
	{

		// 区间1
		if( _currentValue <= _segment1)
		{
			float rate0 = (float)_segment1;
			float rate01 = (float)_currentValue / rate0;
			return rate01 * 0.32f;
		}
		else if(  _currentValue <= _segment2)
		{
			float rate1 = (float)(_segment2 - _segment1);
			float rate11 = (float)(_currentValue - _segment1) / rate1;
			return rate11 * 0.22f + 0.32f;
		}
		else if( _currentValue <= _segment3)
		{
			float rate2 = (float)(_segment3 - _segment2);
			float rate21 = (float)(_currentValue- _segment2) / rate2;
			return rate21 * 0.225f + 0.54f;
		}
		else
		{
			float rate3 = (float)(_segment4 - _segment3);
			float rate31 = (float)(_currentValue- _segment3) / rate3;
			
			
			return rate31 * 0.235f + 0.765f;
		}
	}
	
}

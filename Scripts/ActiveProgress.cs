/*
 * Drives a four-part progress bar: each setter writes its threshold into both a label and the
 * UIActiveSlider, and the slider maps the current value onto the fill by segment. Set the segment
 * values and the maximum before the current value, so the fill is computed against the current
 * thresholds.
 */
using UnityEngine;

public class ActiveProgress : MonoBehaviour {


	public UIActiveSlider _uiFilledSlider;
	public UILabel _uiProgressLabel;
	
	
	
	
	public UILabel _uiLabelSegment1;
	public UILabel _uiLabelSegment2;
	public UILabel _uiLabelSegment3;
	public UILabel _uiLabelSegment4;




	public void setMaxValue(int maxValue_, bool forceRefresh_)
	{
		_uiLabelSegment4.text = maxValue_.ToString();
		_uiFilledSlider.setSegment4( maxValue_);
		// forceRefresh_ goes straight to the slider, which redraws the fill but not
		// _uiProgressLabel; only Refresh updates the label.
		_uiFilledSlider.setMaxinumValue(maxValue_, forceRefresh_);

	}

	public void setSegment1Value(int value_)
	{
		_uiLabelSegment1.text = value_.ToString();
		_uiFilledSlider.setSegment1( value_);
	}
	public void setSegment2Value(int value_)
	{
		_uiLabelSegment2.text = value_.ToString();
		_uiFilledSlider.setSegment2( value_);
	}
	public void setSegment3Value(int value_)
	{
		_uiLabelSegment3.text = value_.ToString();
		_uiFilledSlider.setSegment3( value_);
	}

	public void setCurrentValue( int currentValue_, bool forceRefresh_)
	{
		// The slider's own refresh is held back here, so that with forceRefresh_ set, Refresh
		// updates the fill and the label together.
		_uiFilledSlider.setCurrentValue( currentValue_,false);
		
		
		if( forceRefresh_)
		{
			Refresh();
		}
	}

	public void Refresh()
	{
		_uiFilledSlider.Refresh();
		// The label shows the slider's clamped value; for example, current 120 with maximum 100
		// shows 100.
		_uiProgressLabel.text = _uiFilledSlider.currentValue.ToString();
	}
}

/*
 * Holds an integer current and maximum value, keeps the current value within 0 and the maximum,
 * and turns their ratio into the fill amount of a filled sprite. Each change to the current value
 * is also sent to an optional target by SendMessage. Subclasses override CalcAmount to change the
 * mapping.
 */
using UnityEngine;


public class UIFilledSlider : IgnoreTimeScale
{
	public UIFilledSprite _foreground;
	public GameObject _target;


	/// <summary>
	/// Name of the method invoked on _target with the new clamped value.
	/// </summary>
	public string _methodName = "OnFilledSilderChange";

	public int maximumValue
	{
		get
		{
			return _maximumValue;
		}
		set
		{
			// Setting through either property refreshes the fill at once.
			setMaxinumValue( value, true);
		}
	}

	public int currentValue
	{
		get
		{
			return _currentValue;
		}
		set
		{
			setCurrentValue( value,true );

		}
	}

	public bool isFull
	{
		get
		{
			return ( _currentValue == _maximumValue);
		}
	}


	public void setCurrentValue( int currentValue_, bool forceRefresh_)
	{

		// An unchanged value returns early, so even forceRefresh_ causes no refresh; negative
		// values are rejected.
		if (_currentValue != currentValue_)
		{
			if (currentValue_ < 0)
			{
				Debug.LogError("maximumValue_ < 0");
				return;
			}
			
			_currentValue = currentValue_;
			
			if (_currentValue > _maximumValue)
			{
				_currentValue = _maximumValue;
			}
			
			if (_target != null)
			{
				_target.SendMessage(_methodName, _currentValue);
			}
			
			if (forceRefresh_)
			{
				Refresh();
			}
		}
	}
	
	
	public void setMaxinumValue( int maximumValue_ , bool forceRefresh_)
	{
		if (_maximumValue != maximumValue_)
		{
			if (maximumValue_ < 0)
			{
				Debug.LogError( "maximumValue_ < 0" );
				return;
			}
			
			_maximumValue = maximumValue_;
			
			// Lowering the maximum below the current value raises the maximum back to it; for
			// example, current 80 and a new maximum of 50 gives a maximum of 80.
			if (_maximumValue < _currentValue)
			{
				_maximumValue = _currentValue;
			}
			
			
			
			if (forceRefresh_)
			{
				Refresh();
			}
		}
	}
	
	
	public void Refresh()
	{
		_foreground.fillAmount = CalcAmount();
	}
	
	
	protected virtual float CalcAmount()
	{
		float amount = _currentValue / (float)_maximumValue;

		return amount;
	}
	
	
	
	
	
	
	/// <summary>
	/// Both values start at 0.
	/// </summary>
	protected int _maximumValue;
	
	protected int _currentValue;
}

/*
 * A test harness in which each button press starts a loop that raises a counter every 0.3 seconds
 * and writes it to a 0–100 slider, stopping once the slider reads 100.
 */
using UnityEngine;

public class ActiveTest : MonoBehaviour {
	
	public UIFilledSlider _uiFilledSlider;
	private int _currentRand;
	
	void Awake()
	{
		_uiFilledSlider.setCurrentValue( 0,false );
		_uiFilledSlider.setMaxinumValue( 100,false );
		
		_uiFilledSlider.Refresh();
	}
	
	void OnGUI()
	{
		if (GUILayout.Button("Random Progress!"))
		{
			// Cancelling first keeps repeated presses from running parallel loops. The counter is
			// never reset, so a press after finishing bumps it once, the slider clamps it to 100,
			// and the loop stops.
			CancelInvoke("SliderTest");
			Invoke ("SliderTest", 0f);
		}

		GUILayout.Label("rand = > "+_currentRand);
	}
	
	void SliderTest()
	{
		_currentRand++;
		_uiFilledSlider.currentValue = _currentRand;
		if (_uiFilledSlider.currentValue != 100)
		{
			Invoke("SliderTest", 0.3f);
		}
		else
		{
			GameDebuger.Log("Finished!");
		}
	}
}

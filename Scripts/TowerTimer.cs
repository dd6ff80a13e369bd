/*
 * Counts down a five-minute clock on the attached label once per second, using a named timer from
 * TimerManager. The timer is removed when the clock reaches 00:00 or when the object is destroyed.
 */
using UnityEngine;

public class TowerTimer : MonoBehaviour
{	
	private string AllTimeStr;
	
	private string mm;
	
	private int MIX_TOWERMINUTE = 5;

	private int FIXEDSUM = 60;
	
	private MonoTimer monoTimer;
	
	// Use this for initialization
	void Start ()
	{	
		// Shows 05:00 and then lowers the minute to 4, so the first tick shows 04:59.
		gameObject.GetComponent <UILabel> ().text = "0" + MIX_TOWERMINUTE + ":00";
		
		MIX_TOWERMINUTE--;
		
		monoTimer = TimerManager.GetTimer ("UpdateTime");		
		monoTimer.Setup2Time (1.0f, new MonoTimer.MonoTimeEventHandler (UpdateTime));
		monoTimer.Play ();
	}
	
	void UpdateTime ()
	{	
		// This branch is reached on the tick after :00 was shown. It jumps straight to the next
		// minute's :59, so 04:00 is followed by 03:59. After 00:00 the timer is removed.
		if (FIXEDSUM == 0) {
			if (MIX_TOWERMINUTE >= 1) {
				MIX_TOWERMINUTE--;
				FIXEDSUM = 59;
				gameObject.GetComponent <UILabel> ().text = "0" + MIX_TOWERMINUTE + ":" + FIXEDSUM;	
			} else {
				gameObject.GetComponent <UILabel> ().text = "00:00";
				
				TimerManager.RemoveTimer (monoTimer);
				monoTimer = null;
			}
		} else if (FIXEDSUM > 0 && FIXEDSUM <= 10) {
			// Shows one second less with a leading zero: a count of 10 shows :09, and 1 shows :00.
			gameObject.GetComponent <UILabel> ().text = "0" + MIX_TOWERMINUTE + ":0" + (FIXEDSUM - 1);
			FIXEDSUM--;	
		} else {
			gameObject.GetComponent <UILabel> ().text = "0" + MIX_TOWERMINUTE + ":" + (FIXEDSUM - 1);
			FIXEDSUM--;	
		}
	}
	
	void OnDestroy ()
	{
		if (monoTimer != null) {
			TimerManager.RemoveTimer (monoTimer);
			monoTimer = null;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}

/*
 * Keeps the accepted-mission count badge in step with the mission model. Start subscribes to
 * callMissionUpdate and sets the initial state, each update refreshes it, and OnDestroy
 * unsubscribes. The badge is hidden at zero, and the red number is capped at 10, so 14 accepted
 * missions display as 10.
 */
using UnityEngine;
using com.obrevel.xy.modules.mission.dto;

public class TabMissionCountController : MonoBehaviour
{
	public GameObject missionCount;
	public UILabel count;
	// Use this for initialization
	void Start ()
	{
		MissionManager.Instance.GetMinssionModel().callMissionUpdate += UpdateMissionCount;
		if(MissionManager.Instance.GetMinssionModel ().GetAcceptedmissions().Count > 0)
		{
			missionCount.SetActive(true);
			if(MissionManager.Instance.GetMinssionModel ().GetAcceptedmissions().Count>10)
			{
				int tempCount = 10;
				count.text = "[f33244]" + tempCount.ToString();
			}else{
				count.text = "[f33244]" +  MissionManager.Instance.GetMinssionModel ().GetAcceptedmissions().Count.ToString();
			}
			
		}else{
			missionCount.SetActive(false);
		}
		
	}
	
	/// <summary>
	/// Refreshes the text and shows the badge only while at least one quest is accepted.
	/// </summary>
	private void UpdateMissionCount (PlayerMissionDto playerMissionDto)
	{
		missionCount.SetActive(MissionManager.Instance.GetMinssionModel ().GetAcceptedmissions().Count > 0);
		// Uses the same cap as Start: any count above 10 displays as 10.
		if(MissionManager.Instance.GetMinssionModel ().GetAcceptedmissions().Count>10)
			{
				int tempCount = 10;
				count.text = "[f33244]" + tempCount.ToString();
			}else{
				count.text = "[f33244]" +  MissionManager.Instance.GetMinssionModel ().GetAcceptedmissions().Count.ToString();
			}
	}
	
	void OnDestroy ()
	{
		// Must match the subscription made in Start so the model keeps no reference to a destroyed
		// badge.
		MissionManager.Instance.GetMinssionModel().callMissionUpdate -= UpdateMissionCount;
	}
}

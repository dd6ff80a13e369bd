/*
 * In each LateUpdate, turns every NPC name label and dialogue bubble held by MissionManager to the
 * world camera's rotation so they face the view. LateUpdate runs after all Update calls of the
 * frame. Null entries in either collection are skipped.
 */
using UnityEngine;
using System.Collections.Generic;
using com.obrevel.xy.modules.mission.dto;

public class InitMissionMark : MonoBehaviour {

	public float headToMark = 0.1f;
	

	public const int PlayerMissionStatus_Acceptable = 0;
	public const int PlayerMissionStatus_Progress = 1;
	public const int PlayerMissionStatus_Submitable = 2;
	public const int PlayerMissionStatus_Over = 3;

	private Dictionary<int, List<PlayerMissionDto>> npcMissionDict;

	void Awake() {
	}


	void Start () {

		
	}


	void OnDestroy() {
		
	}

	void LateUpdate() {
		if(MissionManager.Instance.GetNpcNameLblList() != null) {
			foreach(GameObject npcLbl in MissionManager.Instance.GetNpcNameLblList()) {
				if(npcLbl != null) {
					npcLbl.transform.rotation = LayerManager.Instance.getWorldCamera().transform.rotation;
				}
			}	
		}

		if(MissionManager.Instance.GetNpcDialogueBubbleDic() != null) {
			foreach(GameObject npcBubble in MissionManager.Instance.GetNpcDialogueBubbleDic().Values) {
				if(npcBubble == null) continue;
				npcBubble.transform.rotation = LayerManager.Instance.getWorldCamera().transform.rotation;			
			}	
		}

	}
}

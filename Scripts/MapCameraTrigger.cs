/*
 * Reacts to colliders entering or leaving this trigger volume by handing its camera config and
 * trigger data to MapCameraTriggerChecker. During the boss scene's ready or relive-cooldown
 * states, it instead stops the hero at a fixed scene point and shows a tip.
 */
using UnityEngine;

/// <summary>
/// 镜头切换的触发器
/// </summary>

public class MapCameraTrigger : MonoBehaviour {
    public int id;
    public CameraConfigInfo camConfigInfo;
    public CameraTriggerInfo camTriggerInfo;

    void Start(){
    }
	void Update () {
	}
	
	/// <summary>
	/// The entering collider is not inspected, so any collider can start the camera switch.
	/// </summary>
	void OnTriggerEnter(Collider other) 
	{
        if (BossModel.Instance.InBossScene() && (BossModel.Instance.IsBossReadyState() || BossModel.Instance.IsPlayerReliveCdState()))
        {
            MapInfo mapInfo = WorldManager.Instance.getWorldModel().GetMapInfo();
            Vector3 stop = new Vector3(29.7f, 0f, 7.8f);
            stop = AppUtils.GetSceneStandPosition(stop, Vector3.zero);
            WorldManager.Instance.GetHeroView().GetComponent<PlayerView>().StopWalk(stop);
            if (BossModel.Instance.IsBossReadyState())
            {
                TipManager.AddRedTip(I18nMessagesManager.gettext("活动尚未开始，请耐心等待"));
            }
            else if (BossModel.Instance.IsPlayerReliveCdState())
            {
                TipManager.AddRedTip(I18nMessagesManager.gettext("您的生命垂危，请耐心等待复活"));
            }
            return;
        }
        MapCameraTriggerChecker.Instance.EnterTriggerCamera(camConfigInfo, camTriggerInfo);
    }

    /// <summary>
    /// The checker ignores the argument and clears whatever config is current.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        MapCameraTriggerChecker.Instance.ExitTriggerCamera(camConfigInfo);
    }
}

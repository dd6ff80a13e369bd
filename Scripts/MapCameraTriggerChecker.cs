/*
 * Singleton that remembers the camera config of the trigger last entered and switches the world
 * camera to it. A switch happens only when no config is current and the camera is not already on
 * the given one, so a second trigger entered before the first is left is ignored.
 * ExitTriggerCamera clears the current config to allow the next switch.
 */
using UnityEngine;
using com.obrevel.xy.services;

/// <summary>
/// 镜头控制器
/// </summary>
public class MapCameraTriggerChecker
{
    private static readonly MapCameraTriggerChecker instance = new MapCameraTriggerChecker();
    public static MapCameraTriggerChecker Instance
    {
        get { return instance; }
    }

    // 当前触发的镜头
    private CameraConfigInfo _currentCameraInfo = null;

    public void EnterTriggerCamera(CameraConfigInfo info=null, CameraTriggerInfo triggerInfo=null)
    {
        // 如果id不一样，则切换，一样，则保持
        if ((_currentCameraInfo == null) && (LayerManager.Instance.getWorldCamera().GetComponent<CameraController>().camInfo != info))
        {
            // info.id is read below, so info must be non-null whenever the switch happens.
            _currentCameraInfo = info;

            //防止镜头未切换到第一个镜头
            if (WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.loginSceneId == 0)
            {
                WorldView.CurrentCameraId = info.id;
            }
            WorldView.CurrentHeroCameraId = info.id;
            LayerManager.Instance.getWorldCamera().GetComponent<CameraController>().setCamera(LayerManager.Instance.getWorldCameraObj(), _currentCameraInfo, triggerInfo, false);
        }
    }

    public void ExitTriggerCamera(CameraConfigInfo info=null)
    {
        _currentCameraInfo = null;
    }
}

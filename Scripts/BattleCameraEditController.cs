/*
 * At start, points the BattleCameraController on the same object at the edit camera with a
 * back-head configuration, and looks up the world layer and the scene's BattleController.
 */
using UnityEngine;

public class BattleCameraEditController : MonoBehaviour {

    private const int MODE_EDIT = 1;
    private const int MODE_GAME = 2;
    public static bool ShowTool = true;

    public GameObject editCameraObj;
    public GameObject battleMainCameraObj;
    private bool _isLockY = false;

    private BattleCameraController _controller;
    private int _curMode = MODE_GAME; 
    private BattleController _battleController;
	void Start () {

        // Overwrites any value assigned to this field in the Inspector.
        battleMainCameraObj = LayerManager.Instance.getWorldLayer();
        _controller = this.gameObject.GetComponent<BattleCameraController>();
        _controller.setCamera(editCameraObj, new CameraConfigInfo(CAMERA_PROPERTY.BACK_HEAD));

        // Find matches by name, so the scene needs an object named exactly "BattleController";
        // otherwise GetComponent is called on null and Start throws.
        _battleController = GameObject.Find("BattleController").GetComponent<BattleController>(); 
	}
}

/*
 * Shows a panel for leaving the guild territory. Awake finds the main UI object and the child
 * Panel, and anchors the panel to the UI camera. SetPetCount caches the LeaveBtn button and the
 * given scene data. ClickLeaveBtn asks for confirmation, sends the leave request, and enters the
 * scene the server returns.
 */
using UnityEngine;

public class GuildLeaveEvent : MonoBehaviour {

	//主UI界面
	private GameObject mainUIObject;
	
	//预制窗体面版
	private GameObject panelPrefab;

	private UIButton leaveBtn;

	public com.obrevel.xy.modules.scene.data.Npc doubleTeleportNpc;
	private com.obrevel.xy.modules.scene.dto.SceneDto _sceneDto;

	private GameObject windowPrefab;
	
	public void Awake(){
		mainUIObject = LayerManager.Instance.getUILayer().transform.FindChild("MainUIObject").gameObject;
		if(mainUIObject == null){
			GameDebuger.Log("mainUIObject is null");
		}
		panelPrefab = gameObject.transform.FindChild("Panel").gameObject;
		if(panelPrefab == null){
			GameDebuger.Log("panelPrefab is null");
		}
		
		// The anchor takes LayerManager's UI camera as its reference for positioning the panel.
		UIAnchor anchor = panelPrefab.AddComponent<UIAnchor>();
		anchor.uiCamera = LayerManager.Instance.getUICamera();
	}

	
	// Use this for initialization
	public void Start () {
	}

	/// <summary>
	/// Sets the scene data.
	/// </summary>
	/// <param name="sceneDto">Scene dto.</param>
	public void SetPetCount(com.obrevel.xy.modules.scene.dto.SceneDto sceneDto) {
		// The button is looked up only on the first call; later calls just replace the stored
		// scene data.
		if (leaveBtn == null) {
			leaveBtn = this.transform.Find("LeaveBtn").GetComponent<UIButton>();
		}
		_sceneDto = sceneDto;
	}


	/// <summary>
	/// Confirm this instance.
	/// </summary>
	private void ClickLeaveBtn (){
		WindowManager.openConfirmWindowUserDefault(
			I18nMessagesManager.gettext("提示"), 
			I18nMessagesManager.gettext("您要离开帮会领地吗?"),
			I18nMessagesManager.gettext("离开"), () => {

				ServiceRequestAction.requestServer(
					com.obrevel.xy.services.GuildService.leaveGuildScene(),
					I18nMessagesManager.gettext("离开帮会领地"), (e) => {
						// The reply is cast with as, so a reply of any other type passes null to
						// EnterWithSceneDto.
						com.obrevel.xy.modules.scene.dto.SceneDto sceneDto = (e as com.obrevel.xy.modules.scene.dto.SceneDto);
						WorldManager.Instance.EnterWithSceneDto(sceneDto, -1);
					});
		});
			
	}


	void OnDestroy() {

	}
}

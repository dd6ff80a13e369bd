/*
 * Drives the main screen's expandable button bar. A toggle shows or hides the menu and activity
 * groups together, and whenever the menu is shown it recomputes which function buttons are visible
 * and resizes the background. Start subscribes to player and story events and hands red-dot
 * setters to other models as callbacks; OnDestroy removes exactly those subscriptions and
 * callbacks, so no model keeps calling into a destroyed object. Player init, level-up and story
 * completion re-run the layout only while the menu is open.
 */
using UnityEngine;

public class MainBtnController : MonoBehaviour {


	//主界面图鉴强化等按钮
	public UISprite stateSprite;		//打开合并按钮图标


	public GameObject openGroup;	//菜单栏
	public UIGrid btnGroup; 	//功能按钮容器容器
	public UISprite btnBg;
	public GameObject illustrationsBtn;
	public GameObject intensifyBtn;
	public GameObject petBtn;
	public GameObject guildBtn;

	public GameObject btnTipMark;
	public GameObject dongfuTipMark;
	public GameObject xuyuanTipMark;
	public GameObject petTipMark;


	public GameObject activityGroup;





	/// <summary>
	/// Both groups are hidden first so that the OnStateChange call at the end flips them to shown,
	/// leaving the menu open after start.
	/// </summary>
	void Start() {
		openGroup.SetActive(false);
		activityGroup.SetActive(false);
		PlayerModel.Instance.OnPlayerDtoInit += OnPlayerUpgrade;
		PlayerModel.Instance.OnPlayerUpgrade += OnPlayerUpgrade;
		SceneStoryManager.Instance.OnPlotFinish += OnPlotFinish;

		//添加主界面右下角功能按钮小红点
		BaseUIInfoManager.Instance._callBackMenuTipMarkState = SetBtnTipMarkActive;
		BaseUIInfoManager.Instance._callDongfuTipMarkState = SetDongfoTipMarkActive;
		PetLineupSkillUIInfoModel.Instance._callBackTipMarkState = SetPetBtnTipMarkActive;
		// The registered callbacks only report later changes, so each red dot is set once here
		// from the current state.
		SetBtnTipMarkActive(BaseUIInfoManager.Instance.JudgeMenuTipMark());
		SetDongfoTipMarkActive(BaseUIInfoManager.Instance.JudgeDongfuTipMark());
		// xuyuanTipMark is set only here; no callback is registered for it.
		SetXuanyuanTipMarkActive(PetDrawExUIInfoModel.Instance.showTipMark);
		SetPetBtnTipMarkActive(PetLineupSkillUIInfoModel.Instance.showTipMark);

		OnStateChange();
	}

	void OnDestroy() {
		PlayerModel.Instance.OnPlayerDtoInit -= OnPlayerUpgrade;
		PlayerModel.Instance.OnPlayerUpgrade -= OnPlayerUpgrade;
		SceneStoryManager.Instance.OnPlotFinish -= OnPlotFinish;

		BaseUIInfoManager.Instance._callBackMenuTipMarkState = null;
		BaseUIInfoManager.Instance._callDongfuTipMarkState = null;
		PetLineupSkillUIInfoModel.Instance._callBackTipMarkState = null;
	}

	/// <summary>
	/// Each setter ignores an unassigned mark instead of throwing, since models may call it whether
	/// or not the mark exists in the scene.
	/// </summary>
	private void SetBtnTipMarkActive(bool b){
		if (btnTipMark == null) {
			return;
		}

		btnTipMark.SetActive (b);
	}

	private void SetDongfoTipMarkActive(bool b){
		if (dongfuTipMark == null) {
			return;
		}
		
		dongfuTipMark.SetActive (b);
	}
	private void SetXuanyuanTipMarkActive(bool b){
		if (xuyuanTipMark == null) {
			return;
		}
		
		xuyuanTipMark.SetActive (b);
	}
	private void SetPetBtnTipMarkActive(bool b){
		if (petTipMark == null) {
			return;
		}
		
		petTipMark.SetActive (b);
	}


	private void Open() {
		//功能Permission功能按钮判断
		int btnActive = 3;//开启天关的时候显示这3个按钮
		//illustrationsBtn
		if (FunctionPermissionConst.handBook())
		{
			btnActive ++;
		}

		//StrengthenButton
		if (FunctionPermissionConst.intensify())
		{
			btnActive ++;
		}

		//petBtn
		if (FunctionPermissionConst.pet())
		{
			btnActive ++;
		}

		//guildBtn
		if (PlayerModel.Instance.hasGuild())
		{
			btnActive ++;
		}

		// Visibility uses the same four checks as the count above, so the layout matches the
		// buttons shown. Reposition must follow these changes so the grid arranges only active
		// buttons. The background then spans 78 units per counted button plus one: all four extras
		// give 7 and a width of 624, none give 3 and a width of 312.
		NGUITools.SetActiveSelf(illustrationsBtn, FunctionPermissionConst.handBook());
		NGUITools.SetActiveSelf(intensifyBtn, FunctionPermissionConst.intensify());
		NGUITools.SetActiveSelf(petBtn, FunctionPermissionConst.pet());
		NGUITools.SetActiveSelf(guildBtn, PlayerModel.Instance.hasGuild());

		//排序
		btnGroup.Reposition();

		//背景缩放
		btnBg.transform.localScale = new Vector3(78 * (btnActive + 1), btnBg.transform.localScale.y, btnBg.transform.localScale.z);
	}
	

	void OnEnable() {
		// The grid is laid out again on re-enable only while the menu is visible.
		if (openGroup.activeSelf){
			btnGroup.Reposition();
		}
	}
	
	void Close() {
		activityGroup.SetActive(false);
		openGroup.SetActive(false);
		stateSprite.spriteName = "mainBtnOpen";
	}

	private void OnStateChange()
	{
		// The two groups flip independently, so they stay in step only because Start and Close
		// always leave them in the same state.
		openGroup.SetActive(!openGroup.activeSelf);
		activityGroup.SetActive(!activityGroup.activeSelf);
		if (openGroup.activeSelf)
		{
			stateSprite.spriteName = "mainBtnCloss";
			Open();
		}
		else
		{
			stateSprite.spriteName = "mainBtnOpen";
		}
	}

	/// <summary>
	/// Shared by OnPlayerDtoInit and OnPlayerUpgrade; the dto is ignored and the layout is
	/// recomputed from the current permissions.
	/// </summary>
	private void OnPlayerUpgrade(com.obrevel.xy.modules.player.dto.XYPlayerDto dto) {
		if (openGroup.activeSelf) {
			Open();
		}
	}


	private void OnPlotFinish(int plotId) {
		if (openGroup.activeSelf) {
			Open();
		}
	}


	private void OnOpenDongfu() {
		//副本界面
		ProxyMainModule.OpenDongfu();
	}

	//打开宠物召唤界面
	private void OnOpenPetDraw() {
		ProxyPetDrawModule.Open();
	}

	//图鉴弹出面板
	private void OnTJButtonClicked() {
		ProxyPetHandbookModule.Open();
	}

	//打开装备强化界面
	private  void OnOpenIntensifyEquip() {
		ProxyMainModule.OpenIntensifyEquip();
	}

	//打开器灵界面
	private void OnOpenPetCage(){
		ProxyMainModule.OpenPetCage();

	}

	//打开个人信息界面
	private void OnOpenPlayerInfo() {
		ProxyMainModule.OpenPlayerInfo();
	}

	//打开背包
	private void OnOpenPacket() {
		ProxyMainModule.OpenPacket();

	}

	private void OnOpenGuild() {
		ProxyMainModule.OpenGuild();
	}
}

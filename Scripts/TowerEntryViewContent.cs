/*
 * Drives the tower entry screen. SetUp takes a TowerDto, fills the remaining-count, best-floor and
 * VIP labels, builds the floor drop-down, and places the progress bar and floor markers. The easy
 * and hard buttons set challengeType to 1 or 2, reset the chosen floor to 1, and rebuild the
 * drop-down, bar and markers from historyTop[0] or historyTop[1]. TowerCountItem children call
 * SetTowerCountItem to change currentTowerId. The challenge button either asks the server to enter
 * (type, floor) or runs the purchase flow, and lockChangeBtn ignores repeated taps until a
 * callback or dialog action releases it.
 */
using cn.gecko.broadcast;
using UnityEngine;
using com.obrevel.xy.modules.tower.data;
using com.obrevel.xy.modules.tower.dto;
using com.obrevel.xy.services;

public class TowerEntryViewContent : MonoBehaviour {

	private const string EntryViewName = "Prefabs/Module/TowerPrefab/TowerEntryView";
	private const string TowerItemName = "Prefabs/Module/TowerPrefab/Toweritem";

	public UILabel remainCountLbl;//剩余挑战次数
	public UILabel historyTopLbl;  //当前最高层数
	public UILabel vipLbl; //当前购买挑战次数   vip等级  可购买次数

	public GameObject CommonBtn; // 简单开始按钮
	public GameObject HardBtn; //困难开始按钮
	public GameObject BeginChallengeBtn;

	private UISprite commonBg;      
	private UISprite hardBg;

	public GameObject JdtBarObj;
	private UIFilledSprite jdtBarSprite;
	private GameObject pointingObj;
	private Transform pointingTransform;

	public GameObject DropOutPanel;  // 下拉菜单
	private GameObject itemPrefab;
	private GameObject dropListPanel;
	private UILabel choseTowerLbl;

	public GameObject[] TowerCountObj;
	/// <summary>
	/// Holds the original label colours of the first 19 markers, captured in Awake, so
	/// UpDateTowerCountX can restore a marker's colour when it is no longer lit.
	/// </summary>
	private Color[] towerCountLblColors;

	private TowerDto towerDto;
	/// <summary>
	/// Local x offset per floor that UpdateJdtBar adds to the pointer; a best of 12 floors moves it
	/// 20 × 12 = 240 units.
	/// </summary>
	private int distanceCount = 20;
	private int challengeType; //挑战类型 1简单 2，困难
	private int currentTowerId; //当前挑战层数
	void Awake() {
		commonBg = CommonBtn.transform.FindChild("BG").GetComponent<UISprite>();
		hardBg = HardBtn.transform.FindChild("BG").GetComponent<UISprite>();

		jdtBarSprite = JdtBarObj.transform.FindChild("Jdt").GetComponent<UIFilledSprite>();
		pointingObj = JdtBarObj.transform.FindChild("pointing").gameObject;
		pointingTransform = pointingObj.transform;
		// The item template is spawned once here and cloned by InitTowerItem for every drop-down
		// entry.
		itemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab(TowerItemName) as GameObject;
		if (itemPrefab == null)
		{
			GameDebuger.Log("itemPrefab is Null");
		}
		Transform DropOutPanelTrans = DropOutPanel.transform;
		choseTowerLbl = DropOutPanelTrans.FindChild("CurrentTowerCountLbl").gameObject.GetComponent<UILabel>();
		dropListPanel = DropOutPanelTrans.FindChild("DropList").gameObject;
		// The drop-down starts closed; UpdateDropList later toggles these same children together
		// with the scroll bar.
		DropOutPanelTrans.FindChild("DropList").gameObject.SetActive(false);
		DropOutPanelTrans.FindChild("Sprite (b2)").gameObject.SetActive(false);
		towerCountLblColors = new Color[TowerCountObj.Length];
		// Only the first 19 markers are tracked, which matches the i < 19 limit in
		// UpDateTowerCountX.
		for (int i = 0; i < TowerCountObj.Length && i < 19; i++) {
			towerCountLblColors[i] = TowerCountObj[i].transform.FindChild("Label").GetComponent<UILabel>().color;
		}
	}

	void Start () {

		// Subscribed here and removed in OnDestroy; removing a new delegate built from the same
		// method and target detaches this handler.
		TowerModel.Instance.CallUpdateTowerCount += new TowerModel.UPDATA_TOWERCOUNT(UpdateTowerCount);
	}

	private void UpdateTowerCount(TowerNotify notify) {
		// Only the stored count changes here; OnClickChallengeBtn reads it to decide between
		// entering and buying.
		towerDto.remainCount = notify.remainCount;
	}

	void Update () {

	}

	private TowerCountItem _towerCountItem;
	public void SetUp(TowerDto _towerDto) {
		towerDto = _towerDto;
		remainCountLbl.text = _towerDto.remainCount.ToString();
		remainCountLbl.color = new Color ((51f/255f), (252f/255f), (51f/255f));
		// The view opens in easy mode, so the easy record historyTop[0] drives the label, bar and
		// markers.
		SetHistoryTop (_towerDto.historyTop [0]);
		historyTopLbl.color = new Color ((51f/255f), (252f/255f), (51f/255f));

		challengeType = 1;
		// A towerId of 0 means no floor is in progress, so the chosen floor defaults to 1.
		if (towerDto.towerId == 0) {
			currentTowerId = 1;
		} else {
			currentTowerId = towerDto.towerId;
		}

		if (PlayerModel.Instance.isVip()){
			vipLbl.text = AppUtils.toText(I18nMessagesManager.gettext("【{}】当前购买次数 "), new object[]{PlayerModel.Instance.GetVip().vip.name}) + towerDto.boughtChallengeTime + "/" + PlayerModel.Instance.GetVip().vip.buyTowerChallengeTime;
		} else {
			vipLbl.text = I18nMessagesManager.gettext("成为【Vip】可获得额外购买次数资格");
		}
		// InitTowerCount branches on challengeType, so it must run after challengeType is set
		// above.
		InitTowerCount();
		UpdateJdtBar(_towerDto.historyTop[0]);
		UpDateTowerCountX(_towerDto.historyTop[0]);
	}

	private void SetHistoryTop(int historyTop) {
		if (historyTop == 0) {
			historyTopLbl.text = I18nMessagesManager.gettext("没有记录");
		} else {
			historyTopLbl.text = historyTop.ToString();
		}

	}

	/// <summary>
	/// 点击简单按钮
	/// </summary>
	void OnClickEasyBtn() {
		choseTowerLbl.text = 1.ToString();
		currentTowerId = 1;
		challengeType = 1;
		commonBg.gameObject.SetActive(true);
		hardBg.gameObject.SetActive(false);

		SetHistoryTop(towerDto.historyTop[0]);

		// Old entries are destroyed before InitTowerCount adds the new set; otherwise entries from
		// the previous mode would stay in the list.
		foreach(Transform child in dropListPanel.transform) {
			GameObject.Destroy(child.gameObject);
		}
		InitTowerCount();

		// UpdateJdtBar adds its offset to the current x, so x is reset to 0 first; without this,
		// each click would push the pointer further along.
		pointingTransform.localPosition = new Vector3 (0f, pointingTransform.localPosition.y, pointingTransform.localPosition.z);
		UpdateJdtBar (towerDto.historyTop [0]);
		UpDateTowerCountX(towerDto.historyTop[0]);
	}

	/// <summary>
	/// 点击困难按钮
	/// </summary>
	void OnClickHardBtn() {
		choseTowerLbl.text = 1.ToString();
		currentTowerId = 1;
		challengeType = 2;
		hardBg.gameObject.SetActive(true);
		commonBg.gameObject.SetActive(false);

		// From here on, hard mode uses historyTop[1] for every display.
		SetHistoryTop(towerDto.historyTop[1]);
		foreach(Transform child in dropListPanel.transform) {
			GameObject.Destroy(child.gameObject);
		}
		InitTowerCount();

		pointingTransform.localPosition = new Vector3 (0f, pointingTransform.localPosition.y, pointingTransform.localPosition.z);
		UpdateJdtBar (towerDto.historyTop [1]);
		UpDateTowerCountX(towerDto.historyTop[1]);
	}

	/// <summary>
	/// 点击挑战按钮
	/// </summary>
	private bool lockChangeBtn = false;
	void OnClickChallengeBtn() {
		// The lock is released by EnterSuccess or EnterFail, by the purchase success or failure
		// callbacks, or by a dialog's cancel action; until then, taps are ignored.
		if (lockChangeBtn) {
			return;
		}
		lockChangeBtn = true;
		if (towerDto.remainCount > 0) {
			//进入挑战界面
			ServiceRequestAction.requestServer(TowerService.enter(challengeType, currentTowerId), "", EnterSuccess, EnterFail);
		} else {
			// 购买挑战次数
			if (PlayerModel.Instance.isVip()) {
				// Purchases run out once boughtChallengeTime reaches the VIP level's
				// buyTowerChallengeTime. Which message appears depends on whether that level's
				// gold value is non-zero.
				if (towerDto.boughtChallengeTime >= PlayerModel.Instance.GetVip().vip.buyTowerChallengeTime) {
					if(PlayerModel.Instance.GetVip().vip.gold != 0){
						string txt = AppUtils.toText("今日已购买延维塔次数{}次,购买次数不足,提升VIP等级可获得更多次数", new object[]{towerDto.boughtChallengeTime.ToString()});
						WindowManager.openConfirmWindowUserDefault(txt,I18nMessagesManager.gettext("查看特权"),() => ProxyVipModule.Open(-40),null,null, WindowManager.WINDOW_LEVEL.NORMAL_LEVEL, false,null);
						lockChangeBtn = false;
					}else{
						TipManager.AddRedTip(I18nMessagesManager.gettext("【Vip】用户每天只能购买 ") + PlayerModel.Instance.GetVip().vip.buyTowerChallengeTime + I18nMessagesManager.gettext(" 次"));
						lockChangeBtn = false;
					}

					return;
				}

				// The price grows linearly with the purchases already made: config 1239 plus
				// config 1240 times the next purchase number. With values 10 and 5 and two
				// purchases made, cost is 10 + 5 × 3 = 25.
				int cost =  AppUtils.GetStaticConfigValue(1239, 0) + AppUtils.GetStaticConfigValue(1240, 0) * (towerDto.boughtChallengeTime + 1);
				string text = AppUtils.toText(I18nMessagesManager.gettext("可花费{}元宝增加1次挑战机会"), new object[]{cost.ToString()});
				WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("延维塔"),text , I18nMessagesManager.gettext("增加"),() => {
					// Gold is checked when the player confirms, not when the dialog opens.
					if (PlayerModel.Instance.GetPlayer().wealth.gold < cost) {
						TipManager.AddRedTip(I18nMessagesManager.gettext("元宝不足"));
						lockChangeBtn = false;
						return;
					}
					// On success, only boughtChallengeTime is incremented locally, and
					// remainCountLbl is redrawn from towerDto.remainCount as currently stored. The
					// last callback releases the lock if the request fails.
					ServiceRequestAction.requestServer(TowerService.buyChannengeTime(), "", (e) => {
						lockChangeBtn = false;
						towerDto.boughtChallengeTime++;
						remainCountLbl.text = towerDto.remainCount.ToString();
						if (PlayerModel.Instance.isVip()){
							vipLbl.text = AppUtils.toText(I18nMessagesManager.gettext("【{}】当前购买次数 "), new object[]{PlayerModel.Instance.GetVip().vip.name}) + towerDto.boughtChallengeTime + "/" + PlayerModel.Instance.GetVip().vip.buyTowerChallengeTime;
						} else {
							vipLbl.text = I18nMessagesManager.gettext("成为【Vip】可购买更多的挑战次数");
						}
						TowerUIInfoModel.Instance.JugdeTowerCount();
					}, null, null, null, () => lockChangeBtn = false);
				}, I18nMessagesManager.gettext("取消"),() => lockChangeBtn = false , WindowManager.WINDOW_LEVEL.NORMAL_LEVEL, false,null);
			} else {
				// Non-VIP players cannot buy. Confirming opens the VIP screen and closes this view
				// without releasing the lock, while cancelling releases it.
				WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("需要成为VIP才可以继续购买，是否现在[6bff5c]购买VIP[-]"),I18nMessagesManager.gettext("确定"),() => {
					ProxyMainModule.OpenVip(); 
					CloseEntryTowerView();
				},I18nMessagesManager.gettext("取消"),() => lockChangeBtn = false, WindowManager.WINDOW_LEVEL.NORMAL_LEVEL, false,null);
			}
		}
	}

	private void EnterSuccess(GeneralResponse e) {
		lockChangeBtn = false;
		GameDebuger.Log("entrySuccess");

		// With no tower data attached, a fresh DTO for floor 1 is sent and the chosen floor is
		// passed separately. Otherwise the existing DTO is updated with the chosen difficulty and
		// floor before it is passed on.
		if (towerDto.tower == null) {
			ProxyTowerModule.OpenChallengeViewName(new TowerDto(){
				remainCount = towerDto.remainCount,
				historyTop = towerDto.historyTop,
				difficultyType = challengeType,  
				towerId = 1,
				tower = DataCache.getDtoByCls<Tower>(1)
			},currentTowerId);
		} else {
			GameDebuger.Log("towerDto.remainCount:" + towerDto.remainCount);
			towerDto.difficultyType = challengeType;
			towerDto.towerId = currentTowerId;
			ProxyTowerModule.OpenChallengeViewName(towerDto, currentTowerId);
		}
		TowerUIInfoModel.Instance.JugdeTowerCount();
		CloseEntryTowerView();
	}

	private void EnterFail(GeneralResponse e) {
		lockChangeBtn = false;
		GameDebuger.Log("EnterFail");
	}

	/// <summary>
	/// 关闭自己并且返回 洞府
	/// </summary>
	void OnClickCloseBtn() {
		CloseEntryTowerViewAndReturnDofuView();
	}

	/// <summary>
	/// 关闭自己
	/// </summary>
	private void CloseEntryTowerView() {
		ProxyTowerModule.CloseEntryView();
	}

	/// <summary>
	/// 关闭塔自己 并且打开洞府
	/// </summary>
	private void CloseEntryTowerViewAndReturnDofuView() {
		CloseEntryTowerView();
		ProxyMainModule.Open(false);
	}

	private bool DROPLIST = false;

	/// <summary>
	/// 显示层数下拉菜单
	/// </summary>
	private void ShowDropList(){
		// Toggles the drop-down; DROPLIST records whether it is currently open.
		if (!DROPLIST) {
			UpdateDropList(true);
		} else {
			UpdateDropList(false);
		}
	}

	/// <summary>
	/// 更新层数下拉菜单
	/// </summary>
	/// <param name="b">If set to <c>true</c> b.</param>
	private void UpdateDropList(bool b){
		DROPLIST = b;
		Transform DropOutPanelTrans = DropOutPanel.transform;
		DropOutPanelTrans.FindChild("DropList").gameObject.SetActive(b);
		DropOutPanelTrans.FindChild("Sprite (b2)").gameObject.SetActive(b);
		DropOutPanelTrans.FindChild("Scroll Bar").gameObject.SetActive(b);
	}

	/// <summary>
	/// 初始化层数下拉菜单
	/// </summary>
	private void InitTowerCount() {
		int tempCanChoseCount = 0;
		if (challengeType == 1) {
			// Entries are every fifth floor up to the best record. A historyTop of 12 gives (12 -
			// 1) / 5 = 2, so InitTowerItem builds floors 1, 6 and 11. With no record, (0 - 1) / 5
			// truncates to 0 and only floor 1 is offered.
			tempCanChoseCount = (towerDto.historyTop[0] - 1) / 5;
		} else if (challengeType == 2) {
			tempCanChoseCount = (towerDto.historyTop[1] - 1) / 5;
		}
		InitTowerItem(tempCanChoseCount);
	}

	/// <summary>
	/// 初始化层数按钮池
	/// </summary>
	/// <param name="canChoseCount">Can chose count.</param>
	public void InitTowerItem(int canChoseCount) {
		// The bound is inclusive, so a canChoseCount of 0 still yields one entry.
		for(int i = 0; i <= canChoseCount; i++) {
			GameObject item = NGUITools.AddChild(dropListPanel,itemPrefab);
			TowerCountItem towerCountItem = item.GetComponent<TowerCountItem>();
			towerCountItem.towerEntryViewContent = this;
			towerCountItem.currTowerCount = i * 5 + 1;
			towerCountItem.TowerLbl.text = (i * 5 + 1).ToString();
		}
		// Asks the UITable to lay out the newly added children.
		dropListPanel.GetComponent<UITable>().repositionNow = true;
	}

	/// <summary>
	/// 作用选中按钮
	/// </summary>
	/// <param name="item">Item.</param>
	public void SetTowerCountItem(TowerCountItem item) {
		// Only one entry stays selected: the previous one is deselected before the new one is
		// marked, and the drop-down then closes.
		if (_towerCountItem != null) {
			_towerCountItem.SetSelect(false);
		}
		_towerCountItem = item;
		if (_towerCountItem != null) {
			_towerCountItem.SetSelect(true);
			UpdateCurrentTowerLbl();
			currentTowerId = item.currTowerCount;
		}
	}

	/// <summary>
	/// 设置当前层数
	/// </summary>
	private void UpdateCurrentTowerLbl(){
		choseTowerLbl.text = _towerCountItem.TowerLbl.text;
		currentTowerId = _towerCountItem.currTowerCount;
		UpdateDropList(false);
	}

	/// <summary>
	/// 塔的三个X图片变色变图
	/// </summary>
	/// <param name="_historyCount">History count.</param>
	public void UpDateTowerCountX(int _historyCount){
		// Each marker stands for five floors. A best of 12 gives 12 / 5 = 2, which lights markers
		// 0 and 1 and restores the rest to their cached colours.
		int tempInt = _historyCount / 5;
		for (int i = 0; i < TowerCountObj.Length; i++) {
			if(i < 19) { //如果i小于19  第20个通关打开开始按钮
				bool lit = i < tempInt;
				Transform TowerCountTrans = TowerCountObj[i].transform;
				TowerCountTrans.FindChild("Sprite (dd)").gameObject.SetActive(lit);
				TowerCountTrans.FindChild("Sprite (dd1)").gameObject.SetActive(!lit);
				TowerCountTrans.FindChild("Label").GetComponent<UILabel>().color = lit ? new Color(1f,(255f/255f),(131f/255f)) : towerCountLblColors[i];
			}

		}
	}

	/// <summary>
	/// 更新最好成绩Jdt bar
	/// </summary>
	/// <param name="_remainCount">Remain count.</param>
	public void UpdateJdtBar(int _remainCount){
		// fillAmount reaches 1 at floor 100; a value of 12 gives 0.12.
		jdtBarSprite.fillAmount = 0.01f * _remainCount;
		// The offset is added to the current x, so callers that redraw the bar reset x beforehand.
		pointingTransform.localPosition = new Vector3(pointingTransform.localPosition.x + distanceCount * _remainCount, pointingTransform.localPosition.y, pointingTransform.position.z);
		GameDebuger.Log(0.099999994f);
	}

	void OnDestroy() {
		TowerModel.Instance.CallUpdateTowerCount -= new TowerModel.UPDATA_TOWERCOUNT(UpdateTowerCount);
	}

	void OnShowHelp() {
		AppUtils.ShowHelpWindow(3, 0);
	}

}

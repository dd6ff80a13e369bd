/*
 * Previews growing one pet in a growth hole with one of five tools, and reports the choice to a
 * callback. Awake builds the pet header and five radio-style tool checkboxes. It keeps them and
 * the component disabled until the selection effect loads, so Start fills the header only after
 * the opener has set petDto and HoleId. Choosing a tool or another pet re-runs
 * RefreshStatusAfterUse, which stores the expected experience and intimacy and updates the labels,
 * slider and confirm button. Confirm checks gold, silver and VIP first. Both confirm and close
 * invoke the callback, despawn the effect and close the module.
 */
#region 模块:LingxiBeidouPetController
using System;
using UnityEngine;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.pet.data;
using System.Collections.Generic;
using System.Text;
using com.obrevel.xy.modules.player.dto;

public class LingxiBeidouPetController : MonoBehaviour {

	public GameObject petHeaderParent;
	
	public UILabel petExpUpLabel;
	public UILabel fromLevelLabel;
	public UILabel toLevelLabel;
	public UISlider petLevelSlider;
	public UILabel petLevelPercentLabel;
	public UILabel petResultLabel;
	public Transform petToolCheckGroupTrans;
	public UIGrid petToolGrid;
	public UILabel petBeyondPlayerTipLabel;

	public GameObject confirmButtonObject;
	
	private PetTextureCell mPetTextureCell;
	private PetDto mPetDto;
	public PetDto petDto
	{
		get
		{
			return this.mPetDto;
		}
		set
		{
			mPetDto = value;
		}
	}
	/// <summary>
	/// Tool id of the checked checkbox, from 1 to 5, set by OnPetToolChanged; it is reused when a
	/// different pet is chosen and on confirm.
	/// </summary>
	private int mCurrentPetToolId;
	/// <summary>
	/// Filled by the last RefreshStatusAfterUse; confirm passes mNewExp and mIntimate to the
	/// callback.
	/// </summary>
	private int mNewGrade;
	private long mNewExp;
	private int mIntimate;

	public delegate void OnLingxiBeidouPetUsed(PetDto petDto_, int holeId_, int toolId_,
	                                           long exp_, int intimacy_);
	
	/// <summary>
	/// Invoked by confirm with the pet, hole, tool id, previewed experience and intimacy, and by
	/// close with null and zeros.
	/// </summary>
	public OnLingxiBeidouPetUsed onLingxiBeidouPetToolUsed;
	
	public int HoleId
	{
		get;
		set;
	}
	
	#region 生命周期
	void Awake()
	{
		CreatePetHeader();
		
		CreatePetToolGrid();
		
		SetCheckboxEnable(false);
		
		//这个设置非常重要
		this.enabled = false;
		
		// The effect's load callback turns the checkboxes and this component back on. Until then
		// Start, and with it InitPetHeader, does not run, and the tools cannot be toggled.
		CreateSelectEffect();
	}
	
	void Start () {
		InitPetHeader();
	}
	
	private void SetCheckboxEnable(bool state)
	{
		//开启或者关闭 Checkbox
		UICheckbox[] uiBoxes = petToolGrid.gameObject.GetComponentsInChildren<UICheckbox>(true);
		foreach(UICheckbox obj_ in uiBoxes)
		{
			obj_.enabled = state;
		}
	}
	#endregion
	
	#region 初始化
	
	private GameObject mPetface1SelectEffect;
	
	private void CreateSelectEffect()
	{
		ResourcePoolManager.Instance.Spawn("ArtResources/Prefabs/Effect/Common/Eff_game/eff_UI_IconEffects_004",
		                                   OnPetface1EffectLoadFinished, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
	}
	
	private void OnPetface1EffectLoadFinished(UnityEngine.Object inst)
	{
		GameObject obj = inst as GameObject;
		if(obj != null)
		{
			// The effect is parented under this object, scaled to 0.6 in x and y, and starts
			// hidden until ChangeEffectPosition or OnPetSelectDelegate shows it.
			mPetface1SelectEffect = Utility.ResetObjectAsChild(this.gameObject, obj, 0, 0, -5);
			Vector3 temp = mPetface1SelectEffect.transform.localScale;
			temp.x = 0.6f;
			temp.y = 0.6f;
			mPetface1SelectEffect.transform.localScale = temp;
			if(mPetface1SelectEffect != null)
			{
				NGUITools.SetActive(mPetface1SelectEffect, false);
			}
		}
		
		// This runs even when the effect failed to load, so the panel still becomes usable without
		// it.
		SetCheckboxEnable(true);
		
		this.enabled = true;
	}
	
	private void CreatePetHeader()
	{
		GameObject prefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPetContent/PetCage/PetTextureCellPrefab") as GameObject;
		
		if(prefab == null)
		{
			Debug.LogError("prefab == null");
			return;
		}
		
		var headObj = Utility.AddChild(petHeaderParent, prefab);
		
		this.mPetTextureCell = headObj.GetComponent<PetTextureCell>();
	}
	
	private void CreatePetToolGrid()
	{
		GameObject prefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/LingxiBeidouPrefab/PetGrowthToolItem") as GameObject;
		if(prefab == null)
		{
			Debug.LogError("prefab == null");
			return;
		}
		
		GameObject gridObj = petToolGrid.gameObject;
		
		// Checkbox index i shows tool id i + 1, and its handler reports that same id, so the five
		// handlers map to tools 1 to 5.
		InitPetToolItem(0, gridObj, prefab, new UICheckbox.OnStateChange(OnStateChange1));
		InitPetToolItem(1, gridObj, prefab, new UICheckbox.OnStateChange(OnStateChange2));
		InitPetToolItem(2, gridObj, prefab, new UICheckbox.OnStateChange(OnStateChange3));
		InitPetToolItem(3, gridObj, prefab, new UICheckbox.OnStateChange(OnStateChange4));
		InitPetToolItem(4, gridObj, prefab, new UICheckbox.OnStateChange(OnStateChange5));
		
		petToolGrid.repositionNow = true;
	}
	#endregion
	
	private void InitPetToolItem(int index_, GameObject parent, GameObject prefab, 
	                             UICheckbox.OnStateChange stateChange_)
	{
		var itemObj = Utility.AddChild(parent, prefab);
		//初始化 checkbox
		UICheckbox checkBox = itemObj.GetComponent<UICheckbox>();
		// A shared radio root with optionCanBeNone false keeps one tool checked at a time; the
		// first item starts checked.
		checkBox.radioButtonRoot = petToolCheckGroupTrans;
		checkBox.isChecked = index_ == 0;
		checkBox.optionCanBeNone = false;
		checkBox.instantTween = true;
		
		checkBox.onStateChange = stateChange_;
		//初始化 数据
		PetGrowthToolItem item = itemObj.GetComponent<PetGrowthToolItem>();
		var tool = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.PetGrowthTool>(index_ + 1);
		item.SetData(tool);
		
		// Adds a collider sized to the item's widgets so the item can receive clicks.
		NGUITools.AddWidgetCollider(itemObj);
	}
	
	private void InitPetHeader()
	{
		if(mPetTextureCell == null)
		{
			Debug.LogError("mPetTextureCell == null");
			return;
		}
		// OnPetClick is the click handler, so tapping the header opens the pet chooser.
		mPetTextureCell.setDataIgnoreIntimate(mPetDto, OnPetClick, mPetDto.name);
		mPetTextureCell.SetSelect(false);
	}
	private void OnPetClick(PetDto dto_)
	{
		List<PetDto> petlist = PetCageModel.Instance.getPets();
		AppUtils.BreakThePetsWhichMaxLevel(petlist);// 剔除满级的宠物
		ProxyChosePet.Open(petlist, OnPetSelectDelegate, true, string.Empty);
		
		// The effect is hidden while the chooser is open and is shown again in
		// OnPetSelectDelegate.
		mPetface1SelectEffect.SetActive(false);
	}
	
	private void OnPetSelectDelegate(PetDto dto_, int page_)
	{
		// The effect is shown again even when the chooser returns no pet or the same pet.
		mPetface1SelectEffect.SetActive(true);
		
		if(dto_ == null)
		{
			return;
		}
		else if(petDto.id == dto_.id)
		{
			return;
		}
		
		// A different pet replaces petDto, and the preview is recomputed with the tool that is
		// already checked.
		petDto = dto_;
		InitPetHeader();
		
		RefreshStatusAfterUse(mCurrentPetToolId);
	}
	
	private void OnPetToolChanged(int id_)
	{
		mCurrentPetToolId = id_;
		
		RefreshStatusAfterUse(id_);
	}

	/// <summary>
	/// Rebuilds the whole preview for tool id_, the hole HoleId and petDto. If the tool, the hole
	/// or a grade is missing from DataCache, it logs and returns early, leaving the labels
	/// unchanged.
	/// </summary>
	private void RefreshStatusAfterUse(int id_)
	{
		var tool = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.PetGrowthTool>(id_);
		if(tool == null)
		{
			Debug.LogError("tool is null , id is " + id_);
			return;
		}
		var hole = DataCache.getDtoByCls<PetGrowthHole>(HoleId);
		if(hole == null)
		{
			Debug.LogError("hole is null , id is " + HoleId);
			return;
		}
		// Rates are stored in ten-thousandths: an addRateMulit of 15000 gives 1.5 and a rateMulit
		// of 20000 gives 2.0.
		double freeMul = hole.addRateMulit / 10000.0; 
		double curMul = tool.rateMulit / 10000.0;
		long bagExp = 0;
		int allMirrorDirk = AppUtils.GetStaticConfigValue(1275, 300); 
		// tims is cdTime divided by the config value, rounded up: cdTime 700 with a value of 300
		// gives 2 remainder 100, so 3 ticks.
		int tims = hole.cdTime / allMirrorDirk;
		if(hole.cdTime % allMirrorDirk > 0) tims++;

		long new_exp = petDto.exp;
		int new_grade = petDto.grade;
		// needExp rows are indexed by population minus one, so population 1 reads element 0.
		int nIndex = petDto.pet.population - 1;
		for (int i = 0; i < tims; i++) {
			var petGrade = DataCache.getDtoByCls<PetGrade>(new_grade);
			if (petGrade == null) 
			{
				Debug.LogError("Grade " + new_grade + " is not exist in the PetGrade table");
				return;
			}
			long needExp = petGrade.needExp[nIndex];
			// Each tick adds the grade's base experience times both rates, rounded up: base 100
			// with rates 1.5 and 2.0 adds 300, so three ticks make bagExp 900.
			long addExp = (long)Math.Ceiling(petGrade.petGrowBaseExp * freeMul * curMul);
			new_exp += addExp;
			bagExp += addExp;
			// Overflow carries across levels while a next grade exists, so later ticks use the new
			// grade's base experience; at the last grade the experience just accumulates.
			while (new_exp >= needExp) {
				var nextGrade = DataCache.getDtoByCls<PetGrade>(new_grade + 1);
				if (nextGrade == null) 
				{
					break;
				}
				new_exp -= needExp;
				new_grade += 1;
				needExp = nextGrade.needExp[nIndex];
			}
		}

		float intimateMulit = tool.intimateMulit / 10000.0f;
		// Adding 0.5 before truncation rounds half up: hole intimacy 25 at a multiplier of 5000
		// gives 12.5 + 0.5, so 13.
		int intimate = (int)(hole.intimate * intimateMulit + 0.5f);

		long giveExp = 0;
		int newGrade = 0;
		long newGradeExp = 0;
		long gradeNeedExp = 0;
		long gradeExp = 0;
		// Only bagExp goes on from the loop; the helper turns it into the new grade, the
		// experience actually given and the progress within that grade.
		int ret = AppUtils.GetPetToLevelByExpPoint(petDto, bagExp, ref newGrade, ref newGradeExp, ref giveExp, ref gradeExp, ref gradeNeedExp);
		mNewGrade = newGrade;
		// The callback later receives bagExp, the full simulated total, while the label below
		// shows giveExp from the helper.
		mNewExp = bagExp;
		mIntimate = intimate;
		// Results 0 and -2 show progress within the grade, and -2 also shows
		// petBeyondPlayerTipLabel. Any other result shows the full-level text with a full slider.
		if(ret == 0 || ret == -2)
		{
			float progress = (float)((double)gradeExp / (double)gradeNeedExp);
			progress = Mathf.Clamp01(progress);
			petLevelSlider.sliderValue = progress;
			petLevelPercentLabel.text = string.Format("{0}/{1}",gradeExp,gradeNeedExp);
			petBeyondPlayerTipLabel.alpha = (ret == -2) ? 1f : 0f;
		}
		else
		{
			petLevelPercentLabel.text = I18nMessagesManager.gettext("满级");
			petLevelSlider.sliderValue = 1f;
		}

		fromLevelLabel.text = "Lv " + mPetDto.grade;
		toLevelLabel.text = "Lv " + newGrade;
		petExpUpLabel.text = I18nMessagesManager.gettext("妖灵经验增加 ") + giveExp;

		// With nothing to give, the collider is turned off so confirm cannot be pressed, and the
		// button is greyed.
		if(giveExp == 0)
		{
			confirmButtonObject.GetComponent<BoxCollider>().enabled = false;
			confirmButtonObject.GetComponentInChildren<UISprite>().color = Color.gray;
		}
		else
		{
			confirmButtonObject.GetComponent<BoxCollider>().enabled = true;
			confirmButtonObject.GetComponentInChildren<UISprite>().color = Color.white;
		}
		
		StringBuilder sb = new StringBuilder();
		Color c = AppUtils.GetPetGrowItemColorByIndex(id_ - 1);
		// NGUI colour tags: the description gets the same colour as its tool item, closed by [-].
		sb.AppendFormat("[{0}]{1}[-]", NGUITools.EncodeColor(c), tool.desc);
		if(intimate > 0)
		{
			sb.Append(I18nMessagesManager.gettext("\n获得亲密度 ")+ intimate);
		}
		if(bagExp > 0)
		{
			sb.Append(I18nMessagesManager.gettext("\n获得经验值 ") + bagExp);
		}
		if(tool.consumeGold > 0)
		{
			sb.Append(I18nMessagesManager.gettext("\n需要元宝 "));
			// Costs the player cannot cover are written in red, others in white; silver follows
			// the same rule below.
			if (PlayerModel.Instance.GetWealth().gold < tool.consumeGold) 
			{
				sb.Append("[FF0000]");
			}
			else 
			{
				sb.Append("[FFFFFF]"); 
			}
			sb.Append(tool.consumeGold); 
			sb.Append("[-]");
		}
		if(tool.consumeSilver > 0)
		{
			sb.Append(I18nMessagesManager.gettext("\n需要铜贝 "));
			if (PlayerModel.Instance.GetWealth().silver < tool.consumeSilver)
			{
				sb.Append("[FF0000]");
			}
			else 
			{
				sb.Append("[FFFFFF]"); 
			}
			sb.Append(tool.consumeSilver); 
			sb.Append("[-]");
		}
		petResultLabel.text = sb.ToString();
	}
	
	/// <summary>
	/// Handlers fire on both checking and unchecking; only the newly checked one moves the effect
	/// and reports its tool id.
	/// </summary>
	private void OnStateChange1(bool state)
	{
		if(state)
		{
			ChangeEffectPosition(UICheckbox.current.transform);
			OnPetToolChanged(1);
		}
	}
	private void OnStateChange2(bool state)
	{
		if(state)
		{
			ChangeEffectPosition(UICheckbox.current.transform);
			OnPetToolChanged(2);
		}
	}
	private void OnStateChange3(bool state)
	{
		if(state)
		{
			ChangeEffectPosition(UICheckbox.current.transform);
			OnPetToolChanged(3);
		}
	}
	private void OnStateChange4(bool state)
	{
		if(state)
		{
			ChangeEffectPosition(UICheckbox.current.transform);
			OnPetToolChanged(4);
		}
	}
	private void OnStateChange5(bool state)
	{
		if(state)
		{
			ChangeEffectPosition(UICheckbox.current.transform);
			OnPetToolChanged(5);
		}
	}
	
	private void ChangeEffectPosition(Transform trans)
	{
		if(mPetface1SelectEffect != null)
		{
			// Only x and y follow the checkbox, keeping the effect's own z offset.
			var vec = trans.TransformPoint(Vector3.zero);
			Vector3 effectPos = mPetface1SelectEffect.transform.position;
			effectPos.x = vec.x;
			effectPos.y = vec.y;
			mPetface1SelectEffect.transform.position = effectPos;
			
			if(!mPetface1SelectEffect.activeSelf)
			{
				mPetface1SelectEffect.SetActive(true);
			}
		}
	}
	
	#region 事件
	
	private void OnCloseButtonClicked()
	{
		// Closing without confirming reports a null pet and zeros.
		if(onLingxiBeidouPetToolUsed != null)
		{
			onLingxiBeidouPetToolUsed(null, 0, 0, 0, 0);
		}
		OnResourceDestory();
		ProxyLingxiBeidouPetModule.Close();
	}
	
	private void OnConfirmButtonClicked()
	{
		// Uses the tool checked now, with the mNewExp and mIntimate last previewed for it.
		var tool = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.PetGrowthTool>(mCurrentPetToolId);

		if(!AppUtils.CheckGoldPass(tool.consumeGold)) 
		{
			// Without enough gold the recharge prompt appears only when Version.IsInAppPurchase is
			// set; either way confirm stops here.
			if (Version.IsInAppPurchase) {
				WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("您的元宝不足，是否充值"), I18nMessagesManager.gettext("充值"),
				                                           delegate {
					ProxyPayModule.Open (-23);
				}, I18nMessagesManager.gettext("取消"));
			}
			return;
		}
		if(!AppUtils.CheckSilverPass(tool.consumeSilver, ResetSliverLblColor)){
			return;
		}
		if(tool.vip && !PlayerModel.Instance.isVip()) {
			TipManager.AddRedTip(I18nMessagesManager.gettext("您不是VIP"));
			return;
		}

		// The callback gets the pet, hole, tool and previewed values only after every check has
		// passed; then the effect is despawned and the module closed.
		if(onLingxiBeidouPetToolUsed != null)
		{
			onLingxiBeidouPetToolUsed(petDto, HoleId, mCurrentPetToolId,
			                          mNewExp, mIntimate);
		}
		OnResourceDestory();
		ProxyLingxiBeidouPetModule.Close();
	}
	
	/// <summary>
	/// Re-runs the preview so the cost colours match the new wealth, then removes itself from
	/// OnWealthChanged so it runs once per subscription.
	/// </summary>
	private void ResetSliverLblColor(WealthNotify _wealthNotify)
	{
		RefreshStatusAfterUse(mCurrentPetToolId);
		PlayerModel.Instance.OnWealthChanged -= ResetSliverLblColor;
	}
	private void OnShowHelp()
	{
		AppUtils.ShowHelpWindow((int)com.obrevel.xy.modules.help.dto.HelpPanelId.LINGXI_BEIDOU_PET);
	}
	
	private void OnResourceDestory()
	{
		Debug.Log("OnResourceDestroy");

		// Nulling the field makes ChangeEffectPosition skip the effect afterwards.
		if(mPetface1SelectEffect != null)
		{
			ResourcePoolManager.Instance.Despawn(mPetface1SelectEffect, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
			mPetface1SelectEffect = null;
		}
	}
	#endregion
}
#endregion

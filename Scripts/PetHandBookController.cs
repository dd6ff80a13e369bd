/*
 * Drives the pet handbook panel: nine race checkboxes pick a race, a page controller reports which
 * pet item was chosen, and that pet's cached data fills the name, detail text, portrait, quality
 * frame, level or cultivation stars, type icon and a five-stat polygon. Awake wires the checkbox
 * and page-controller callbacks, shows the received count and spawns the polygon control.
 * Activating a race clears the details and passes the race id to the static onRaceChanged
 * delegate. Selecting a pet stores it in mCurrentPet, which the summon, pedigree and path-finding
 * handlers then read. The summon flow checks cage space, item stock and gold, and its confirm
 * window's checkbox sets a static flag shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class PetHandBookController : MonoBehaviour
{
    #region Inspector esettings
    /// <summary>
    /// Set once in Awake to the received count over the total, for example "12 / 80".
    /// </summary>
    public UILabel _hasReceivedLabel;
	public PetPageController _pageController;
	public UIScrollBar _detailScrollBar;
    public GameObject _polygonStatusParent;
	public UICheckbox _raceCheckbox1;
	public UICheckbox _raceCheckbox2;
	public UICheckbox _raceCheckbox3;
	public UICheckbox _raceCheckbox4;
	public UICheckbox _raceCheckbox5;
	public UICheckbox _raceCheckbox6;
	public UICheckbox _raceCheckbox7;
	public UICheckbox _raceCheckbox8;
	public UICheckbox _raceCheckbox9;
    public UISprite _RaceNewIcon1;
    public UISprite _RaceNewIcon2;
    public UISprite _RaceNewIcon3;
    public UISprite _RaceNewIcon4;
    public UISprite _RaceNewIcon5;
    public UISprite _RaceNewIcon6;
    public UISprite _RaceNewIcon7;
    public UISprite _RaceNewIcon8;
    public UISprite _RaceNewIcon9;
    public UILabel _petNameLabel;
	public UILabel _petDetailLabel;

	public UITexture _petBigFaceSprite;
	public UISprite _petQualitySprite;
	public UISprite _levelSprte;

	public GameObject godGroup; //X仙/神的那一组
	/// <summary>
	/// handleLevelOrCultivation reads indexes 0 to 2 of this list, so it must hold at least three
	/// sprites.
	/// </summary>
	public List<UISprite> godStarList; //雷火水风星星的List

	public UISprite _typeSprite;
	public UIButton getPetBtn;
	public GameObject getPetBteEffect;
	public UnityEngine.GameObject petPathFindBtn; 

    #endregion

    #region Datas

    public delegate void OnRaceChanged(int raceId_);

    /// <summary>
    /// Static, so every handbook instance raises the same subscriber list; OnRaceActivated raises
    /// it with the race id 1–9 of the checkbox that became checked.
    /// </summary>
    public static OnRaceChanged onRaceChanged = null;

    private PolygonStateController mPolygonStateController = null;

	/// <summary>
	/// Set on each pet selection, including to null when the id is missing from the data cache, and
	/// set to null by ResetAllStatus; the summon, pedigree and path-finding handlers read it.
	/// </summary>
	private com.obrevel.xy.modules.pet.data.Pet mCurrentPet = null;

	private static WindowManager.CallBackOkHandler op = null;

	/// <summary>
	/// When false, OnGetPetBtn opens no confirm window and goes straight to the cage, gold and
	/// summon steps; being static, the choice carries over to later instances of this panel.
	/// </summary>
	private static bool isShowTip = true; 

    #endregion

	#region Unity lifecycle

	/// <summary>
	/// CreatePolygonStatusControl must have run before ResetAllStatus or OnPetItemSelected, because
	/// both write to mPolygonStateController without a null check.
	/// </summary>
	void Awake()
	{
		InitRaceCheckboxes();
        InitRaceNewStatus();
		InitPageController();
		InitReceivedPetsInfo();
        CreatePolygonStatusControl();
	}

    /// <summary>
    /// Clears both delegates set in InitPageController, so the page controller keeps no callbacks
    /// into this destroyed component.
    /// </summary>
    void OnDestroy()
    {
        this._pageController.onPetItemSelected = null;
        this._pageController.onPetReset = null;
    }

	#endregion

    #region Init methods

    void InitRaceCheckboxes()
    {
        InitOneRaceCheckbox(this._raceCheckbox1, this.OnRaceCheckbox1Activate);
        InitOneRaceCheckbox(this._raceCheckbox2, this.OnRaceCheckbox2Activate);
        InitOneRaceCheckbox(this._raceCheckbox3, this.OnRaceCheckbox3Activate);
        InitOneRaceCheckbox(this._raceCheckbox4, this.OnRaceCheckbox4Activate);
        InitOneRaceCheckbox(this._raceCheckbox5, this.OnRaceCheckbox5Activate);
        InitOneRaceCheckbox(this._raceCheckbox6, this.OnRaceCheckbox6Activate);
        InitOneRaceCheckbox(this._raceCheckbox7, this.OnRaceCheckbox7Activate);
        InitOneRaceCheckbox(this._raceCheckbox8, this.OnRaceCheckbox8Activate);
        InitOneRaceCheckbox(this._raceCheckbox9, this.OnRaceCheckbox9Activate);
        // InitOneRaceCheckbox sets startsChecked to false on all nine boxes, so this line has to
        // come after those calls for race 1 to be the default.
        this._raceCheckbox1.startsChecked = true;
    }

    void InitRaceNewStatus()
    {
        this.RefreshRaceNewStatus();
    }

    void InitPageController()
    {
        if (this._pageController == null)
        {
            Debug.LogError("page controller == null");
            return;
        }
        
        this._pageController.onPetItemSelected = OnPetItemSelected;
        this._pageController.onPetReset = OnPetReset;
    }

    void InitReceivedPetsInfo()
    {
        int allPetCount = IllustrationManager.Instance.PetTotalCount();
        int receivedPetCount = this.GetReceivedPetCount();
        this._hasReceivedLabel.text = string.Format("{0} / {1}", receivedPetCount, allPetCount);
    }

    void CreatePolygonStatusControl()
    { 
        string path = "Prefabs/Module/MainView/TabView/TabPetHandBookContent/PetHandBookInfoContent/PolygonStateControl";
        
        GameObject prefab = ResourcePoolManager.Instance.SpawnUIPrefab(path) as GameObject;
        GameObject obj = Utility.AddChild(this._polygonStatusParent , prefab ,0,0,-1);
        this.mPolygonStateController = obj.GetComponent<PolygonStateController>();
    }

    #endregion

    #region Private methods

    int GetReceivedPetCount()
    {
        return IllustrationManager.Instance.GetIllustrationModel().ReceivedPetCount;
    }

    /// <summary>
    /// Clears functionName so the box reports only through the onStateChange delegate, and sets
    /// optionCanBeNone to false so a checked box cannot be unchecked to leave no option.
    /// </summary>
    void InitOneRaceCheckbox(UICheckbox checkbox_, UICheckbox.OnStateChange onStateChange_)
    {
        if (checkbox_ == null)
        {
            Debug.LogError("checkbox_ == null");
            return;
        }
        
        checkbox_.functionName = string.Empty;
        // += adds to any handlers already there, so running this twice on one checkbox would run
        // its race handler twice per change.
        checkbox_.onStateChange += onStateChange_;
        checkbox_.startsChecked = false;
        checkbox_.optionCanBeNone = false;
    }

	void OnPetReset()
	{
        this.ResetAllStatus();
	}

    /// <summary>
    /// Removes the pet from the model's new list for its race, then redraws all nine badges, so a
    /// race badge disappears once its last new pet has been viewed.
    /// </summary>
    void CheckAndCancelNew(int raceId_,int petId_)
    {
        IllustrationManager.Instance.GetIllustrationModel().RemovePetInRace(raceId_, petId_);
        this.RefreshRaceNewStatus();
    }

    /// <summary>
    /// Race ids 1 to 9 map to icons 1 to 9; an icon is shown with alpha 1 when its race has at
    /// least one new pet, and hidden with alpha 0 otherwise.
    /// </summary>
    void RefreshRaceNewStatus()
    {
        IllustrationModel model = IllustrationManager.Instance.GetIllustrationModel();

        this._RaceNewIcon1.alpha = model.NewPetCountInRace(1) > 0 ? 1.0f : 0f;
        this._RaceNewIcon2.alpha = model.NewPetCountInRace(2) > 0 ? 1.0f : 0f;
        this._RaceNewIcon3.alpha = model.NewPetCountInRace(3) > 0 ? 1.0f : 0f;
        this._RaceNewIcon4.alpha = model.NewPetCountInRace(4) > 0 ? 1.0f : 0f;
        this._RaceNewIcon5.alpha = model.NewPetCountInRace(5) > 0 ? 1.0f : 0f;
        this._RaceNewIcon6.alpha = model.NewPetCountInRace(6) > 0 ? 1.0f : 0f;
        this._RaceNewIcon7.alpha = model.NewPetCountInRace(7) > 0 ? 1.0f : 0f;
        this._RaceNewIcon8.alpha = model.NewPetCountInRace(8) > 0 ? 1.0f : 0f;
        this._RaceNewIcon9.alpha = model.NewPetCountInRace(9) > 0 ? 1.0f : 0f;
    }


	/// <summary>
	/// Builds the whole detail view for petId_; a pet missing from the data cache hides the three
	/// action buttons and returns before anything else is drawn.
	/// </summary>
	void OnPetItemSelected(int petId_)
	{
		com.obrevel.xy.modules.pet.data.Pet pet = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.Pet>(petId_);
		this.mCurrentPet = pet;

		//表里没数据的情况就把两个按钮藏起来
		if(pet == null)
        {
			NGUITools.SetActiveSelf(this.getPetBteEffect, false);
			NGUITools.SetActiveSelf(this.getPetBtn.gameObject, false);
			NGUITools.SetActiveSelf(this.petPathFindBtn , false);
			Debug.LogError("pet == null , id = " + petId_);

			return ;
        }

        // The new mark is cleared as soon as the pet is viewed, before any detail is drawn.
        this.CheckAndCancelNew(pet.raceId, petId_);

        this._petNameLabel.text = pet.name;

        StringBuilder sb = new StringBuilder();
        com.obrevel.xy.modules.player.data.Race race = pet.race;
        // Each row pads its translated label to 10 characters with {0,-10} and wraps label and
        // value in NGUI colour tags, each closed by [-].
        sb.AppendFormat("[549686]{0,-10}[-][FFFFFF]{1}[-]\n", I18nMessagesManager.gettext("种族:"), race.name);

		// Variety 0 shows one grade row from level; any other variety shows the current and
		// maximum cultivation names instead, each coloured by its cultivation id.
		if(pet.variety == 0)
			sb.AppendFormat("[549686]{0,-10}[-][FFFFFF]{1}[-]\n", I18nMessagesManager.gettext("品阶:"), pet.level);
		else
		{
			sb.AppendFormat("[549686]{0,-10}[-]{1}\n", I18nMessagesManager.gettext("当前境界:"),AppUtils.createColorText(pet.initCultivation.name , AppUtils.GetColorByCultivation(pet.initCultivationId)) );
			sb.AppendFormat("[549686]{0,-10}[-]{1}\n", I18nMessagesManager.gettext("境界上线:") ,AppUtils.createColorText(pet.maxCultivation.name ,AppUtils.GetColorByCultivation(pet.maxCultivationId)));
		}

        sb.AppendFormat("[549686]{0,-10}[-][FFFFFF]{1}[-]\n", I18nMessagesManager.gettext("体型:"), AppUtils.getPopulation(pet.population));

        // The first trick shares the label's line and each trick ends with a newline, so later
        // tricks start on their own lines; with no tricks, a single newline closes the label line.
        sb.AppendFormat("[549686]{0,-10}[-]", I18nMessagesManager.gettext("特技:"));
        List<int> trickList = pet.trickId;
        for (int i = 0, length = trickList.Count; i < length; i++)
        {
            int trickId = trickList[i];
            com.obrevel.xy.modules.player.data.Trick trick = DataCache.getDtoByCls<com.obrevel.xy.modules.player.data.Trick>(trickId);
            sb.AppendFormat("[FFFFFF]{0}[-]\n", trick.name);
        }
        if (trickList.Count == 0) sb.Append("\n");

        // Uses the same layout as the trick rows: names on separate lines, or a lone newline when
        // the list is empty.
        sb.AppendFormat("[549686]{0,-10}[-]", I18nMessagesManager.gettext("天生技能:"));
        List<int> skillList = pet.skillSeriesId;
        for (int i = 0, length = skillList.Count; i < length; i++)
        {
            int skillId = skillList[i];
            com.obrevel.xy.modules.player.data.SkillSeries skill = DataCache.getDtoByCls<com.obrevel.xy.modules.player.data.SkillSeries>(skillId);
            sb.AppendFormat("[FFFFFF]{0}[-]\n", skill.name);
        }
        if (skillList.Count == 0)
        {
            sb.Append("\n");
        }

        sb.AppendFormat("[549686]{0,-10}[-]", I18nMessagesManager.gettext("获取途径:"));
        sb.AppendFormat("[FFFFFF]{0}[-]\n", pet.howToGet);

        sb.AppendFormat("[549686]{0,-10}[-]", I18nMessagesManager.gettext("妖灵简介:"));
        sb.AppendFormat("[FFFFFF]{0}[-]\n", pet.description);
        this._petDetailLabel.text = sb.ToString();

        // Loads the portrait for this id; ResetAllStatus passes 0 instead.
        PetFaceIcon1Loader.Instance.LoadToUITexture(this._petBigFaceSprite, petId_);

		this._petQualitySprite.gameObject.SetActive(true);
		this._petQualitySprite.spriteName = AppUtils.GetPetQualityUIAtlasName(pet);

		this.handleLevelOrCultivation(pet);


		// Only type 0 and type 1 set the icon; any other type leaves the sprite and its visibility
		// as the previous pet left them, since ResetAllStatus never touches _typeSprite.
		if(pet.type == 0 ) // 物攻型
		{
			this._typeSprite.gameObject.SetActive(true);
			this._typeSprite.spriteName = "PetPhy";
		}
		else if(pet.type == 1)
		{
			this._typeSprite.gameObject.SetActive(true);
			this._typeSprite.spriteName = "PetMagic";
		}

        // The polygon is drawn from each stat's maximum value, and UpdateView runs only after all
        // five are set.
        this.mPolygonStateController.Intelligence = pet.maxIntelligence;
        this.mPolygonStateController.Agility = pet.maxAgility;
        this.mPolygonStateController.Power = pet.maxPower;
        this.mPolygonStateController.Endurance = pet.maxEndurance;
        this.mPolygonStateController.Spirit = pet.maxSpirit;
        this.mPolygonStateController.UpdateView();
        // Resets the scroll bar position to 0, so each pet's details open at the same place.
        this._detailScrollBar.scrollValue = 0f;

		bool hasPet = IllustrationManager.Instance.GetIllustrationModel().hasPet(petId_);

		// The summon button and its effect appear only when the model reports hasPet for this id
		// and the pet has a call prop id above 0.
		bool isShowThings = hasPet && pet.callOfPropId > 0;   
		NGUITools.SetActiveSelf(this.getPetBteEffect , isShowThings);
		NGUITools.SetActiveSelf(this.getPetBtn.gameObject, isShowThings);


		//处理妖灵出没地点的按钮
		if(pet.sceneId == 0)   //没有对应地图 不显示按钮
		{
			NGUITools.SetActiveSelf(this.petPathFindBtn , false);
		}
		else  //有对应地图则显示按钮
		{
			NGUITools.SetActiveSelf(this.petPathFindBtn , true);
		}

	}

	/// <summary>
	/// Variety 0 shows the level sprite named by the level number (level 3 gives "3") and hides
	/// godGroup. Other varieties hide the level sprite, show godGroup, fill the first
	/// initCultivation.level stars with the cultivation icon and hide the rest. For example, level
	/// 2 lights stars 0 and 1 and hides star 2.
	/// </summary>
	private void handleLevelOrCultivation(com.obrevel.xy.modules.pet.data.Pet pet)
	{
		if(pet.variety == 0)  //妖灵
		{
			NGUITools.SetActiveSelf(this._levelSprte.gameObject, true);
			this._levelSprte.spriteName = "" + pet.level;

			godGroup.SetActive(false);
		}else //神兽
		{
			NGUITools.SetActiveSelf(this._levelSprte.gameObject, false);
			
			godGroup.SetActive(true);
			int index = 0;
			for(index = 0 ; index < pet.initCultivation.level ; index ++)
			{
				NGUITools.SetActiveSelf(this.godStarList[index].gameObject, true);
				this.godStarList[index].spriteName = pet.initCultivation.icon;
			}

			for(; index < 3; index++)
			{
				NGUITools.SetActiveSelf(this.godStarList[index].gameObject , false);
			}
		}
	}


	/// <summary>
	/// Clears the details, then logs and sends an analytics event naming the race if the data cache
	/// has it; onRaceChanged is raised either way.
	/// </summary>
	private void OnRaceActivated(int raceId)
    {
        this.ResetAllStatus();

        com.obrevel.xy.modules.player.data.Race race = DataCache.getDtoByCls<com.obrevel.xy.modules.player.data.Race>(raceId);
        if (race != null)
        {
            string pageName = string.Format(I18nMessagesManager.gettext("点击图鉴界面的{0}类别"), race.name);
            GameDebuger.Log(pageName, true);
            UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("图鉴"), pageName);
        }
        if (PetHandBookController.onRaceChanged != null)
        {
            PetHandBookController.onRaceChanged(raceId);
        }
    }

    /// <summary>
    /// Returns the panel to its empty state: clears the selection, hides the three action buttons,
    /// shows "???" and label-only rows, and zeroes the portrait and the polygon stats.
    /// </summary>
    void ResetAllStatus()
    {
        this.mCurrentPet = null;

		//默认不显示这两个选项
		NGUITools.SetActiveSelf(this.getPetBteEffect, false);
		NGUITools.SetActiveSelf(this.getPetBtn.gameObject, false);
		NGUITools.SetActiveSelf(this.petPathFindBtn , false);

        this._petNameLabel.text = "???";
        StringBuilder sb = new StringBuilder();
        sb.AppendFormat("[549686]{0}[-]\n", I18nMessagesManager.gettext("种族:"));
        sb.AppendFormat("[549686]{0}[-]\n", I18nMessagesManager.gettext("品阶:"));
        sb.AppendFormat("[549686]{0}[-]\n", I18nMessagesManager.gettext("体型:"));
        sb.AppendFormat("[549686]{0}[-]\n", I18nMessagesManager.gettext("特技:"));
        // In these rows the newline is inside the key passed to gettext, not in the format string.
        sb.AppendFormat("[549686]{0}[-]", I18nMessagesManager.gettext("天生技能:\n"));
        sb.AppendFormat("[549686]{0}[-]", I18nMessagesManager.gettext("获取途径:\n"));
        sb.AppendFormat("[549686]{0,-10}[-]", I18nMessagesManager.gettext("妖灵简介:\n"));
        sb.Append("\n");
        this._petDetailLabel.text = sb.ToString();
        // Id 0 is the empty portrait that OnPetItemSelected replaces with a real pet id.
        PetFaceIcon1Loader.Instance.LoadToUITexture(this._petBigFaceSprite, 0);
		this._petQualitySprite.gameObject.SetActive(false);
        this.mPolygonStateController.Intelligence = 0;
        this.mPolygonStateController.Agility = 0;
        this.mPolygonStateController.Power = 0;
        this.mPolygonStateController.Endurance = 0;
        this.mPolygonStateController.Spirit = 0;
        this.mPolygonStateController.UpdateView();
        this._detailScrollBar.scrollValue = 0f;
    }

    /// <summary>
    /// Each of the nine checkbox handlers ignores state false, so only a box becoming checked runs
    /// OnRaceActivated, here with race 1.
    /// </summary>
    void OnRaceCheckbox1Activate(bool state_)
    {
        if (state_)
        {
            this.OnRaceActivated(1);
        }
    }

    void OnRaceCheckbox2Activate(bool state_)
    {
        if (state_)
        {
            this.OnRaceActivated(2);
        }
    }

    void OnRaceCheckbox3Activate(bool state_)
    {
        if (state_)
        {
            this.OnRaceActivated(3);
        }
    }

    void OnRaceCheckbox4Activate(bool state_)
    {
        if (state_)
        {
            this.OnRaceActivated(4);
        }
    }

    void OnRaceCheckbox5Activate(bool state_)
    {
        if (state_)
        {
            this.OnRaceActivated(5);
        }
    }

    void OnRaceCheckbox6Activate(bool state_)
    {
        if (state_)
        {
            this.OnRaceActivated(6);
        }
    }

    void OnRaceCheckbox7Activate(bool state_)
    {
        if (state_)
        {
            this.OnRaceActivated(7);
        }
    }

    void OnRaceCheckbox8Activate(bool state_)
    {
        if (state_)
        {
            this.OnRaceActivated(8);
        }
    }

    void OnRaceCheckbox9Activate(bool state_)
    {
        if (state_)
        {
			this.OnRaceActivated(9);
        }
    }

    void OnCloseButtonClicked()
    {
        ProxyPetHandbookModule.Close();
    }

    /// <summary>
    /// Opens the pedigree module for the selected pet; with no pet selected it only logs an error.
    /// </summary>
    void OnBlendPedigreeButtonClicked()
    {
        if (this.mCurrentPet == null)
        {
            Debug.LogError("mCurrentPet == null");
            return;
        }
        ProxyPedigreeModule.Open(this.mCurrentPet);
    }

	/// <summary>
	/// The prompt depends on stock. With enough items, it asks to consume them and isUseItem is
	/// true. If items are short and the prop exists, buyPrice is prop.buyPrice times the missing
	/// count. Otherwise it shows a data-error text and buyPrice stays 0. For example, needing 5
	/// items while holding 2 at a price of 20 gives an offset of 3 and a buyPrice of 60.
	/// </summary>
	private void OnGetPetBtn()
	{
		if(this.mCurrentPet == null)
		{        
			Debug.LogError("mCurrentPet == null");
			return;
		}


		// The item is looked up as GeneralItem and cast with as, so prop is null when the id is
		// missing or the item is not a RealItem.
		cn.gecko.player.data.RealItem prop = DataCache.getDtoByCls<cn.gecko.player.data.GeneralItem>(this.mCurrentPet.callOfPropId) as cn.gecko.player.data.RealItem;
		
		int buyPrice = 0;
		bool isUseItem = false;
		string text;

		if(PacketModel.Instance.getPropNumByID(this.mCurrentPet.callOfPropId) >= this.mCurrentPet.callOfPropCount)
		{
			text = AppUtils.toText(I18nMessagesManager.gettext("确定消耗{}个{}，召唤{}吗？"), this.mCurrentPet.callOfPropCount.ToString(), prop.name , this.mCurrentPet.name)  ;
			isUseItem = true;
		}
		else if(prop != null)
		{
			int offset = this.mCurrentPet.callOfPropCount - PacketModel.Instance.getPropNumByID(this.mCurrentPet.callOfPropId);
			buyPrice = prop.buyPrice * offset;
			text = AppUtils.toText(I18nMessagesManager.gettext("召唤{}还需{}个{}，可花费{}元宝完成本次召唤。"), this.mCurrentPet.name, offset.ToString(), prop.name, buyPrice.ToString())  ;
		}
		else
		{
			text = AppUtils.toText(I18nMessagesManager.gettext("当前数据表填写的消耗物品 id = {},数据有误,请检查数据"), this.mCurrentPet.callOfPropId.ToString());
		}
		

		
		// With tips on, a full cage opens the cage-expansion shop first. Otherwise a failed gold
		// check (with false) while items fall short leads to a recharge prompt, and every other
		// case opens the summon confirm window.
		if(isShowTip)         //是否显示tips windows
		{
			if(PetCageModel.Instance.isFull())
			{
				NGUITools.SetActiveSelf(this.getPetBteEffect , false);
				ProxyShopModule.OpenExpandPetCage(1, string.Empty, setShowEffect);
			}else if(!AppUtils.CheckGoldPass(buyPrice , false) && !isUseItem)
            {
                // When in-app purchase is off, a failed gold check shows nothing at all.
                if (Version.IsInAppPurchase)
                {
                    WindowManager.openConfirmCheckBoxWindowUserDefault(text, I18nMessagesManager.gettext("充值"),
                        () =>
                        {
                            ProxyPetHandbookModule.Close();
                            ProxyPayModule.Open(-10);
                        },

                        I18nMessagesManager.gettext("取消"),
                        null,

                        I18nMessagesManager.gettext("不再提示"),
                        IsShowTip);
                }
            }else
			{
				WindowManager.openConfirmCheckBoxWindowUserDefault(text, I18nMessagesManager.gettext("召唤") ,
				                                                   ()=>{
					// The gold check runs again at confirm time, this time with true, and the
					// request is sent only when it passes or items cover the cost.
					if(!AppUtils.CheckGoldPass(buyPrice, true) && !isUseItem)
						return ;

					// mCurrentPet is read when the confirm button is pressed, not when the window
					// was opened.
					ServiceRequestAction.requestServer(com.obrevel.xy.services.PetService.call(this.mCurrentPet.id) ,  I18nMessagesManager.gettext("召唤妖灵") ,
					                                   null, null, null, null, null, null);
				},
				I18nMessagesManager.gettext("取消"),
				null,
				
				I18nMessagesManager.gettext("不再提示") ,
				IsShowTip);
			}
		}else
		{
			// With tips off, the same order runs with no window: the cage check, then the gold
			// check with true, then the summon request.
			if(PetCageModel.Instance.isFull())
			{
				NGUITools.SetActiveSelf(this.getPetBteEffect , false);
				ProxyShopModule.OpenExpandPetCage(1, string.Empty, setShowEffect);
			}
			else if(!AppUtils.CheckGoldPass(buyPrice , true) && !isUseItem)
			{
				return;
			}else
			{
				ServiceRequestAction.requestServer(com.obrevel.xy.services.PetService.call(this.mCurrentPet.id) ,  I18nMessagesManager.gettext("召唤妖灵") ,
				                                   null, null, null, null, null, null);

			}
		}
	}

	/// <summary>
	/// Searches a path to the selected pet's scene and spot; when the hero is already on that map,
	/// it first checks whether there is any spot to move to.
	/// </summary>
	private void OnPetPathFinding()
	{
        float targetX = this.mCurrentPet.x;
        float targetY = this.mCurrentPet.y;
		com.obrevel.xy.modules.scene.dto.SceneDto mapSceneData = WorldManager.Instance.getWorldModel().GetSceneDto(); // 当前地图

        bool success = false;
        if (mapSceneData.sceneMap.id == this.mCurrentPet.sceneId)
        {
            // On the pet's own map, a target of (0, 0) only shows a tip and does not search a
            // path.
            if (targetX == 0 && targetY == 0)
            {
                TipManager.AddGreenTip(I18nMessagesManager.gettext("当前已在妖灵出没地图"));
                return;
            }
            else
            {
                UnityEngine.Vector3 playerPos = WorldManager.Instance.GetHeroView().transform.position;
                // The target's y is compared with the hero's world z; Approximately allows for
                // small float differences.
                if (Mathf.Approximately(targetX, playerPos.x) && Mathf.Approximately(targetY, playerPos.z))
                {
                    TipManager.AddGreenTip(I18nMessagesManager.gettext("当前已在妖灵出没地点"));
                    return;
                }
                else 
                    success = MissionGuidePathFinder.Instance.FindScene(this.mCurrentPet.sceneId, targetX, targetY);
            }
        }
        else
            success = MissionGuidePathFinder.Instance.FindScene(this.mCurrentPet.sceneId, targetX, targetY);

        // A successful search closes both the handbook and the main module; a failed one shows a
        // red tip and leaves the panel open.
        if (success)
        {
            ProxyPetHandbookModule.Close();
            ProxyMainModule.Close();
        }
        else
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("当前场景不能进行妖灵追踪"));
        }

    }

	/// <summary>
	/// Passed as the cage-expansion shop's callback, to show the summon effect again after it was
	/// hidden before the shop opened.
	/// </summary>
	private void setShowEffect()
	{
		NGUITools.SetActiveSelf(this.getPetBteEffect , true);
	}

	/// <summary>
	/// A checked box (b true) turns the tips off; an unchecked box turns them back on.
	/// </summary>
	private void IsShowTip(bool b)
	{
		isShowTip = !b;
	}

    #endregion
}

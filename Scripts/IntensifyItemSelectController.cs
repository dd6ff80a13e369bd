/*
 * Builds a tab bar with one pack tab and one tab per pet in the lineup's first line and bench, and
 * loads the intensify content view for the selected tab. ViewWillAppear runs InitTabs,
 * InitTabItems and CreateTabItems in that order, because tab info must be registered before
 * AddFunTab and LoadTabContent look it up by key. Selecting a tab destroys the previous content
 * view, instantiates the cached prefab and gives the new IntensifyItemController the pet id parsed
 * from the tab key. That controller reports the chosen equipment back through
 * OnIntensifyEquipmentSelect.
 */
using UnityEngine;
using System.Collections.Generic;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.services;

public class IntensifyItemSelectController : UIViewController {

	public const string Tab_Intensify_Equip = "Tab_Intensify_Equip";
	public const string Tab_Intensify_Pet = "Tab_Intensify_Pet";

	/// <summary>
	/// Receives the pet id (null or empty for the pack tab), the owner object (PetDto or
	/// PackItemDto) and the selected EquipmentDto.
	/// </summary>
	public delegate void OnIntensifyEquipmentSelectDelegate(string petId_, object extraObject_, object extraObjectForEquip_);
	public OnIntensifyEquipmentSelectDelegate OnIntensifyEquipmentSelect;

	#region Cache 

	public UITabBar _tabBar;
	public Transform _tabContentTrans;

	private struct TabInfo {
		public UITabButton btn;

		public string name;
		public string type;
		public string prefabPath;
	}

	/// <summary>
	/// The sort key index places first-line pets before bench pets; id is the pet instance id used
	/// in tab keys, and petId is the config id.
	/// </summary>
	private struct PetInfo {
		public int index;
		public string id;

		public int petId;
	}
	/// <summary>
	/// Loaded prefabs, keyed by resource path, so that switching tabs does not reload them.
	/// </summary>
	private Dictionary<string, GameObject> mPrefabHolder;
	private List<PetInfo> allPetTabNames;
	private Dictionary<string, UITabButton> petIdToButtonMap;		//pet's id -> gameobject, used by guideview
	private Dictionary<string, TabInfo> tabInfos;
	private string _currTabType;
	private BaseTabContentView _currTabView;
	#endregion

	protected override void Init() {
		base.Init();

		mPrefabHolder = new Dictionary<string, GameObject>(10);
	}

	protected override void ViewWillAppear(bool animated_) {
		base.ViewWillAppear(animated_);
		InitTabs();
		InitTabItems();
		CreateTabItems();
	}

	/// <summary>
	/// The tab dictionary is rebuilt each time the view appears, so tabs never carry over between
	/// showings.
	/// </summary>
	private void InitTabs() {
		tabInfos = new Dictionary<string, TabInfo>();
		_tabBar.Init(OnTabSelectCallback);
	}

	private void InitTabItems() {
		AddTabInfoToMap(Tab_Intensify_Equip, I18nMessagesManager.gettext("背包"), "Prefabs/Module/MainView/TabView/TabIntensifyContent/IntensifyContainer");

		InitIntensifyButtonList();
	}

	private void InitIntensifyButtonList() {

		allPetTabNames = new List<PetInfo>();

		List<com.obrevel.xy.modules.pet.dto.LineupPetDto> firstLine = PlayerModel.Instance.GetPlayer().lineupDto.first;
		if (firstLine != null) {
			for (int i = 0, e = firstLine.Count; i < e; i++) {
				com.obrevel.xy.modules.pet.dto.LineupPetDto lineupPetDto = firstLine[i];
				com.obrevel.xy.modules.pet.dto.PetDto petDto = lineupPetDto.petDto;
				PetInfo petInfo = new PetInfo();
				petInfo.index = lineupPetDto.position;

				petInfo.id = petDto.id;
				petInfo.petId = petDto.petId;

				// Tab keys have the form "Tab_Intensify_Pet_<pet id>", and OnSubTabEnter parses
				// the id back out of them.
				var tabName = string.Format("{0}_{1}", Tab_Intensify_Pet, petDto.id);

				AddTabInfoToMap(tabName, petDto.name, "Prefabs/Module/MainView/TabView/TabIntensifyContent/IntensifyContainer");

				allPetTabNames.Add(petInfo);
			}
		}

		List<com.obrevel.xy.modules.pet.dto.LineupPetDto> lastLine = PlayerModel.Instance.GetPlayer().lineupDto.bench;
		if (lastLine != null) {
			for (int i = 0, e = lastLine.Count; i < e; i++) {
				com.obrevel.xy.modules.pet.dto.LineupPetDto lineupPetDto = lastLine[i];
				com.obrevel.xy.modules.pet.dto.PetDto petDto = lineupPetDto.petDto;
				PetInfo petInfo = new PetInfo();
                // Bench positions are offset by 3 so they sort after the first line. For example,
                // a first-line pet at position 2 gets index 2, and a bench pet at position 0 gets
                // index 3.
                petInfo.index = 3 + lineupPetDto.position;

				petInfo.id = petDto.id;
				petInfo.petId = petDto.petId;

				var tabName = string.Format("{0}_{1}", Tab_Intensify_Pet, petDto.id);

				AddTabInfoToMap(tabName, petDto.name, "Prefabs/Module/MainView/TabView/TabIntensifyContent/IntensifyContainer");

				allPetTabNames.Add(petInfo);
			}
		}

        allPetTabNames.Sort(SortAllPetsInBattleLine);
	}

    private int SortAllPetsInBattleLine(PetInfo a, PetInfo b)
    {
        return a.index - b.index;
    }

	/// <summary>
	/// Adds the pack tab first and then the pet tabs in sorted order, records each pet's button for
	/// lookup by pet id, and finally selects the pack tab.
	/// </summary>
	private void CreateTabItems() {
		var itemTabButton = AddFunTab(Tab_Intensify_Equip);
		if (allPetTabNames != null && allPetTabNames.Count > 0) {
			if (petIdToButtonMap == null) {
				petIdToButtonMap = new Dictionary<string ,UITabButton>();
			}
			petIdToButtonMap.Clear();

			for (int i = 0, e = allPetTabNames.Count; i < e; i++) {
				var tmp_2 = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.Pet>(allPetTabNames[i].petId);
				string tmp_1 = tmp_2.name;

				string childName = string.Format("{0}_{1}", Tab_Intensify_Pet, allPetTabNames[i].id);
				var tmp = AddFunTab(childName);

				petIdToButtonMap.Add(allPetTabNames[i].id, tmp);
			}
		}
		_tabBar.SetSelectTab(itemTabButton);
	}

	/// <summary>
	/// An empty tab type tears down the current view. Reselecting the tab that is already open is
	/// ignored, so its view is not rebuilt.
	/// </summary>
	private void OnTabSelectCallback(string tabType) {
		if (string.IsNullOrEmpty(tabType)) {
            if (_currTabView != null) _currTabView.Destroy();
            _currTabType = null;
			return;
		}

        if (_currTabType == tabType)
        {
            return;
        }

        if (_currTabView != null) _currTabView.Destroy();
        _currTabType = tabType;
        _currTabView = LoadTabContent(tabType);
        OnSubTabEnter(_currTabType);
    }
    
    private void OnSubTabEnter(string subTabType_) {
        if (_currTabView == null) {
			Debug.LogError(string.Format("_currentTabView create failed! subTabType is {0}", subTabType_));
			return;
		}

		if (subTabType_.StartsWith(Tab_Intensify_Pet)) {
			// Strips the prefix and its underscore, so "Tab_Intensify_Pet_abc" yields "abc". A
			// non-empty id switches the new controller into pet mode.
			var petId = subTabType_.Substring(Tab_Intensify_Pet.Length + 1);

			if (string.IsNullOrEmpty(petId)) {
				Debug.LogError("Failed??? Check InitSubTabItems Function Please!");
				return;
			}
			var controller = _currTabView.gameObject.GetComponent<IntensifyItemController>();
			controller.petId = petId;
			controller.parentsController = this;
		} else {
			var controller = _currTabView.gameObject.GetComponent<IntensifyItemController>();
			controller.parentsController = this;
		}
    }

    /// <summary>
    /// The first load of each path is stored, and later calls return the stored prefab.
    /// </summary>
    private GameObject GetOrCreatePrefab(string prefabPath) {
        if (mPrefabHolder.ContainsKey(prefabPath)) {
            return mPrefabHolder[prefabPath];
        }

        GameObject prefab = ResourceLoader.Load(prefabPath, "prefab", false) as GameObject;
        mPrefabHolder.Add(prefabPath, prefab);
        return prefab;
    }

    private BaseTabContentView LoadTabContent(string tabType) {
        // Throws if the tab type was never registered through AddTabInfoToMap.
        TabInfo info = tabInfos[tabType];
        GameObject prefab = GetOrCreatePrefab(info.prefabPath);
        if (prefab == null) {
            Debug.LogError("prefab == null");
            return null;
        }
        GameObject tabContent = NGUITools.AddChild(_tabContentTrans.gameObject, prefab);
        BaseTabContentView tabContentView = tabContent.GetComponent<BaseTabContentView>();
        if (tabContentView == null) {
            tabContentView = tabContent.AddComponent<BaseTabContentView>();
        }
        tabContentView.InitView(tabType);
        return tabContentView;
    }

    private UITabButton AddFunTab(string tabType) {
        // TabInfo is a struct, so the button is set on a copy, and that copy must be written back
        // to the dictionary to keep it.
        TabInfo info = tabInfos[tabType];
        info.btn = _tabBar.AddTab(info.name, tabType);
        tabInfos[tabType] = info;

        return tabInfos[tabType].btn;
    }

    private void AddTabInfoToMap(string type, string name, string prefabPath) {
        TabInfo info = new TabInfo();
        info.type = type;
        info.name = name;
        info.prefabPath = prefabPath;
        tabInfos[type] = info;
    }

    private void OnCloseButtonClicked() {
        mPrefabHolder.Clear();
        mPrefabHolder = null;
        ProxyIntensifyItemSelectModule.Close();
    }

	/// <summary>
	/// for guide use
	/// </summary>
	/// <returns>The button by pet identifier.</returns>
	/// <param name="id">Identifier.</param>
	public static GameObject GetButtonByPetId(string id) {
		return null;
	}

	/// <summary>
	/// Returns null if the tabs were never built, if the id is unknown, or if the button object has
	/// been destroyed.
	/// </summary>
	private GameObject GetButtonByPetId_Private(string id) {
		if (petIdToButtonMap != null) {
			if (petIdToButtonMap.ContainsKey(id)) {
				UITabButton uiTabBtn = petIdToButtonMap[id];
				if (uiTabBtn != null) {
					return uiTabBtn.gameObject;
				}
			}
		}
		return null;
	}
}

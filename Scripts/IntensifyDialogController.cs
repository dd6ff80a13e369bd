/*
 * Dialog that hosts the intensify tabs. When it appears with an item set, it registers name and
 * prefab path per function, adds a tab button for each function whose permission check passes, and
 * selects the first one added. Selecting a tab destroys the old content, instantiates the tab
 * prefab under the content transform, and passes the dialog's item, equipment, pet id and itself
 * as parent to the new panel. Equipment updates raised by those panels climb back to this dialog
 * and are forwarded to onIntensifyEquipmentUpdate.
 */
using UnityEngine;
using System.Collections.Generic;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.dto;

/// <summary>
/// 强化界面管理类
/// </summary>
public class IntensifyDialogController : IntensifyBaseController 
{
	/// <summary>
	/// These keys serve both as tabInfos keys and as the tab types handed to the tab bar and its
	/// select callback.
	/// </summary>
	public const string Fun_Intensify_Pet_Jianding = "Fun_Intensify_Pet_Jianding";
	public const string Fun_Intensify_Pet_Xilian = "Fun_Intensify_Pet_Xilian";
	public const string Fun_Intensify_Pet_Xiangqian = "Fun_Intensify_Pet_Xiangqian";
	public const string Fun_Intensify_Pet_Hecheng = "Fun_Intensify_Pet_Hecheng";
	public const string Fun_Intensify_Pet_Fenjie = "Fun_Intensify_Pet_Fenjie";
	public const string Fun_Intensify_Pet_Shengxing = "Fun_Intensify_Pet_Shengxing";
	public const string Fun_Intensify_Pet_MargeStar = "Fun_Intensify_Pet_MargeStar";

    public delegate void OnIntensifyEquipmentUpdate(EquipmentDto curDto_);

    public UITabBar _tabBar;
    public Transform _tabContentTrans;
    public OnIntensifyEquipmentUpdate onIntensifyEquipmentUpdate;

    /// <summary>
    /// Loaded prefabs are cached by resource path, so reopening a tab reuses the asset; the cache
    /// is created in Init and dropped on destroy.
    /// </summary>
    private Dictionary<string, GameObject> mPrefabHolder;
	/// <summary>
	/// Recreated by InitTabs on every ViewWillAppear.
	/// </summary>
	private Dictionary<string, TabInfo> tabInfos;
	
	/// <summary>
	/// Because TabInfo is a struct, edits go to a copy that must be written back into tabInfos, as
	/// AddFunTab does.
	/// </summary>
	private struct TabInfo
	{
		public UITabButton btn;
		public string name;
		public string type;
		public string prefabPath;
	}
	
	private string _currTabType;
	private BaseTabContentView _currTabView;

	protected override void Init()
	{
		base.Init();
        mPrefabHolder = new Dictionary<string, GameObject>(10);
	}

    protected override void OnDestroy()
    {
        base.OnDestroy();
        this.mPrefabHolder.Clear();
        this.mPrefabHolder = null;
    }

    protected override void ViewWillAppear(bool animated_)
    {
        base.ViewWillAppear(animated_);

        // Without an item object, no tabs are built and the dialog stays empty.
        if (!this.isVaild)
        {
            Debug.LogError("isValid == false");
            return;
        }

		InitTabs();
		InitTabItems();
		CreateTabItems();
    }

	private void InitTabs()
	{
        tabInfos = new Dictionary<string, TabInfo>();
		_tabBar.Init(OnTabSelectCallback);
	}
	
	private void InitTabItems()
	{
        // Registration order does not set button order; CreateTabItems adds determine before
        // rising star.
        AddTabInfoToMap(Fun_Intensify_Pet_Shengxing, I18nMessagesManager.gettext("升星"), "Prefabs/Module/MainView/TabView/TabIntensifyContent/RisingStarContainer");
        AddTabInfoToMap(Fun_Intensify_Pet_Jianding, I18nMessagesManager.gettext("鉴定"), "Prefabs/Module/MainView/TabView/TabIntensifyContent/DetermineContainer");
        AddTabInfoToMap(Fun_Intensify_Pet_Xilian, I18nMessagesManager.gettext("洗炼"), "Prefabs/Module/MainView/TabView/TabIntensifyContent/BaptizeContainer");
        AddTabInfoToMap(Fun_Intensify_Pet_Xiangqian, I18nMessagesManager.gettext("镶嵌"), "Prefabs/Module/MainView/TabView/TabIntensifyContent/EmbedContainer");
        AddTabInfoToMap(Fun_Intensify_Pet_Hecheng, I18nMessagesManager.gettext("合成"), "Prefabs/Module/MainView/TabView/TabIntensifyContent/BlendContainer");
        AddTabInfoToMap(Fun_Intensify_Pet_Fenjie, I18nMessagesManager.gettext("分解"), "Prefabs/Module/MainView/TabView/TabIntensifyContent/DecomposeContainer");

        // The same permission check guards the AddFunTab call for this key below, which reads this
        // entry from tabInfos.
        if (FunctionPermissionConst.mergeStar())
        {
            AddTabInfoToMap(Fun_Intensify_Pet_MargeStar, I18nMessagesManager.gettext("融星"), "Prefabs/Module/MainView/TabView/TabIntensifyContent/MergeStarContainer");
        }
	}
	
	private void CreateTabItems()
	{
		// btn keeps the first button added, so the first permitted function in this order is
		// selected by default. If nothing is permitted, btn stays null and is passed on as null.
		UITabButton btn = null;
        if (FunctionPermissionConst.intensify_determine())
        {
            UITabButton tbtn = this.AddFunTab(Fun_Intensify_Pet_Jianding);
			if(btn == null)
			{
				btn = tbtn;
			}
        }
        if (FunctionPermissionConst.intensify_risingStar())
        {
            UITabButton tbtn =this.AddFunTab(Fun_Intensify_Pet_Shengxing);
			if(btn == null)
			{
				btn = tbtn;
			}
        }
        if (FunctionPermissionConst.intensify_baptize())
        {
            UITabButton tbtn =this.AddFunTab(Fun_Intensify_Pet_Xilian);
			if(btn == null)
			{
				btn = tbtn;
			}
        }
        if (FunctionPermissionConst.intensify_embed())
        {
            UITabButton tbtn =this.AddFunTab(Fun_Intensify_Pet_Xiangqian);
			if(btn == null)
			{
				btn = tbtn;
			}
        }
		
        if (FunctionPermissionConst.intensify_blend())
        {
            UITabButton tbtn =this.AddFunTab(Fun_Intensify_Pet_Hecheng);
			if(btn == null)
			{
				btn = tbtn;
			}
        }
        if (FunctionPermissionConst.intensify_decompose())
        {
            UITabButton tbtn =this.AddFunTab(Fun_Intensify_Pet_Fenjie);
			if(btn == null)
			{
				btn = tbtn;
			}
        }
		
		if (FunctionPermissionConst.mergeStar())
		{
			UITabButton tbtn =this.AddFunTab(Fun_Intensify_Pet_MargeStar);
			if(btn == null)
			{
				btn = tbtn;
			}
		}

		_tabBar.SetSelectTab(btn);
	}
	
	/// <summary>
	/// An empty type clears the current content. Choosing the already shown type is ignored, so its
	/// content is not rebuilt.
	/// </summary>
	private void OnTabSelectCallback(string tabType)
	{
		if(string.IsNullOrEmpty(tabType))
		{
			if(_currTabView != null)
				_currTabView.Destroy();

			_currTabType = null;
			return;
		}	
		
		if(_currTabType == tabType)
			return;
	
		if(_currTabView != null)
			_currTabView.Destroy();
		
		_currTabType = tabType;
		_currTabView = LoadTabContent(tabType);
	}
	
    /// <summary>
    /// A null load result is cached as well, so a missing prefab is not requested again and returns
    /// null each time.
    /// </summary>
    private GameObject GetOrCreatePrefab(string prefabPath)
    {
        if (mPrefabHolder.ContainsKey(prefabPath))
        {
            return mPrefabHolder[prefabPath];
        }

		GameObject prefab = ResourceLoader.Load(prefabPath, "prefab", false) as GameObject;
        mPrefabHolder.Add(prefabPath, prefab);

        return prefab;
    }

    private BaseTabContentView LoadTabContent(string tabType)
	{
        var info = this.tabInfos[tabType];
		GameObject prefab = GetOrCreatePrefab(info.prefabPath);
		if(prefab == null)
		{
			Debug.LogError("prefab == null");
			return null;
		}

		// A BaseTabContentView is added when the prefab lacks one, so the dialog has a view to
		// destroy on the next switch.
		var tab = NGUITools.AddChild(_tabContentTrans.gameObject, prefab);
        var v = tab.GetComponent<BaseTabContentView>();
        if (v == null)
        {
            v = tab.AddComponent<BaseTabContentView>();
        }
        var c = tab.GetComponent<IntensifyBaseController>();
        if (c == null)
        {
            Debug.LogError(string.Format("IntensifyBaseController Component is not exist!!!!!,name={0}", tab.name));
        }
        // The child receives the dialog's state, and setting parent makes its equipment updates
        // climb to this dialog.
        c.extraObject = this.extraObject;
        c.extraObjectForEquip = this.extraObjectForEquip;
        c.petId = this.petId;
        c.parent = this;
		v.InitView(tabType);
		return v;
	}
	
	private UITabButton AddFunTab(string tabType)
	{
		// Read a copy, set the button, then write the copy back so the stored entry keeps the
		// button.
		TabInfo info = tabInfos[tabType];
		info.btn = _tabBar.AddTab(info.name, tabType);
		tabInfos[tabType] = info;
		return tabInfos[tabType].btn;
	}
	
	private void AddTabInfoToMap(string type, string name, string prefabPath)
	{
		TabInfo info;
		info = new TabInfo();
		info.type = type;
		info.name = name;
		info.prefabPath = prefabPath;
		tabInfos[type] = info;
	}

	private void OnCloseButtonClicked()
	{
        ProxyIntensifyModule.Close();
	}

    /// <summary>
    /// Passes the updated equipment to the callback supplied when the dialog was opened, if any.
    /// </summary>
    protected override void OnEquipmentDtoUpdate()
    {
        base.OnEquipmentDtoUpdate();
        if (this.onIntensifyEquipmentUpdate != null)
        {
            this.onIntensifyEquipmentUpdate(this.equipmentDto);
        }
    }
}

/*
 * Opens, hides and closes UI modules by name, caching each module's GameObject so a module is
 * built once and later reopened by reactivating it. The Fun variants wrap the plain ones: opening
 * pauses the joystick, guides, NPC path, hero movement, NPC triggers and auto hang-up when the UI
 * is in NORMAL mode. Closing or hiding resumes them only if a module was actually found. Closing
 * destroys the module and drops it from the cache, while hiding keeps it for reuse.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public partial class ModuleManager
{
	private static readonly ModuleManager instance = new ModuleManager();
	public static ModuleManager Instance 
	{   
		get 
		{   
			return instance;
		}   
	}

	private Dictionary<string,GameObject> _moduleDic;

	private ModuleManager()
	{
		_moduleDic = new Dictionary<string,GameObject>();
	}
	public GameObject OpenFunModule(string moduleName, int depth=-10)
	{
        #region 暂停
        if (UIManager.Instance.UIMode == UIMode.NORMAL)
        {
            GuideManager.Instance.HideGuide();
            UIManager.Instance.HideJoystick();
            MissionGuidePathFinder.Instance.ClearNpcPath();
            GameObject hero = WorldManager.Instance.GetHeroView();
            if (hero != null)
            {
                hero.GetComponent<PlayerView>().StopAndIdle();
            }
            NpcView.EnableTrigger = false;
            PlayerModel.Instance.PauseAutoHangUp();
        }
        #endregion

        return OpenModule(moduleName, depth);
	}
	public GameObject OpenModule(string moduleName, int depth=-10)
	{
		// Only the first open builds the module, and depth is used only then; a later open just
		// reactivates the cached object.
		if(!_moduleDic.ContainsKey(moduleName))
        {
            GameObject Layer = null;
            Camera ui_camera = null;
            
            // In tool use the module is parented under the PreviewCamera object and uses its
            // camera instead of the UI layer and UI camera.
            if (WindowManager.isToolUse)
            {
                Layer = GameObject.Find("PreviewCamera").gameObject;
                ui_camera = GameObject.Find("PreviewCamera").GetComponent<Camera>();
            }
            else
            {
                Layer = LayerManager.Instance.getUILayer();
                ui_camera = LayerManager.Instance.getUICamera();
            }

            GameObject uiModulePrefab = ResourcePoolManager.Instance.SpawnUIPrefab(moduleName) as GameObject;
            GameObject module = Utility.AddChild(Layer, uiModulePrefab, 0, 0, depth);

            // A missing camera is only logged; the anchors below still receive null.
            if (ui_camera == null)
            {
                GameDebuger.Log("Can't fetch UICamera");
            }

            // If the root has a UIAnchor only that one is set; child anchors are set only when the
            // root has none.
            UIAnchor a = module.GetComponent<UIAnchor>();
            if (a != null)
            {
                a.uiCamera = ui_camera;
            }
            else
            {
                UIAnchor[] aa = module.GetComponentsInChildren<UIAnchor>();
                foreach (UIAnchor ac in aa)
                {
                    if (ac != null)
                    {
                        ac.uiCamera = ui_camera;
                    }
                }
            }

            _moduleDic.Add(moduleName,module);
			return module;
		}


        _moduleDic[moduleName].SetActive(true);
        return _moduleDic[moduleName];
	}
	public GameObject CloseFunModule(string moduleName)
	{
		GameObject gameObject = CloseModule(moduleName);
		if(gameObject!=null && UIManager.Instance.UIMode == UIMode.NORMAL)
		{
            UIManager.Instance.ShowJoystick();
            NpcView.EnableTrigger = true;
            GuideManager.Instance.CheckGuide();

            PlayerModel.Instance.SetAutoHangUp(PlayerModel.Instance.IsAutoHangUp());
		}
		return gameObject;
	}
	public GameObject CloseModule(string moduleName)
	{
		GameObject value = null;
		_moduleDic.TryGetValue(moduleName,out value);

        if (value != null)
        {
            GameObject.Destroy(value);
            _moduleDic.Remove(moduleName);

            // After each close, free memory is divided by 1024 and, when the result is below 50,
            // unused assets are unloaded and a garbage collection is forced.
            long freeMem = ObrevelSdk.getFreeMemory() / 1024;

            if (freeMem < 50) 
            {
                Resources.UnloadUnusedAssets();
                GC.Collect();
            }
        }
		return value;
	}
	
    /// <summary>
    /// Returns true for hidden modules as well, since hiding keeps the cache entry.
    /// </summary>
    public bool ContainsModule(string moduleName)
    {
        GameObject value = null;
        _moduleDic.TryGetValue(moduleName, out value);

        if (value != null)
        {
            return true;
        }

        return false;
    }

	public GameObject HideFunModule(string moduleName)
	{
		GameObject gameObject = HideModule(moduleName);
		if(gameObject!=null && UIManager.Instance.UIMode == UIMode.NORMAL)
		{
            UIManager.Instance.ShowJoystick();
            NpcView.EnableTrigger = true;
            GuideManager.Instance.CheckGuide();
            PlayerModel.Instance.SetAutoHangUp(PlayerModel.Instance.IsAutoHangUp());

		}
		return gameObject;
	}
	public GameObject HideModule(string moduleName)
	{
		GameObject value = null;
		_moduleDic.TryGetValue(moduleName,out value); 
		if(value!=null)
		{
            value.SetActive(false);
		}
		return value;
	}
	public GameObject GetModule(string moduleName)
	{
		GameObject value = null;
		_moduleDic.TryGetValue(moduleName,out value); 

		return value;
	}

	/// <summary>
	/// True when any cached module is active in the hierarchy; hidden modules do not count.
	/// </summary>
	public bool IsAndModuleOpen()
	{
		foreach (GameObject go in _moduleDic.Values)
		{
			if (go.activeInHierarchy)
			{
				return true;
			}
		}
		
		return false;
	}
}

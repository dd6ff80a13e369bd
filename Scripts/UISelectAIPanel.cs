/*
 * Builds the list of AI buttons. Awake fetches the button prefab from the resource pool. Start
 * hides gameobjectToHide, makes sure a 210 by 150 UIGrid exists, and makes the panel draggable.
 * Init sets soft clipping, shows and positions the extra objects, and adds one UIAIButton per AI
 * before asking the grid to lay them out. DestroyAll hides the left panel's right-side objects and
 * this panel's extras and destroys every child button.
 */
using UnityEngine;

public class UISelectAIPanel : MonoBehaviour {

    public GameObject[] gameobjectToHide; //要隐藏的物体

    private UIGrid uiGrid;
    private GameObject mAIButtonPrefab;

    void Awake()
    {
        mAIButtonPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/SkillAndAI/AIButton") as GameObject;
    }

	// Use this for initialization
	void Start () {

        // Unlike Init and DestroyAll, this loop does not skip null entries.
        foreach (GameObject item in gameobjectToHide)
        {
            item.SetActive(false);
        }

        UIGrid gridTemp = gameObject.GetComponent<UIGrid>();
        if(gridTemp != null)
        {
            uiGrid = gridTemp;
        }
        else
        {
            uiGrid = gameObject.AddComponent<UIGrid>();
        }
        if (uiGrid != null)
        {
            uiGrid.cellWidth = 210;
            uiGrid.cellHeight = 150;
        }
        UIDraggablePanel uiDragablePanel = gameObject.GetComponent<UIDraggablePanel>();
        if(uiDragablePanel == null)
        {
            uiDragablePanel = gameObject.AddComponent<UIDraggablePanel>();
        }
        if (uiDragablePanel != null)
        {
            // A scale of (1,0,0) lets dragging move the panel only along x.
            uiDragablePanel.scale = new Vector3(1,0,0);
        }

	}

    public void Init(System.Collections.Generic.List<com.obrevel.xy.modules.game.data.GameAi> aiList)
	{
        
        UIPanel uiPanel = gameObject.GetComponent<UIPanel>();
        if (uiPanel != null)
        {
            uiPanel.clipping = UIDrawCall.Clipping.SoftClip;  // UIDrawCall.Clipping.SoftClip : 外圈有虚边界的剪裁，UIDrawCall.Clipping.HardClip : 硬质边界
            uiPanel.clipRange = new Vector4(185, 0, 600, 200);   // (0,0)clip中心，后两个是长宽
            
        }
        foreach (GameObject item in gameobjectToHide)
        {
            if(item != null)
            {
                item.SetActive(true);
            }
        }
        // If the prefab is missing, Init returns after the clipping and visibility changes and
        // creates no buttons.
        GameObject prefab = mAIButtonPrefab;

        
		if(prefab == null)
		{
			GameDebuger.Log("prefab == null");
            return;
		}

		// Buttons are parented to the object named "AIPanel", which UIAIOnClick treats as this
		// panel. gameobjectToHide needs at least two entries for the positions below.
		GameObject buttonPanel = GameObject.Find("AIPanel");
        buttonPanel.transform.localPosition = new Vector3(-381.5f, 10, 0);
		gameobjectToHide[0].transform.localPosition = new Vector3(-530, 10, 0);
		gameobjectToHide[1].transform.localPosition = new Vector3(130.01f, 10, 0);

		foreach (com.obrevel.xy.modules.game.data.GameAi item in aiList)
		{
			// Each instance must carry a UIAIButton, which receives its AI and this panel as
			// parent.
			GameObject button = NGUITools.AddChild(buttonPanel, prefab);
			UIAIButton uiAIButton = button.GetComponent<UIAIButton>();
			
			uiAIButton.Init(item, this);
		}
        // The grid arranges the new children into 210 by 150 cells on its next update.
        uiGrid.repositionNow = true;
	}
	
	public void DestroyAll()
	{
        GameObject aoe = GameObject.Find("Anchor-Left_Center");
        UILeftButtonPanel uiLeftPanel = aoe.GetComponent<UILeftButtonPanel>();

        foreach (GameObject item in uiLeftPanel.UIRightPanel)
        {
            if (item != null)
            {
                item.SetActive(false);
            }
        }

        foreach (GameObject item in gameobjectToHide)
        {
            if(item != null)
            {
                item.SetActive(false);
            }
        }

        // Destroy takes effect at the end of the frame, so the children are still counted until
        // then. A childCount check in the same frame, like the one in UIAIOnClick, still sees
        // them.
        int count = transform.childCount;
        for (int i = count - 1; i >= 0; i--)
        {
            Destroy(transform.GetChild(i).gameObject);
        }
	}

	// Update is called once per frame
	void Update () {
	
	}
}

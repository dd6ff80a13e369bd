/*
 * Opens and toggles the AI selection panel. The first click, while the "AIPanel" object has no
 * children, builds buttons from the AI list held by the left panel. Later clicks alternate between
 * hiding and showing every child of that panel and its gameobjectToHide objects, with isShow
 * recording the current state.
 */
using UnityEngine;
using com.obrevel.xy.modules.game.data;

public class UIAIOnClick : MonoBehaviour {
	private System.Collections.Generic.List<GameAi> _aiList;
    private bool isShow;
	// Use this for initialization
	void Start () {
		// isShow starts true, so the first click after the buttons exist hides them.
		isShow = true;
	}

    public void StopAnimation()
    {
        StopAllCoroutines();
    }

	public void OnClick()
	{
		GameObject leftPanel = GameObject.Find("Anchor-Left_Center");
		if(leftPanel != null) 
		{
			UILeftButtonPanel uiPanel = leftPanel.GetComponent<UILeftButtonPanel>();
			if(uiPanel != null)
			{
				// The list is read again on each click. If the left panel or its component is
				// missing, the previous list is kept, and it is null before any list has been
				// read.
				_aiList = uiPanel._gameAiList;
			}
		}

        GameObject aiPanelObj = GameObject.Find("AIPanel");
        
		Transform aiPanel = aiPanelObj != null ? aiPanelObj.transform : null;
		
		if(aiPanelObj != null)
		{
            // Building the buttons does not change isShow, so the click after a build hides the
            // panel.
            if (aiPanel.childCount == 0)
            {
                aiPanelObj.GetComponent<UISelectAIPanel>().Init(_aiList);
            }
            else if(isShow)
            {
                for (int i = 0; i < aiPanel.childCount;i++)
                {
                    aiPanel.GetChild(i).gameObject.SetActive(false);
                }
                foreach (GameObject item in aiPanelObj.GetComponent<UISelectAIPanel>().gameobjectToHide)
                {
                    item.SetActive(false);
                }
                isShow = false;
            }
            else
            {
                for (int i = 0; i < aiPanel.childCount; i++)
                {
                    aiPanel.GetChild(i).gameObject.SetActive(true);
                }
                foreach (GameObject item in aiPanelObj.GetComponent<UISelectAIPanel>().gameobjectToHide)
                {
                    item.SetActive(true);
                }
                isShow = true;
            }

			
		}
		
	}
}

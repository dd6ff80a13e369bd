/*
 * Implements one AI button in the AI selection panel. Init stores the GameAi and shows its name. A
 * click sends an AI-management request for the soldier of the monster stored on the left panel. It
 * then switches the battle camera to "ready" and tears down the AI and skill panels. Init must run
 * before a click, because the click reads ai.id.
 */
using UnityEngine;
using com.obrevel.xy.modules.game.data;

public class UIAIButton : MonoBehaviour {
	
	private UILabel label;
	private GameAi ai;
	private UISelectAIPanel parent;
	private BattleNetworkHandler battleNetworkHandler;
	// Use this for initialization
	void Start () {
	
	}
	
	public void Init(GameAi _ai, UISelectAIPanel _parent)
	{
		// Takes the first active UILabel on this object or its children and moves it to local z
		// -1.
		label = gameObject.GetComponentInChildren<UILabel>();
		label.transform.localPosition = new Vector3(0f,0f,-1f);
		ai = _ai;
		label.text = ai.name;
        parent = _parent;
	}
	
	void OnClick()
	{
		// Scene objects are looked up by name on each click. If the controller, the left panel or
		// its MonsterController is missing, the click does nothing.
		BattleController bc = GameObject.Find ("BattleController").GetComponent<BattleController>();
		UILeftButtonPanel leftPanel = GameObject.Find("Anchor-Left_Center").GetComponent<UILeftButtonPanel>();
		battleNetworkHandler = LayerManager.Instance.getBattleLayer().GetComponent<BattleNetworkHandler>();
		if (bc != null)
		{
			if(leftPanel == null){
				return;
			}
			if(leftPanel._mc == null){
				return;
			}

            if (battleNetworkHandler != null)
            {
			    // Uses the soldier id of the MonsterController that UILeftButtonPanel.InitPanel
			    // stored.
			    battleNetworkHandler.RequestAIManagement(leftPanel._mc.GetSoldierID(), ai.id);

                bc.SwitchCamera("ready");
                // Both panels are cleared only when a parent panel was passed to Init. The skill
                // panel is cleared only if an object named "SkillPanel" exists.
                if (parent != null)
                {
                    parent.DestroyAll();
                    GameObject skillPanelObj = GameObject.Find("SkillPanel");
                    if (skillPanelObj != null)
                    {
                        UISelectSkillPanel skillPanel = skillPanelObj.GetComponent<UISelectSkillPanel>();
                        skillPanel.DestroyAll();
                    }
                }
            }
		}
	}
}

/*
 * Holds the current pet's skill list, AI list and MonsterController for other panels to read, and
 * toggles the UIRightPanel objects. Start hides them. InitPanel shows them, writes the pet name
 * and stores the data that UIAIButton and UIAIOnClick later read.
 */
using UnityEngine;
using System.Collections.Generic;
using com.obrevel.xy.modules.game.data;
using com.obrevel.xy.modules.player.data;

public class UILeftButtonPanel : MonoBehaviour {

    public GameObject[] UIRightPanel;


    public List<Skill> _skillList;
    public List<GameAi> _gameAiList;
    public MonsterController _mc;
		
	// Use this for initialization
	void Start () {

        foreach (GameObject item in UIRightPanel)
        {
            if(item == null)
            {
                continue;
            }
            item.SetActive(false);
        }
	}

    public void InitPanel(List<Skill> skillList, string petName, List<GameAi> gameAiList, MonsterController mc)
    {
        foreach (GameObject item in UIRightPanel)
        {
            if (item == null)
            {
                continue;
            }
            item.SetActive(true);
        }
        // UIRightPanel needs at least three entries, and the third must carry the UILabel that
        // shows the pet name.
        UILabel uiLabel = UIRightPanel[2].GetComponent<UILabel>();

        uiLabel.text = petName;
        _skillList = skillList;
        _gameAiList = gameAiList;
        // UIAIButton reads the soldier id from this controller, and its click does nothing while
        // this field is null.
        _mc = mc;
    }
	
}

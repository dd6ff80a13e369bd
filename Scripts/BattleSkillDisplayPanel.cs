/*
 * Shows a skill name on a panel that fades out by itself: SetText fills the child label and makes
 * the panel fully opaque, and Update lowers the alpha each frame until it reaches zero.
 */
using UnityEngine;

public class BattleSkillDisplayPanel : MonoBehaviour {

    private UIPanel uiPanel;
    private UILabel skillLabel;

	// Use this for initialization
	void Start () {
		
	    uiPanel = gameObject.GetComponent<UIPanel>();
        if(uiPanel == null)
        {           
            return;
        }

        skillLabel = gameObject.GetComponentInChildren<UILabel>();
        if (skillLabel == null)
        {
            return;
        }
                
        // The panel starts hidden until the first SetText call.
        uiPanel.alpha = 0;
	}

    public void SetText(string text)
    {
        if (text == null)
            return;

        skillLabel.text = text;
        uiPanel.alpha = 1;        
    }
	
	// Update is called once per frame
	void Update () 
    {
	    if (uiPanel.alpha == 0)
            return;

        // At a quarter of deltaTime per frame, a fade from 1 down to 0 takes about four seconds.
        uiPanel.alpha -= Time.deltaTime/4;
        if (uiPanel.alpha < 0)
            uiPanel.alpha = 0;
	}
}

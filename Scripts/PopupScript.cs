/*
 * Controls the battle command buttons: Start finds them by name under the InstructionPanel child
 * and caches their panels, and the Show methods turn single buttons on or off subject to each
 * AlwaysHide flag. HideAndMove and ShowUP set a fade direction that Update applies to a circle
 * sprite and copies to the cached panels. Two coroutines pulse the battle and battle-end buttons
 * by toggling scale and alpha every quarter second.
 */
using UnityEngine;
using System.Collections;

public class PopupScript : MonoBehaviour 
{
    public GameObject InstructionPanel;//号令按钮所在的父物体

    public GameObject buttonGroup; //按钮组（战斗，逃跑，战斗结束，捕捉）

    public bool showOK;  
  
    public GameObject BattleButton;
    public GameObject SwitchPetButton;
    public GameObject EscapeButton;
    public GameObject BattleEndButton;
    public GameObject CatchPetButton;
    public GameObject Trusteeship_btn;//托管按钮
    public GameObject TacticsButton;
    public GameObject ReturnButton;
    public GameObject EndButton;
    public GameObject WacthEndBtn;
    private UILabel label;

    public bool AlwaysHideRunBtn;
    public bool AlwaysHideSwitchPetBtn;
    public bool AlwaysHideTacticsButton;
    public bool AlwaysHideTrusteeshipButton;
    public bool AlwaysHideBattleEndBtn;
    public bool AlwaysHideCatchPetButton;
    public bool AlwaysHideEndButton;
    public bool AlwaysHideWacthEndButton;

    public GameObject instructionPanel;
    public UISprite circleSprite;
    /// <summary>
    /// These panels are filled in Start from the buttons found by name.
    /// </summary>
    private UIPanel switchPetSprite;
    private UIPanel battleSprite;
    private UIPanel escapeSprite;
    private UIPanel battleEndSprite;
    private UIPanel catchPetSprite;

    /// <summary>
    /// Fade direction for Update: 1 fades in, -1 fades out and 0 means idle; Update sets it back to
    /// 0 once the alpha reaches a limit.
    /// </summary>
    private float direction;

	// Use this for initialization
	void Start () 
    {        
        // These assignments run at Start and replace any Inspector values, so the battle-end and
        // watch-end buttons start forced hidden; AlwaysHideTacticsButton and
        // AlwaysHideTrusteeshipButton are not touched here.
        showOK = false;
		AlwaysHideRunBtn=false;
		AlwaysHideSwitchPetBtn=false;
		AlwaysHideBattleEndBtn=true;
		AlwaysHideCatchPetButton=false;
		AlwaysHideEndButton = false;
		AlwaysHideWacthEndButton = true;

        Transform myT = transform;

        // A popup with no children, or without an InstructionPanel child, returns before the
        // lookup and before the pet-team check below, keeping its Inspector references.
        if (myT.GetChildCount() <= 0)
        {
            return;
        }

        Transform groupT = myT.FindChild("InstructionPanel");
        if (groupT == null)
        {
            return;
        }

        int count = groupT.GetChildCount();
        for (int i = 0; i < count; i++)
        {
            Transform buttonT = groupT.GetChild(i);
            if (buttonT == null)
            {
                continue;
            }

            // Only these five names are matched and other children are ignored, so the remaining
            // button fields keep their Inspector values.
            if (buttonT.name == "SwitchPetButton")
            {
                SwitchPetButton = buttonT.gameObject;
                switchPetSprite = buttonT.gameObject.GetComponent<UIPanel>();
            }
            else if (buttonT.name == "BattleButton")
            {
                BattleButton = buttonT.gameObject;
                battleSprite = buttonT.gameObject.GetComponent<UIPanel>();
            }
            else if (buttonT.name == "EscapeButton")
            {
                EscapeButton = buttonT.gameObject;
                escapeSprite = buttonT.gameObject.GetComponent<UIPanel>();
            }
            else if (buttonT.name == "BattleEndButton")
            {
                BattleEndButton = buttonT.gameObject;
                battleEndSprite = buttonT.gameObject.GetComponent<UIPanel>();
            }
            else if (buttonT.name == "CatchPetButton")
            {
                CatchPetButton = buttonT.gameObject;
                catchPetSprite = buttonT.gameObject.GetComponent<UIPanel>();
            }
        }

        // At this point the switch-pet button follows the pet-team permission alone, regardless of
        // AlwaysHideSwitchPetBtn.
        if (FunctionPermissionConst.petTeam())
        {
            NGUITools.SetActive(SwitchPetButton, true);
        }
        else
        {
            NGUITools.SetActive(SwitchPetButton, false);
        }
	}
    //闪烁效果 开始
    public void StartButtonEffect()
    {  
        // Started by name so StopButtonEffect can end it with StopCoroutine and the same string;
        // Unity stops coroutines by name only when they were started by name.
        StartCoroutine("ButtonEffect");
    }
    //闪烁效果 关闭
    public void StopButtonEffect()
    {        
        StopCoroutine("ButtonEffect");
        if (BattleButton == null)
        {
            return;
        }
        UISprite sprite = BattleButton.GetComponentInChildren<UISprite>();
        if (sprite == null)
        {
            return;
        }
        // The sprite is left switched on after the pulse stops, while the scale and alpha from the
        // last pulse step stay as they were.
        sprite.active = true;
    }
    //闪烁效果 方法（通过改变按钮的大小和alpha做的动画）
    private IEnumerator ButtonEffect()
    {
        bool show = false;

        if (BattleButton == null)
        {
            yield break;
        }

        UISprite sprite = BattleButton.GetComponentInChildren<UISprite>();

        if (sprite == null)
        {
            yield break;
        }

        // Alternates every 0.25 seconds between full alpha at 1.2x scale and 0.78 alpha at normal
        // scale, so one full pulse takes half a second; it runs until stopped.
        while (true)
        {
            if (show)
            {
                sprite.alpha = 1;
                // The scale is applied to the sprite's panel transform, so everything under that
                // panel grows with it.
                sprite.panel.transform.localScale = new Vector3(1.2f, 1.2f, 1);
            }
            else
            {
                sprite.alpha = 0.78f;
                sprite.panel.transform.localScale = new Vector3(1, 1, 1);
            }
            yield return new WaitForSeconds(0.25f);
            show = !show;
        }
    }

    //结束战斗按钮
    private void StartEndButtonEffect()
    {        
        StartCoroutine("EndButtonEffect");
    }

    private IEnumerator EndButtonEffect()
    {
        bool show = false;

        // Same pulse as ButtonEffect, applied to the battle-end button.
        if (BattleEndButton == null)
        {
            yield break;
        }

        UISprite sprite = BattleEndButton.GetComponentInChildren<UISprite>();
        if (sprite == null)
        {
            yield break;
        }

        while (true)
        {
            if (show)
            {
                sprite.alpha = 1;
                sprite.panel.transform.localScale = new Vector3(1.2f, 1.2f, 1);
            }
            else
            {
                sprite.alpha = 0.78f;
                sprite.panel.transform.localScale = new Vector3(1, 1, 1);
            }
            yield return new WaitForSeconds(0.25f);
            show = !show;
        }
    }

    private void StopEndButtonEffect()
    {        
        StopCoroutine("EndButtonEffect");
    }

    public void HideAndMove()
    {        
        StopButtonEffect();
        StopEndButtonEffect();

        // Both pulses stop and a fade-out starts; the buttons stay active, and Update only lowers
        // their alpha.
        direction = -1;        
    }
	    
    public void ShowUP()
    {
        // Starts the fade-in and reactivates each button whose AlwaysHide flag allows it; the
        // battle button itself is not toggled here.
        direction = 1;
        if (FunctionPermissionConst.petTeam()&&SwitchPetButton!=null)
            NGUITools.SetActive(SwitchPetButton, true);        
        if (!AlwaysHideRunBtn && EscapeButton != null)
            NGUITools.SetActive(EscapeButton, true);
        if (!AlwaysHideBattleEndBtn && BattleEndButton != null)
            NGUITools.SetActive(BattleEndButton, true);        
        if (!AlwaysHideCatchPetButton && CatchPetButton != null)
            NGUITools.SetActive(CatchPetButton, true);        
        if (!AlwaysHideWacthEndButton && WacthEndBtn != null)
			NGUITools.SetActive(WacthEndBtn, true);
        // Runs after the permission check above, so the switch-pet button's final state follows
        // AlwaysHideSwitchPetBtn together with the pet-team permission.
        if (SwitchPetButton != null)
        {
            NGUITools.SetActive(SwitchPetButton, !AlwaysHideSwitchPetBtn && FunctionPermissionConst.petTeam());
        }

        // These go through the Show methods, which apply their own AlwaysHide flags.
        ShowConsignmentButton(true);
        ShowTacticsButton(true);
        ShowEndButton(true);
        showOK = false;
    }

    public void SetConsigmentButtonState(ConsigmentButtonState cbs)
    {
        if (Trusteeship_btn == null)
        {
            return;
        }

        Transform sprT = Trusteeship_btn.transform.FindChild("Trusteeship");

        UISprite spr = sprT.GetComponent<UISprite>();
        if (spr == null)
        {
            return;
        }

        // Other values leave the sprite as it is; MakePixelPerfect resizes it to match the new
        // sprite.
        if(cbs == ConsigmentButtonState.CBS_ACTIVE)
        {
            spr.spriteName = "ConsignmentActive";
            spr.MakePixelPerfect();
        }
        else if(cbs == ConsigmentButtonState.CBS_DEACTIVE)
        {
            spr.spriteName = "ConsignmentDeactive";
            spr.MakePixelPerfect();
        }
    }

    public void ShowConsignmentButton(bool active)
    {
        if (Trusteeship_btn == null)
        {
            return;
        }

        // The AlwaysHide flag overrides the caller, so a request to show becomes a request to
        // hide.
        if (AlwaysHideTrusteeshipButton)
        {
            active = false;
        }

        // SetActive is called only when the state actually changes, so repeated calls with the
        // same value do nothing.
        if (active != Trusteeship_btn.activeSelf)
        {
            NGUITools.SetActive(Trusteeship_btn, active);
        }
    }

    public void ShowTacticsButton(bool active)
    {
        if (TacticsButton == null)
        {
            return;
        }

        if (AlwaysHideTacticsButton)
        {
            active = false;
        }

        if (active != TacticsButton.activeSelf)
        {
            NGUITools.SetActive(TacticsButton, active);
        }
    }

    public void ShowCatchPetButton(bool active)
    {
        if (CatchPetButton == null)
        {
            return;
        }

        if (AlwaysHideCatchPetButton)
        {
            active = false;
        }

        if (active != CatchPetButton.activeSelf)
        {
            NGUITools.SetActive(CatchPetButton, active);
        }
    }

    public void ShowReturnButton(bool active)
    {
        if (ReturnButton == null)
        {
            return;
        }

        // Unlike the other Show methods, the return button has no AlwaysHide flag and follows the
        // caller directly.
        if (active != ReturnButton.activeSelf)
        {
            NGUITools.SetActive(ReturnButton, active);
        }
    }

    public void ShowEndButton(bool active)
    {
        if (EndButton == null)
        {
            return;
        }

        if (AlwaysHideEndButton)
        {
            active = false;
        }

        if (active != EndButton.activeSelf)
        {
            NGUITools.SetActive(EndButton, active);
        }
    }

    public void ShowWatchBtn(bool active)
    {
        if (WacthEndBtn == null)
        {
            return;
        }

        if (AlwaysHideWacthEndButton)
        {
            active = false;
        }

        if (active != WacthEndBtn.activeSelf)
        {
            NGUITools.SetActive(WacthEndBtn, active);
        }

    }

    public void ShowSwitchPetButton(bool active)
    {
        if (SwitchPetButton == null)
        {
            return;
        }

        if (AlwaysHideSwitchPetBtn)
        {
            active = false;
        }

        if (active != SwitchPetButton.activeSelf)
        {
            NGUITools.SetActive(SwitchPetButton, active);
        }
    }

    public void ShowBattleEndButton(bool active)
    {
        if (BattleEndButton == null)
        {
            return;
        }

        if (AlwaysHideBattleEndBtn)
        {
            active = false;
        }

        // The pulse is started or stopped only on a real change, so calling this repeatedly with
        // true does not launch extra coroutines.
        if (active != BattleEndButton.activeSelf)
        {
            NGUITools.SetActive(BattleEndButton, active);

            if (active)
            {
                StartEndButtonEffect();
            }
            else
            {
                StopEndButtonEffect();
            }
        }
    }


	public enum ConsigmentButtonState
	{
		CBS_ACTIVE=0,
		CBS_DEACTIVE,
	}

	
	/// <summary>
	/// Swaps the battle button's icon between two sprites and writes the size into localScale: 148
	/// by 52 when ready, 126 by 40 otherwise.
	/// </summary>
	public void ShowBattleStartButtonStatus(bool ready)
	{
		if(battleSprite != null)
		{
            UISprite icon = battleSprite.transform.GetComponentInChildren<UISprite>();
			if(icon != null)
			{
				if(ready)
				{
					icon.spriteName = "BattleStart1";
					icon.transform.localScale = new Vector3(148, 52, 0);
				}
				else
				{
					icon.spriteName = "BattleStart2";
					icon.transform.localScale = new Vector3(126, 40, 0);
				}
			}			
		}
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (direction == 0)
        {
            return;
        }

        // Without circleSprite nothing fades and direction stays set.
        if (circleSprite != null)
        {
            // At two units per second a fade from 0 to 1, or back, takes half a second.
            circleSprite.alpha += direction * Time.deltaTime * 2;

            // Clamping also ends the fade by zeroing direction, so Update does nothing until
            // HideAndMove or ShowUP is called again.
            if (circleSprite.alpha > 1)
            {
                circleSprite.alpha = 1;
                direction = 0;
            }
            else if (circleSprite.alpha < 0)
            {
                circleSprite.alpha = 0;
                direction = 0;
            }

            // The switch-pet, battle, escape and catch-pet panels copy the circle's alpha, so they
            // fade in step with it.
            if (switchPetSprite != null)
            {
                switchPetSprite.alpha = circleSprite.alpha;
            }

            if (battleSprite != null)
            {
                battleSprite.alpha = circleSprite.alpha;
            }

            if (escapeSprite != null)
            {
                escapeSprite.alpha = circleSprite.alpha;
            }

            if (catchPetSprite != null)
            {
                catchPetSprite.alpha = circleSprite.alpha;
            }

        }
	}
}

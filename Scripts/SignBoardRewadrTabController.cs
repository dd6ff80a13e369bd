/*
 * Accumulate-days tab button. SetData stores a CheckInAccumulate entry and a click callback and
 * shows the entry id as the day count; NGUI's OnClick hands this tab to the callback, and
 * SetSelelct toggles the three highlight sprites.
 */
using UnityEngine;
using com.obrevel.xy.modules.player.data;

public class SignBoardRewadrTabController : MonoBehaviour
{
	public UISprite leftMark;
	public UISprite rightMark;
	public UILabel dayLbl;
	public UISprite bottomSprite;

	public CheckInAccumulate checkInAccumulate;

    public delegate void CallBackClickTabBtn(SignBoardRewadrTabController _temp);
	CallBackClickTabBtn callBackClickTabBtn;

	// Use this for initialization
	void Start()
	{
	}

	public void SetData(CheckInAccumulate _checkInAccumulate, CallBackClickTabBtn _callBackClickTabBtn)
	{
		checkInAccumulate = _checkInAccumulate;
		callBackClickTabBtn = _callBackClickTabBtn;

		dayLbl.text = I18nMessagesManager.gettext("累签[2aff00]") + checkInAccumulate.id + I18nMessagesManager.gettext("[-]天");
	}


	void OnClick()
	{
		// Clicks before SetData do nothing, because no callback is stored yet.
		if (callBackClickTabBtn != null)
		{
			callBackClickTabBtn(this);
		}
	}

	public void SetSelelct(bool b)
	{
		leftMark.gameObject.SetActive(b);
		rightMark.gameObject.SetActive(b);
		bottomSprite.gameObject.SetActive(b);
	}



}

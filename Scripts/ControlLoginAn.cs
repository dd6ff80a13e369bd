/*
 * Drives the login screen's forward and back transitions. A tap on this object or on the account
 * button plays the slide-in animations and moves the quick and account backgrounds apart, then
 * opens the input panel after 4.5 s. The quick button logs straight in when saved values allow it
 * and otherwise takes the same path. lastDoStr records which sub-panel (login, register or
 * precinct) was entered last, and OnClickBack reads it to undo only that step, or, when it is
 * empty, rewinds the whole animation. Start must run first, because it caches the three button
 * backgrounds and the back button's resting position that the later tweens use.
 */
using System;
using cn.gecko.commons.data;

using UnityEngine;
using cn.gecko.commons;
using System.Diagnostics;
using Debug = UnityEngine.Debug;

public class ControlLoginAn : MonoBehaviour
{
	//Login2界面相关
	public Animation InputBackgroundSprite;
	public Animation LeftRingSprite;
	public Animation LineSprite;
	public Animation Login2Sprite;
	public Animation LoginButton;
	public Animation RegisterButton;
	public Animation RightRingSprite;
	public Animation login2;
	public GameObject serverSelectPanel;
	public GameObject quickLoginButton;
	public GameObject accountLoginButton;
	public GameObject backBtn;
	private GameObject quickBg;
	private GameObject accountBg;
	private GameObject backBtnBg;
	private string lastDoStr;

	public GameObject InputPanel;
	public GameObject RegisterPanel;
	public GameObject PrecinctPanel;

	private Vector3 BackBtnBGVector3;

	public UILabel userNameInputLbl;
	public GameObject LoginButtonObj;
	public GameObject RegisterButtonObj;
	public UICheckbox CheckBoxObj;
	public string IMEIStr;
    private string checkStr;
	private GameObject loginManager;
	void Awake()
	{
	}
	
	// Use this for initialization
	void Start()
	{
		// Prefills the name from the "lastUserName" preference, which is empty on a first launch;
		// OnClickLoginBtn refuses an empty name.
		userNameInputLbl.text = PlayerPrefs.GetString("lastUserName");
		
		quickBg = quickLoginButton.transform.FindChild("Background").gameObject;
		if(quickBg == null)
		{
			GameDebuger.Log("Can't Find quickBg");
		}
		
		accountBg = accountLoginButton.transform.FindChild("Background").gameObject;
		if(accountBg == null)
		{
			GameDebuger.Log("Can't Find accountBg");
		}
		
		backBtnBg = backBtn.transform.FindChild("Background").gameObject;
		if(backBtnBg == null)
		{
			GameDebuger.Log("Can't Find backBtnBg");
		}
		
		loginManager = GameObject.Find("LoginManager");
		if(loginManager == null)
		{
			GameDebuger.Log("Can't Find LoginManager");
		}

		// Keeps the back background's designed position, then parks it at x -110.74;
		// PlayLoginAnimation later slides it back to this stored x.
		BackBtnBGVector3 = backBtnBg.transform.localPosition;
		
		backBtnBg.transform.localPosition = new Vector3(-110.74f, 0, 0);
		
	}
	
	// Update is called once per frame
	void Update()
	{
	}
	
	/// <summary>
	/// Click handler on this object: starts the forward animation, then turns off the three entry
	/// colliders and turns on only the back button's, so only back takes taps while the panel is
	/// open.
	/// </summary>
	void OnClick()
	{		
		PlayLoginAnimation("ClickThis");
		
		transform.GetComponent<BoxCollider>().enabled = false;
		quickLoginButton.GetComponent<BoxCollider>().enabled = false;
		accountLoginButton.GetComponent<BoxCollider>().enabled = false;
		backBtn.GetComponent<BoxCollider>().enabled = true;
		// The sprite name is the enum member's integer value written as a decimal string, not the
		// member's name.
		RegisterButtonObj.transform.FindChild("Background").GetComponent<UISlicedSprite>().spriteName = ((int)UIHead.SpriteName.Zc_Biaohuangdiankuang).ToString();
		LoginButtonObj.transform.FindChild("Background").GetComponent<UISlicedSprite>().spriteName = ((int)UIHead.SpriteName.Zc_Biaohuangdiankuang1).ToString();
	}
	
	/// <summary>
	/// Hides login2 and plays the default clip of each of the seven Animation fields. Each call
	/// moves the quick and account backgrounds 200 units from wherever they currently are, so only
	/// OnClickBack's reset to x 0 restores the starting layout.
	/// </summary>
	void PlayLoginAnimation(string clickStr)
	{
		login2.gameObject.SetActive(false);
		
		InputBackgroundSprite.Play();
		LeftRingSprite.Play();
		LineSprite.Play();
		Login2Sprite.Play();
		LoginButton.Play();
		RegisterButton.Play();
		RightRingSprite.Play();
		
		iTween.MoveTo(quickBg,iTween.Hash("x", quickBg.transform.localPosition.x - 200f,"time",1f,"isLocal",true));
		iTween.MoveTo(accountBg,iTween.Hash("x", accountBg.transform.localPosition.x + 200f,"time",1f,"isLocal",true));
		// The back background returns after a 4 s delay and arrives at about 5 s, just after the
		// panel is initialized at 4.5 s.
		iTween.MoveTo(backBtnBg,iTween.Hash("x", BackBtnBGVector3.x,"time",1f,"delay",4f,"isLocal",true));
		

		// clickStr picks the follow-up: "ClickThis" or the account string schedule InitInPutPanel,
		// the quick string schedules InitServerPanel, and any other value schedules nothing.
		if(clickStr == "ClickThis" || clickStr == "OnClickaccountLoginButton")
			Invoke("InitInPutPanel",4.5f);
		else if(clickStr == "OnClickquickLoginButton")
			Invoke("InitServerPanel",4.5f);
	}
	
	/// <summary>
	/// Adds a fresh collider on each call; OnClickBack destroys it, which keeps one collider per
	/// forward pass. The register button's own collider, turned off by OnClickBack, is turned on.
	/// </summary>
	void InitInPutPanel()
	{
		InputPanel.SetActive(true);

		RegisterButtonObj.GetComponent<BoxCollider>().enabled = true;
		LoginButtonObj.AddComponent<BoxCollider>();
		BoxCollider collider = LoginButtonObj.GetComponent<BoxCollider>();
		collider.center =  new Vector3(220,0,0);
		collider.size = new Vector3(103.84f,161.98f,5);
		UIButtonMessage message = LoginButtonObj.GetComponent<UIButtonMessage>();
		message.target = gameObject;
		message.functionName = "OnClickLoginBtn";
	}

	/// <summary>
	/// In non-release builds, draws a button that copies non-empty clipboard text into the name
	/// label and then restarts the game; the restart happens even when the clipboard is empty.
	/// </summary>
	private void OnGUI()
	{
		if (!Version.Release)
		{
			GUILayout.Space(20);
			if (GUILayout.Button(I18nMessagesManager.gettext("使用粘贴板的Token登录")))
			{
				string clipBoard = AppUtils.clipBoard;
				if (!string.IsNullOrEmpty(clipBoard))
				{
					userNameInputLbl.text = clipBoard;
				}
				ObrevelSdk.RestartGame();
			}
		}
	}

	/// <summary>
	/// Ignores an empty name. Otherwise it records the step so OnClickBack can reopen the input
	/// panel, hides this object and hands over to Login's server list.
	/// </summary>
	void OnClickLoginBtn()
	{
		if (userNameInputLbl.text.Length == 0)
		{
			return;
		}
		GameDebuger.Log("OnClickLoginBtn");		
		
		lastDoStr = "OnClickLoginBtn";
		gameObject.SetActive(false);
		loginManager.GetComponent<Login>().ShowServerList();
	}
	
	/// <summary>
	/// Opens the register panel and reroutes the login button to OnClickComplete with child sprite
	/// "17"; OnClickBack's register branch restores "7" and OnClickLoginBtn.
	/// </summary>
	void OnClickRegisterBtn()
	{
		GameDebuger.Log("OnClickRegisterBtn");	
		InputPanel.SetActive(false);
		RegisterPanel.SetActive(true);		
		LoginButtonObj.transform.GetChild(0).GetComponent<UISlicedSprite>().spriteName = "17";
		UIButtonMessage message = LoginButtonObj.GetComponent<UIButtonMessage>();
		
		message.target = gameObject;
		message.functionName = "OnClickComplete";
		lastDoStr = "OnClickRegisterBtn";
	}
	
	/// <summary>
	/// Only logs; the register panel's login button is routed here.
	/// </summary>
	void OnClickComplete()
	{
		GameDebuger.Log("OnClickComplete");	
	}
	
	/// <summary>
	/// Same collider setup as InitInPutPanel, but it shows no panel and leaves the button's message
	/// target unchanged.
	/// </summary>
	void InitServerPanel()
	{		
		RegisterButtonObj.GetComponent<BoxCollider>().enabled = true;
		LoginButtonObj.AddComponent<BoxCollider>();
		BoxCollider collider = LoginButtonObj.GetComponent<BoxCollider>();
		collider.center =  new Vector3(220,0,0);
		collider.size = new Vector3(103.84f,161.98f,5);	
	}
	
	void OnClickBeginBtn()
	{
		GameDebuger.Log("OnClickBeginBtn");	
	}
	
	void OnClickPrecinctBtn()
	{
		GameDebuger.Log("OnClickPrecinctBtn");	

		PrecinctPanel.SetActive(true);
		lastDoStr = "OnClickPrecinctBtn";
	}
	
	/// <summary>
	/// Logs in directly only when all three hold: a saved user name, a saved server name, and a
	/// server that ServerConfig resolves by that name. Otherwise it falls back to OnClick, whose
	/// "ClickThis" leads to the input panel.
	/// </summary>
	void OnClickquickLoginButton()
	{
		if (PlayerPrefs.GetString("lastUserName").Length > 0
			&& PlayerPrefs.GetString("lastServerName").Length > 0
			&& ServerConfig.GetServerInfo(PlayerPrefs.GetString("lastServerName")) != null) {
			loginManager.GetComponent<Login>().OnLoginClick();
			return;
		}

		OnClick();
	}
	
	/// <summary>
	/// Same collider and sprite setup as OnClick, done before the animation starts rather than
	/// after; it also ends in InitInPutPanel.
	/// </summary>
	void OnClickaccountLoginButton()
	{
		transform.GetComponent<BoxCollider>().enabled = false;
		quickLoginButton.GetComponent<BoxCollider>().enabled = false;
		accountLoginButton.GetComponent<BoxCollider>().enabled = false;
		backBtn.GetComponent<BoxCollider>().enabled = true;
		RegisterButtonObj.transform.FindChild("Background").GetComponent<UISlicedSprite>().spriteName = ((int)UIHead.SpriteName.Zc_Biaohuangdiankuang).ToString();
		LoginButtonObj.transform.FindChild("Background").GetComponent<UISlicedSprite>().spriteName = ((int)UIHead.SpriteName.Zc_Biaohuangdiankuang1).ToString();
		
		PlayLoginAnimation("OnClickaccountLoginButton");

	}
	
	/// <summary>
	/// Public entry that undoes one step per call, reactivating this object first because
	/// OnClickLoginBtn hid it.
	/// </summary>
	public void OnClickBack()
	{	
		gameObject.SetActive(true);
		
		if(lastDoStr == "OnClickPrecinctBtn")
		{
			InputPanel.SetActive(true);
			PrecinctPanel.SetActive(false);
			lastDoStr = string.Empty;
		}
		else if(lastDoStr == "OnClickRegisterBtn")
		{
			InputPanel.SetActive(true);
			RegisterPanel.SetActive(false);
			// Undoes OnClickRegisterBtn's changes: sprite "7" and routing back to OnClickLoginBtn.
			LoginButtonObj.transform.GetChild(0).GetComponent<UISlicedSprite>().spriteName = "7";
			UIButtonMessage message = LoginButtonObj.GetComponent<UIButtonMessage>();
			
			message.target = gameObject;
			message.functionName = "OnClickLoginBtn";
			lastDoStr = string.Empty;			
		}
		else if(lastDoStr == "OnClickLoginBtn")
		{
			InputPanel.SetActive(true);
			RegisterPanel.SetActive(false);
			lastDoStr = string.Empty;
			UIButtonMessage message = LoginButtonObj.GetComponent<UIButtonMessage>();
			
			message.target = gameObject;
			message.functionName = "OnClickLoginBtn";
			// Puts the login button's background alpha back to fully opaque on return from the
			// server list.
			LoginButtonObj.transform.FindChild("Background").GetComponent<LoginButtonColorAnimation>().alpha = 1f;
		}
		else
		{
			// lastDoStr is empty, so this branch rewinds the whole forward transition.
			GameDebuger.Log("OnClickBack");	
			// Cancels any panel initialization still pending, so a back tap within 4.5 s doesn't
			// open a panel after the rewind.
			CancelInvoke("InitInPutPanel");
			CancelInvoke("InitServerPanel");
			transform.GetComponent<BoxCollider>().enabled = true;
			quickLoginButton.GetComponent<BoxCollider>().enabled = true;
			accountLoginButton.GetComponent<BoxCollider>().enabled = true;

			backBtn.GetComponent<BoxCollider>().enabled = false;
			
			InputBackgroundSprite.Play("InputBackgroundSprite_backAnim");
			LeftRingSprite.Play("LeftRing_backAnim");
			Login2Sprite.Play("Login2Sprite_backAnim");
			LoginButton.Play("LoginButton_backAnim");
			RegisterButton.Play("RegisterButton_backAnim");
			RightRingSprite.Play("RightRing_backAnim");
			
			// The two backgrounds return to x 0 after 0.5 s, while the back background slides to
			// 120 left of its stored position.
			iTween.MoveTo(quickBg,iTween.Hash("x", 0,"time",1f,"delay",0.5f,"isLocal",true));
			iTween.MoveTo(accountBg,iTween.Hash("x", 0,"time",1f,"delay",0.5f,"isLocal",true));
			iTween.MoveTo(backBtnBg,iTween.Hash("x", BackBtnBGVector3.x-120f,"time",1f,"isLocal",true));
			
			// Removes the collider added in InitInPutPanel or InitServerPanel so the next forward
			// pass can add it again; the register button's own collider is only turned off, and
			// the next forward pass turns it on.
			Destroy(LoginButtonObj.GetComponent<BoxCollider>());
			RegisterButtonObj.GetComponent<BoxCollider>().enabled = false;
			
			InputPanel.SetActive(false);
			RegisterPanel.SetActive(false);
			PrecinctPanel.SetActive(false);

			// With no target, the login button sends nothing until InitInPutPanel sets the target
			// again.
			LoginButtonObj.GetComponent<UIButtonMessage>().target = null;
		}
	}

	void OnActivate()
	{
	}

	
}

/*
 * Exposes the GM/dev account fields as static strings, refreshed from the inputs every frame so
 * other code reads the latest typed values. Start picks the layout by client mode: test shows only
 * the name, loaded from "dev_name"; gmtest fills all three fields from saved preferences; any
 * other mode deactivates the object, so Update never copies the values.
 */
using System;
using System.Text;

using UnityEngine;




public class GmAccountInputController : MonoBehaviour 
{
	public static string name;
	public static string password;
	public static string uid;

	public UIInput nameInput;
	public UIInput passwordInput;
	public UIInput uidInput;

	// Use this for initialization
	void Start()
	{
		if (Version.ClientMode == AgencyPlatform.ClientMode_test)
		{
			nameInput.text = PlayerPrefs.GetString("dev_name");
			passwordInput.gameObject.SetActive(false);
			uidInput.gameObject.SetActive(false);
		}
		else if (Version.ClientMode == AgencyPlatform.ClientMode_gmtest)
		{
			nameInput.text = PlayerPrefs.GetString("gm_name");
			passwordInput.text = PlayerPrefs.GetString("gm_password");
			uidInput.text = PlayerPrefs.GetString("gm_uid");
		}
		else
		{
			this.gameObject.SetActive(false);
		}
	}

	// Update is called once per frame
	void Update()
	{
		// Copies every frame while active.
		name = nameInput.text;
		password = passwordInput.text;
		uid = uidInput.text;
	}

	private void OnGUI()
	{
		// Test-mode clipboard button: unlike the login screen's button, it fills only the name and
		// restarts nothing.
		if (Version.ClientMode == AgencyPlatform.ClientMode_test)
		{
			GUILayout.Space(20);
			if (GUILayout.Button(I18nMessagesManager.gettext("使用粘贴板的Token登录")))
			{
				string clipBoard = AppUtils.clipBoard;
				if (!string.IsNullOrEmpty(clipBoard))
				{
					nameInput.text = clipBoard;
				}
			}
		}
	}
}

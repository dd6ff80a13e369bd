/*
 * Gift-code window that sends the typed code to the server, shows a success tip on reply, and
 * closes.
 */
using UnityEngine;

using com.obrevel.xy.services;
using cn.gecko.broadcast;

public class AuthcodeWinController : MonoBehaviour {

	public UILabel strAuthcodeLabel;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void OnGain() {
		ServiceRequestAction.requestServer(AuthcodeService.gain(strAuthcodeLabel.text), "", (GeneralResponse e) => {
			TipManager.AddGreenTip(I18nMessagesManager.gettext("领取礼品成功"));
		});
		
		// Closes at once, without waiting for the reply.
		ProxyAuthcodeModule.Close();
	}
	
	public void OnClose()
	{
		ProxyAuthcodeModule.Close();
	}
}

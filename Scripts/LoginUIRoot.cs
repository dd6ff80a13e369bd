/*
 * On Start, hands this scene's loading and login UI references to the Login component on
 * "LoginManager" and asks it to check the login. When that object is absent, nothing is wired and
 * CheckLogin isn't called.
 */
using UnityEngine;




public class LoginUIRoot : MonoBehaviour {

	public UILabel loadingLabel;
	
	public GameObject circleSpirte;
	public UISprite aphlaSprite;
	
	public GameObject loginingPanel;
	
	public GameObject effectGO;

	public GameObject loginBtn;

	public GameObject serverPanel;

	// Use this for initialization
	void Start () {
		GameObject login = GameObject.Find("LoginManager");
		if(login == null)
		{
			return;
		}
		Login login2 = login.GetComponent<Login>();
		login2.loadingLabel = this.loadingLabel;
		login2.loginingPanel = this.loginingPanel;
		login2.circleSpirte = this.circleSpirte;
		login2.aphlaSprite = this.aphlaSprite;
		login2.effectGO = this.effectGO;
		login2.serverPanel = serverPanel;
		login2.loginBtn = loginBtn;
        // Called only after all seven references are assigned.
        login2.CheckLogin();
	}
}

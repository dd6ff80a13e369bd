/*
 * Runs the login screen, from spawning its UI to handing control to AppManager. StartLogin creates
 * or reactivates the persistent login object, and Start wires LoginManager callbacks before
 * CheckLogin loads the server configuration. When the server list returns, test modes show it
 * directly; other modes go through the service provider SDK, whose callbacks lead back to the
 * server list. A chosen server and LoginTo start LoginManager. Progress text and percent are
 * stored by the callbacks and drawn every frame by Update.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using com.obrevel.xy.modules.player.dto;

public class Login : MonoBehaviour,IServiceProviderCallback{

	public UILabel loadingLabel;
	public GameObject circleSpirte;
	public UISprite aphlaSprite;
	public GameObject loginingPanel;
	public GameObject serverPanel;
	public GameObject serverListPanel;
	public GameObject serverStartPanel;
	public GameObject loginBtn;
	public GameObject loginBtn_1;
	public GameObject loginBtn_qq;
	public GameObject loginBtn_wx;
	public GameObject effectGO;

	private string _loginMessage = string.Empty;
	private bool isLogined = false;
	private float _percent = 0;
	private LoginManager loginManager;
	private ServerInfo serverInfo= null;
	public static  GameObject LoginMangerGO;
	public static string LoginUIRootStr = "Prefabs/Module/LoginPrefab/LoginUIRootNew2";
	private GameObject WorldCamera;
	private AsyncOperation _plot_start_operation;



	/// <summary>
	/// The first call spawns the prefab and marks it DontDestroyOnLoad so it outlives scene loads.
	/// Later calls reuse it and call Start by hand, because Unity runs Start only once per
	/// component.
	/// </summary>
	public static void StartLogin(){
		if(LoginMangerGO == null){
			GameObject _gameObject = (GameObject)GameObject.Instantiate(ResourcePoolManager.Instance.SpawnUIPrefab(LoginUIRootStr));
			_gameObject.name = "LoginManager";
			_gameObject.transform.localPosition = Vector3.zero;
			_gameObject.transform.localRotation = Quaternion.identity;
			DontDestroyOnLoad(_gameObject);
			LoginMangerGO = _gameObject;

			UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("进入登录界面"));
		}else{
			LoginMangerGO.SetActive(true);
			Login main = LoginMangerGO.GetComponent<Login>();
			main.Start();
		}
	}
	void Start(){
		Debug.Log("Login Start...");

		// -1 means no real progress has arrived yet; both LoginData and the fake bar in Update
		// test for it.
		_percent = -1;

		loginManager = LoginManager.Instance;


		loginManager.finishedLogin = FinishedLogin;
		loginManager.loginMessage = LoginMessage;
		loginManager.loginData = LoginData;
		// The other callbacks are replaced with =, but this one is added with +=. OnDestroy
		// removes it, so a restart does not subscribe twice.
		loginManager.callOnTokenExit += new LoginManager.CallOnTokenExit(CallOnTokenExit);
		loginManager.loginQueue = LoginQueue;

		isLogined = false;
		ServiceProviderCallbackDelegate.SPLogined = false;

		NGUIFadeInOut.FadeIn(null,1,0);

		CheckLogin();

	}

	public void CheckLogin(){
       
		// The grid is repositioned while loginBtn is active and the two other buttons are hidden.
		// It is then hidden again until LoginSP or ShowLoginBtn shows it.
		loginBtn.SetActive(true);
		loginBtn_qq.SetActive(false);
		loginBtn_wx.SetActive(false);
		loginBtn.GetComponent<UIGrid>().Reposition();
		loginBtn.SetActive(false);

		serverListPanel.SetActive(false);
		serverStartPanel.SetActive(true);
		loginingPanel.SetActive(true);

		// This is registered before Setup, so the handler is in place whenever the list comes
		// back.
		ServerConfig.onServerListReturn = OnServerListReturn;
		ServerConfig.Setup ();
		PayInfoModel.Instance.Setup ();
		SocialFileModel.Setup ();
		ActivityTipsModel.Instance.UpdateActivityTipsList ();


	}
	/// <summary>
	/// 服务器列表返回
	/// </summary>
	private void OnServerListReturn()
	{
		// Both test modes skip the SDK and go straight to the server list.
		if(Version.ClientMode == AgencyPlatform.ClientMode_gmtest || Version.ClientMode==AgencyPlatform.ClientMode_test){
			ShowServerList();
		}else{
			InitSP();
		}
	}

    
	public void OnInitSuccess(){
		LoginSP( );
	}

	/// <summary>
	/// If an SDK login already holds, cancelling returns to the server list; otherwise the button
	/// is offered again.
	/// </summary>
	public void OnLoginCancle(){
		loginBtn.SetActive(false);
		if(ServiceProviderCallbackDelegate.SPLogined){ 
			ShowServerList();
		}else{
			ShowLoginBtn();
		}
	}
	public void OnLoginSuccess(string sid,string uid){
		loginBtn.SetActive(false);
		
		ServerManager.Instance.SetLoginInfo(sid,uid);

		ShowServerList();
		if( ServiceProviderManager.IsSuspendedWizard() ){
			ServiceProviderManager.ShowWidget(); //centeria 不会调用 init的 login 所以直接显示
		}		
	}

	//连接sdk失败
	public void OnLoginError(){
	}
	
	public void OnLogout(){
	}
	
	public void OnPaySuccess(){
	}
	
	public void OnPayError(){
	}
	
	public void OnPayCancle(){
	}
	/// <summary>
	/// Each button passes its own item id to LoginSP (0, 1 or 2); calls from code use the default
	/// of -1.
	/// </summary>
	public void OnClickLoginBtn(){
		LoginSP(0);
	}
	public void OnClickLoginBtn_qq(){
		LoginSP(1);
	}
	public void OnClickLoginBtn_wx(){
		LoginSP(2);
	}
	private void InitSP(){
		ServiceProviderCallbackDelegate.callback = this;
		LoginSP();
	}
	/// <summary>
	/// Any existing SDK session is dropped first, with a logout only when ServiceProviderManager
	/// asks for one, so each call begins a fresh login.
	/// </summary>
	private void LoginSP(int itemID = -1){
		Debug.Log("we in LoginSP");
		if( ServiceProviderCallbackDelegate.SPLogined ){ //logined sp
			Debug.Log("we in ServiceProviderCallbackDelegate.SPLogined");
			if( ServiceProviderManager.IsLogoutOnServerReturnList() ){
				Debug.Log("we in ServiceProviderManager.IsLogoutOnServerReturnList()");
				ServiceProviderManager.Logout();
			}
			
			ServiceProviderCallbackDelegate.SPLogined = false;
		}
		
		if( ServiceProviderManager.IsLoginBtnRemains() ){
			loginBtn.SetActive(true);
			LoginMessage(string.Empty);
		}else{
			loginBtn.SetActive(false);
			LoginMessage(I18nMessagesManager.gettext("加载登陆页面，请稍候。。。"));
		}		
		ServiceProviderManager.Login(itemID);
	}	
	public void ShowLoginBtn(){

		LoginMessage(string.Empty);
		loginBtn.SetActive(true);
	}
	/// <summary>
	/// Returns nextChar if it is an ASCII letter or digit, otherwise '\0'. For example, 'a' comes
	/// back unchanged, while '-' yields '\0'.
	/// </summary>
	private char myValidator(string curText, char nextChar)
	{
		//only allow AZ az 09
		string c = nextChar.ToString();
		string newchar = Regex.Replace(nextChar.ToString(),"[^0-9a-zA-Z]",string.Empty); 

		char m = '\0';
		if(newchar.Length>0){
			char[] chs = newchar.ToCharArray();
			m = chs[0];
		}
		
		return  m;
	}

	/// <summary>
	/// Test mode needs a name and gmtest mode needs a name and password. The stored lastServerId is
	/// also required before logging in.
	/// </summary>
	public void OnLoginClick(){
		bool isLogin = true;


		if( Version.ClientMode == AgencyPlatform.ClientMode_test ){
			string name = GmAccountInputController.name;
			if(string.IsNullOrEmpty(name)){
				isLogin = false;
			}
		}else if( Version.ClientMode == AgencyPlatform.ClientMode_gmtest ) {
			string name = GmAccountInputController.name;
			string password = GmAccountInputController.password;
			if(string.IsNullOrEmpty(name)||string.IsNullOrEmpty(password)){
				isLogin = false;
			}
		} 

		if( isLogin && !string.IsNullOrEmpty(PlayerPrefs.GetString("lastServerId") )){
			//登入到上一个选择过的服务器
			OnSelectionChange(PlayerPrefs.GetString("lastServerId"));
			LoginTo();
		}
	}

	//连接SDK服务器
	public void LoginTo(){
		// With no server chosen, it only shows the logining panel.
		if( serverInfo == null){
			OnClickBeginBtn();
			return;
		}
		
		// This guards against a second loginManager.start. LoginQueue clears it so a queued player
		// can try again.
		if( !isLogined ){
			isLogined = true;
			loginingPanel.SetActive(true);
			if(serverPanel != null){
				serverPanel.SetActive(false);
			}
			String username = null ;

			// Only test mode sends a username, saving it under dev_name; other modes pass null.
			if( Version.ClientMode == AgencyPlatform.ClientMode_test ){
				username = GmAccountInputController.name;
				PlayerPrefs.SetString("dev_name",username);
			}

			ZhidianGameSdk.setCpAreaId(serverInfo.serviceId.ToString());

			UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("连接服务器"));

			loginManager.start(username, serverInfo.host,serverInfo.port,serverInfo.accessId, string.Empty);
		}
	}


	private void LoginMessage(string msg){
		_loginMessage = msg;
	}
	
	/// <summary>
	/// Progress only moves forward. A higher percent replaces _percent and the message, while a
	/// lower or equal one shows the stored value: with _percent at 40, an input of 30 shows "40%".
	/// </summary>
	private void LoginData(String msg, int percent){
		
        if(percent == -1) {
            _loginMessage = msg;
		}else{
			if(_percent == -1){   //连接sdk服务器时会即时发送一个进度条让其进行更新，并不是真实的加载数据进度条！
				_percent = 0;
			}
			
			if(percent>_percent){
				_percent = percent;
				_loginMessage = msg;
			}
			else {
				_loginMessage = ((int)_percent)+"%";
			}
		}
	}
	private void FinishedLogin(){
		effectGO.SetActive(false);
		NGUIFadeInOut.RemoveLogo();
		// NextScene is passed as the fade's callback.
		NGUIFadeInOut.FadeOut(NextScene, string.Empty, 1, 0);
	}
	
	/// <summary>
	/// OnDestroy runs first to unhook callbacks and hide this object. A player of normal type then
	/// enters new-player mode and is retyped as player_type_new before AppManager starts.
	/// </summary>
	void NextScene(){
		OnDestroy();
		if(PlayerModel.Instance.GetPlayer().type == (int)PlayerType.player_type_normal){
			AppManager.NewPlayerMode = true;
			PlayerModel.Instance.GetPlayer().type = (int)PlayerType.player_type_new;
		}else{
			AppManager.NewPlayerMode = false;
		}
		AppManager.InitAppManager();
	}


	private void Plot_Start_Progress(AsyncOperation operation) {
		
		_plot_start_operation = operation;
		// This holds the loaded scene back until Begin_Plot_start_scene allows activation.
		_plot_start_operation.allowSceneActivation = false;
	}
	
	private void Begin_Plot_start_scene() {//开始显示剧情开始动画  动作

		if(_plot_start_operation != null) {
			
				_plot_start_operation.allowSceneActivation = true;
				_plot_start_operation = null;

		}

	}

	/// <summary>
	/// The spinner and the pulsing sprite show only while a message exists. The spinner turns 630
	/// degrees per second, and the sprite's alpha goes from 0 to 1 and back once per second.
	/// </summary>
	void Update(){
		if(loadingLabel != null){
			loadingLabel.text =_loginMessage ;
            if (_loginMessage == string.Empty)
            {
                circleSpirte.SetActive(false);
                aphlaSprite.gameObject.SetActive(false);
            }
            else
            {
                circleSpirte.SetActive(true);
                aphlaSprite.gameObject.SetActive(true);
            }

		}
        if (circleSpirte != null)
        {
            circleSpirte.transform.Rotate(0, 0, -630 * Time.deltaTime);
            aphlaSprite.color = new Color(1,1,1,Mathf.PingPong(Time.time * 2, 1));
        }

        //当连接服务器时，进度条在10% 时停下，当会连接成功时开始读取数据，这里是连接时的进度条跳动
		if(_percent != -1 && _percent<10){
			// The value grows 0.1 per frame up to 10, so at 60 fps this takes about 100 frames.
			// Because the truncated value never exceeds _percent, LoginData takes its else branch
			// and shows "5%" when _percent is 5.3.
			_percent +=0.1f;
			if(_percent>10){
				_percent = 10;
			}
			LoginData(String.Empty,(int)_percent);
		}

	}

	/// <summary>
	/// LoginTo needs the ServerInfo stored here.
	/// </summary>
	public void OnSelectionChange(String val){
		serverInfo = ServerConfig.GetServerInfo(val);
		GameDebuger.Log("OnSelectionChange = "+serverInfo.name,true);
		ServerManager.Instance.SetServerInfo(serverInfo);
	}

	public ServerInfo GetSelectServerInfo(){
		return serverInfo;
	}

	void OnClickBeginBtn(){
		loginingPanel.SetActive(true);
	}

	private void CallOnTokenExit() {
        //用户被踢下线
		loginingPanel.SetActive(true);
	}
	

	/// <summary>
	/// Called by Unity on destruction and directly from NextScene. It deactivates the object rather
	/// than destroying it, so StartLogin can reactivate it later.
	/// </summary>
	private void OnDestroy(){
		ServiceProviderCallbackDelegate.callback = null;

		loginManager.callOnTokenExit -= new LoginManager.CallOnTokenExit(CallOnTokenExit);
		loginManager.finishedLogin = null;
		loginManager.loginMessage = null;
		loginManager.loginQueue = null;
        this.gameObject.SetActive(false);
	}
	/// <summary>
	/// 开始排队功能 根据服务器信息填充 目前的排队人数和预计登录时间
	/// </summary>
	/// <param name="dto">进度信息</param>
	private void LoginQueue(LoginQueuePlayerDto dto) {
		// Clearing isLogined lets LoginTo run again.
		isLogined = false;
		
		if(serverPanel != null)
		{
			serverPanel.GetComponent<ServerPanel>().QueueLogin(dto);
		}
	}
	
	public void ShowServerList(){
		// An empty message makes Update hide the spinner. The back action of ServerPanel is set to
		// OnServerListClickBack.
		LoginMessage(string.Empty);
		if(serverPanel != null){
			serverPanel.GetComponent<ServerPanel>().StartServerList();
			serverPanel.GetComponent<ServerPanel>().SetupReturnMethod(OnServerListClickBack);
		}
	}

	private void OnServerListClickBack(){

		// Going back restarts SDK login only when a service provider exists.
		if(ServiceProviderManager.HasSP()){
			LoginSP();
		}else{

		}
	}
	
}

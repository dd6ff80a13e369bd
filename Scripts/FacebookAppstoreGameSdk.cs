/*
 * Drives Facebook login through the FB SDK and reports init, login and logout results to callback.
 * callback must be set before initSDK runs, because OnInitComplete calls it. The shared
 * MelmelinAppstoreConfig keeps login state in logoutOperating: a successful login sets it true and
 * logout sets it false.
 */
using UnityEngine;


/// <summary>
/// 接入平台：Facebook
/// </summary>
public class FacebookAppstoreGameSdk : BaseIGameSdk
{
    public IServiceProviderCallback callback;
    public MelmelinAppstoreConfig config = MelmelinAppstoreConfig.configInit();

    /// <summary>
    /// Kept only for the log line at the end of LoginCallback.
    /// </summary>
    private string lastResponse = string.Empty;

    public override void initSDK(params object[] args) {
        // OnInitComplete runs once FB has started; OnHideUnity is the handler FB calls with
        // whether the game is shown.
        FB.Init (OnInitComplete, OnHideUnity, null);
    }

    public override void login() {
        FB.Login("", LoginCallback);
    }

    public override void logout()
    {
        GameDebuger.Log("FB logout");
        // The state reset and OnLogout below run even when no user was logged in.
        if (FB.IsLoggedIn) FB.Logout ();

        config.logoutOperating = false;
        callback.OnLogout();
    }

    void OnInitComplete() {
        GameDebuger.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);

        callback.OnInitSuccess();

        GameDebuger.Log("start PublishInstall");
        FB.PublishInstall(delegate (FBResult response) {
            GameDebuger.Log("PublishInstall response: "+response.Text);
        });
    }
        
    void OnHideUnity(bool isGameShown) {
        GameDebuger.Log("Is game showing? " + isGameShown);
    }

    void LoginCallback(FBResult result) {
        // Order matters: an error is checked first, then a result without a logged-in user counts
        // as a cancel, and only then is it a success.
        if (result.Error != null) {
            lastResponse = "Error Response:\n" + result.Error;
            callback.OnLoginError();
        }
        else if (!FB.IsLoggedIn){
            lastResponse = "Login cancelled by Player";
            callback.OnLoginCancle();
        }else {
            lastResponse = "Login was successful!";
            GameDebuger.Log("uidLogin :" + FB.UserId.ToString());
            config.logoutOperating = true;
            callback.OnLoginSuccess(FB.AccessToken, FB.UserId);
        }
        GameDebuger.Log("lastResponse " + lastResponse);
    }
}

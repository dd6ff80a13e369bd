/*
 * Turns JSON status strings into calls on the game's IServiceProviderCallback.
 * OnDownjoySdkCallback parses the string with MiniJSON, reads callbackType and code, and a switch
 * passes the code to one private handler per event. Each handler compares the code with
 * DjStatusCode fields and picks the success, cancel or error method of callback.
 * DjServiceProvider.Init adds this component to the Main Camera object and sets callback, which
 * the handlers call into. A callbackType outside the switch is logged and then dropped.
 */
using UnityEngine;
using System.Collections.Generic;



public class DjCallbackMessage : MonoBehaviour {
    
    public IServiceProviderCallback callback;

    public DjConfig djConfig = DjConfig.configInit();

    public DjCallbackMessage()
	{
	}

    public void OnDownjoySdkCallback(string jsonstr)
    {
		log("CallbackMessage - OnDownjoySdkCallback message: jsonstr="+jsonstr);
		
		// If the top level is not a JSON object, as yields null and the indexer below throws
		// NullReferenceException; a missing callbackType or code key throws KeyNotFoundException.
		Dictionary<string, object> callbackParams = MiniJSON.Json.Deserialize(jsonstr) as Dictionary<string, object>;
		string callbackType = callbackParams["callbackType"] as string;
		// The boxed number must be a long: it is unboxed to long and then narrowed to int, since
		// unboxing it straight to int would throw InvalidCastException.
		int code = (int)((long)callbackParams["code"]);
		
		switch(callbackType)
		{
			case "onInitComplete": 
				OnInitResult(code);
				break;
			
			case "onFinishLogin": 
				// Only login reads these extra keys; the (string) casts let a JSON null through
				// but throw InvalidCastException if a key holds a number.
				string errorMsg = (string)callbackParams["errorMsg"];
				string memberId = (string)callbackParams["memberId"];
				string username = (string)callbackParams["username"];
				string nickname = (string)callbackParams["nickname"];
				string token = (string)callbackParams["token"];
				OnLoginResult(code, errorMsg, memberId, username, nickname, token);
				break;
			
			case "onFinishLogout":
				OnLogoutResult(code);
				break;
				
			case "onFinishPay": 
				OnPayResult(code);
				break;	
				
			case "onFinishAccountCenter":
				OnAccountCenterResult(code);
				break;
				
				
		}
	}

    private void OnInitResult(int code)
    {
			log(string.Format("CallbackMessage - OnInitResult: code={0}", code));
	        if (code == DjStatusCode.DJ_CODE_INITIAL_SUCCESS)
	        {
				log("init succeeded");
				callback.OnInitSuccess();
	        }
	        else
	        {
				log(string.Format("Failed initing game sdk, code={0}", code));
	        }
    }

    private void OnLoginResult(int code, string errorMsg, string memberId, string username, string nickname, string token)
    {
            log(string.Format("CallbackMessage - OnLoginResult: code={0}, errorMsg={1},memberId={2}, username={3}, nickname={4}, token={5}",code, errorMsg, memberId, username, nickname, token));
            // Unity delivers setMessage to every component on this GameObject; with SendMessage's
            // default options, Unity logs an error if no component has that method.
            SendMessage("setMessage", string.Format("CallbackMessage - OnLoginResult: code={0},errorMsg={1}, memberId={2}, username={3}, nickname={4}, token={5}",code, errorMsg, memberId, username, nickname, token));
            if (code == DjStatusCode.DJ_CODE_LOGIN_SUCCESS)
            {	
				// The token becomes the session id and memberId the user id; OnLoginSuccess takes
				// them in that order, sid first.
				string sid = token;
				string uid = memberId;
				callback.OnLoginSuccess(sid,uid);
            }
			else if (code == DjStatusCode.DJ_CODE_LOGIN_CANCEL)
			{
				log("login UI exit, back to game UI");
				callback.OnLoginCancle();
			}
            else
            {
				log(string.Format("Failed login, code={0}, uid={1}, sid={2}", code, memberId, token));
				callback.OnLoginError();
            }

    }
	
    private void OnLogoutResult(int code)
    {
        log(string.Format("CallbackMessage - OnLogout: code={0}",code));
        if (code == DjStatusCode.DJ_CODE_LOGOUT_SUCCESS)
        {
			callback.OnLogout();
        }
        else
        {
			log(string.Format("unknown error: code={0}",code));
        }
    }

    private void OnPayResult(int code)
    {
		log(string.Format("CallbackMessage - OnPayCallback: code={0}", code));
        // DJ_CODE_PAY_SUCCESS is 0 and DJ_CODE_PAY_CANCEL is 103, so 104 and any unlisted code
        // land in the error branch.
        if (code == DjStatusCode.DJ_CODE_PAY_SUCCESS)
        {
			log(string.Format("========== THE PAY SUCCESS  =========="));
			callback.OnPaySuccess();
        }
        else if(code == DjStatusCode.DJ_CODE_PAY_CANCEL)
        {
			log(string.Format("========== THE PAY CANCLE =========="));
			callback.OnPayCancle();
        }
		   else 
			{
				log(string.Format("========== THE PAY FAILURE =========="));
				callback.OnPayError();
			}
    }

    private void OnAccountCenterResult(int code)
    {
		log(string.Format("CallbackMessage - OnAccountCenterResult: code={0}", code));
        if (code == DjStatusCode.DJ_CODE_ACCOUNTCENTER_SUCCENT)
		{
	      
		}
	    else
	    {
			log(string.Format("unknown error: code={0}",code));
	    }
    }
	
	private void log(string msg)
	{
		GameDebuger.Log(msg, true);
	}
}

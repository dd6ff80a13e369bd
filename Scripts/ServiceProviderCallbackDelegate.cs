/*
 * Receives channel SDK results on a persistent Unity object, keeps static init and login flags,
 * and forwards each result to the static callback when one is set. Pay results first stop the
 * loading tip.
 */
using UnityEngine;

public class ServiceProviderCallbackDelegate : MonoBehaviour, IServiceProviderCallback
{

  public static bool SPInited = false;
  /// <summary>
  /// Set by login success and cleared by logout; a login cancel only logs it.
  /// </summary>
  public static bool SPLogined;

  /// <summary>
  /// Shared by all instances. When it is null, every handler still updates its flags and logs, but
  /// forwards nothing.
  /// </summary>
  public static IServiceProviderCallback callback;

    // Use this for initialization
    void Awake()
    {
        // Keeps this receiver alive across scene loads so that later SDK results still find it.
        GameObject.DontDestroyOnLoad(gameObject);
    }

    public void OnInitSuccess()
	{
        // Only the first success is forwarded; later ones are ignored because SPInited stays true.
        if (!SPInited)
        {
            SPInited = true;
            GameDebuger.Log("ServiceProviderCallbackDelegate OnInitSuccess");
            if (callback != null)
            {
                callback.OnInitSuccess();
            }
        }
	}

	public void OnLoginSuccess (string sid, string uid)
	{
	   SPLogined = true;
	   GameDebuger.Log("ServiceProviderCallbackDelegate OnLoginSuccess uid="+uid);
	   if (callback != null)
       {
          callback.OnLoginSuccess(sid, uid);
       }

	}
	
    public void OnLoginError ()
	{
	   GameDebuger.Log("ServiceProviderCallbackDelegate OnLoginError");
	   if (callback != null)
       {
          callback.OnLoginError();
       }
	}
	

    public void OnLoginCancle ()
    {
	   GameDebuger.Log("ServiceProviderCallbackDelegate OnLoginCancle logined="+SPLogined);
	   if (callback != null)
       {
          callback.OnLoginCancle();
       }
    }

	public void OnLogout ()
	{
	  SPLogined = false;
	  GameDebuger.Log("ServiceProviderCallbackDelegate OnLogout");
	  if (callback != null)
       {
          callback.OnLogout();
       }
	}

    public void OnPaySuccess ()
	{
        // Stopped before forwarding so that the tip clears whether or not a callback is set.
        RequestLoadingTip.Stop();
	    GameDebuger.Log("ServiceProviderCallbackDelegate OnPaySuccess");
	    if (callback != null)
       {
          callback.OnPaySuccess();
       }
	}

    public void OnPayError ()
	{
        RequestLoadingTip.Stop();
	    GameDebuger.Log("ServiceProviderCallbackDelegate OnPayError");
	    if (callback != null)
       {
          callback.OnPayError();
       }
	}
	
    public void OnPayCancle()
    {
        RequestLoadingTip.Stop();
	    GameDebuger.Log("ServiceProviderCallbackDelegate OnPayCancle");
	    if (callback != null)
        {
           callback.OnPayCancle();
        }
    }


}

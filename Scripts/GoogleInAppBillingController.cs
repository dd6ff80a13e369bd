using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;
using System.Text;

#if UNITY_ANDROID
public class GoogleInAppBillingController:MonoBehaviour
{
	static GoogleInAppBillingController _instance = null;
	
	public static GoogleInAppBillingController Instance
	{
		get { return _instance; }
	}
	
	List<INABPurchase> purchaseList;
	List<INABSkuDetail> skuList;
	bool isVerify= false;
	bool isDebug = false;
	bool launchWindow = false;
	public string[] products;
	public string[] subscritions;
	Rect windowRect = new Rect( Screen.width/2-(Screen.width*0.9f)/2, Screen.height/2-(Screen.height*0.9f)/2+70, Screen.width*0.9f, Screen.height*0.7f );
	private string publicKey = "YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";
	string log_message = "log_message";

	public	IServiceProviderCallback	callback;			//Unity回调接口

	public static void Setup()
	{	
		Debug.Log("GoogleInAppBillingController Setup...");
		
		// Create an instance of our script.
		GameObject GoogleInAppBillingControllerObject = new GameObject ("GoogleInAppBillingController");
		//继承了MonoBehaviour的组件不能直接new
		GoogleInAppBillingControllerObject.AddComponent<GoogleInAppBillingController>();
		
		DontDestroyOnLoad(GoogleInAppBillingControllerObject);
	}
	
	void Awake()
	{
		Log ("Awake...");
		
		_instance = this;
	}

	void OnDestroy()
	{
		Log ("OnDestroy...");
		
		_instance = null;
	}
	
	void OnEnable()
	{
		Log ("OnEnable...");
		
		INABSListener.consumePurchaseEvent += consumeProduct;
		INABSListener.consumePurchaseFailEvent += consumeProductFail;
		INABSListener.getBuyIntentEvent += buyProduct;
		INABSListener.getBuyIntentFailEvent += buyProductFail;
		INABSListener.getPurchasesEvent += purchaseSucceed;
		INABSListener.getPurchasesFailEvent += purchaseFail;
		INABSListener.setupFinishedEvent += setupFinished;
		INABSListener.getSkuDetailsEvent += skuDetails;
		INABSListener.getSkuDetailsFailEvent += skuDetailsFail;
		INABSListener.isBillingSupportedEvent += supportBilling;
		INABSListener.veryficationEvent += verification;
	}
	
	void OnDisable()
	{
		Log ("OnDisable...");
		
		INABSListener.consumePurchaseEvent -= consumeProduct;
		INABSListener.consumePurchaseFailEvent -= consumeProductFail;
		INABSListener.getBuyIntentEvent -= buyProduct;
		INABSListener.getBuyIntentFailEvent -= buyProductFail;
		INABSListener.getPurchasesEvent -= purchaseSucceed;
		INABSListener.getPurchasesFailEvent -= purchaseFail;
		INABSListener.setupFinishedEvent -= setupFinished;
		INABSListener.getSkuDetailsEvent -= skuDetails;
		INABSListener.getSkuDetailsFailEvent -= skuDetailsFail;
		INABSListener.isBillingSupportedEvent -= supportBilling;
		INABSListener.veryficationEvent -= verification;
	}
	
	public	void	Init()
	{	
		INABManager.setAutoVerifySignature(true);		
		
		Log ("INABManager.initialize");
		
		INABManager.initialize(publicKey);
	}
	void setupFinished( INABResult result )
	{
		if( result.isSuccess ){
			log_message = "[setupFinished] OK : " + result.message;
		}else{
			log_message = "[setupFinished] FAIL : " + result.message;
		}
		Log(log_message);
	}
	public	void	GetPurchases()
	{
		#if UNITY_ANDROID
		Log ("[GetPurchases]");
		INABManager.getPurchases();
		#endif
	}
	void purchaseFail( INABResult msg )
	{
		log_message = "[getPurchase] FAIL : " + msg.message;
		Log(log_message);
	}
	void skuDetails( List<INABSkuDetail> skudetails )
	{
		log_message = "[getSkuDetail] OK : " + skudetails.Count;
		skuList = skudetails;
		launchWindow = true;
	}
	void skuDetailsFail( INABResult	result )
	{
		log_message = "[getSkuDetail] FAIL : " + result.code + " : " + result.message;
	}
	void buyProduct( INABPurchase product )
	{
		log_message = "[buyIndent] OK : " + product.sku + " " + product.token;
		Log(log_message);
		productPurchaseAwaitingConfirmationEvent(product);
	}
	void buyProductFail( INABResult message )
	{
		log_message = "[buyIndent] FAIL : " + message.code + " : " + message.message;
		Log(log_message);
		callback.OnPayError();
	}
	void consumeProduct( INABPurchase msg )
	{
		log_message = "[consume] OK : " + msg.ToString();
		Log(log_message);
		callback.OnPaySuccess();
	}
	void consumeProductFail( INABResult	msg )
	{
		log_message += "[consume] FAIL : " + msg.code + " : " + msg.message + "\n";
		Log(log_message);
		callback.OnPayError();
	}
	void purchaseSucceed( List<INABPurchase> list )
	{
		log_message = "[getPurchase] OK : " + list.Count;
		Debug.Log(log_message);
		purchaseList = list;
		
		string[] _array = new string[list.Count];
		for( int i = 0 ; i < _array.Length ; i++ )
		{
			_array[i] = list[i].sku;
			if( list[i].purchaseState == 0 )
			{
				productPurchaseAwaitingConfirmationEvent(list[i]);
			}
			else if( list[i].purchaseState == 1 )
			{
				
			}
			else if( list[i].purchaseState == 2 )
			{
				log_message = "refund " + list[i].sku;
				Log(log_message);
			}
		}
	}



	/// <summary>
	/// 发送漏单
	/// </summary>
	private void productPurchaseAwaitingConfirmationEvent (INABPurchase purchase)
	{
		Log ("productPurchaseAwaitingConfirmationEvent: " + purchase.ToString ());
		if(purchase.developerPayload ==  PlayerModel.Instance.GetPlayer ().uid.ToString())
		{
			StartCoroutine(SendReceiptToServer(purchase));
		}
		else
		{			
			Log("developerPayload is error!");
		}
	}
	
	private IEnumerator SendReceiptToServer (INABPurchase purchase)
	{
		string signedData = purchase.purchaseData();
		string signature = purchase.signature;
		WWWForm form = new WWWForm ();
		form.AddField ("signedData", signedData);
		form.AddField ("signature", signature);
		form.AddField ("uid", ServerManager.Instance.GetUid ());
		form.AddField ("serviceId", ServerManager.Instance.GetServerInfo ().serviceId);
		form.AddField ("accountId", PlayerModel.Instance.GetPlayer ().uid);
		Log("signedData = " + signedData);
		Log("signature = " + signature);
		Log("uid = " + ServerManager.Instance.GetUid());
		Log("serviceId = " + ServerManager.Instance.GetServerInfo().serviceId);
		Log("accountId = " + PlayerModel.Instance.GetPlayer ().uid);
		string payUrl = ServerManager.Instance.GetServerInfo ().payUrl + "/payment/jbgp.json";		
		Log ("url = " + payUrl);
		using (WWW www = new WWW(payUrl, form))
		{
			yield return www;
			Log("purchased product id = " + purchase.sku);
			if (string.IsNullOrEmpty (www.error)) 
			{
				if (www.bytes != null) {
					string returnStr = Encoding.UTF8.GetString (www.bytes);
					Log ("SendReceiptToServer return = " + returnStr);
					var jsonData = Json.Deserialize (returnStr) as Dictionary<string, object>;
					if (jsonData != null) 
					{
						int status = (int)((long)jsonData ["status"]);
						switch (status)
						{
						case 0:
							INABManager.consumePurchase(purchase);
							break;
						default:
							callback.OnPayError();
							break;
						}
					}
				}
				else
				{
					callback.OnPayError();
				}
			} 
			else 
			{
				callback.OnPayError();
			}
		}
	}


	void supportBilling( bool flag )
	{
		if(flag){
			log_message = "Support Billing";
		}else{
			log_message = "NotSupport Billing";
		}
		Log(log_message);
	}
	void verification( string data, string signature )
	{
		log_message = "[Verification] : " + data + " , " + signature;
	}

	private void Log (string msg)
	{
		Debug.Log ("GoogleInAppBillingController " + msg);
	}

	public	void pay(ChargeInfo info )
	{
		Log("pay:"+info.commodityId);
		INABManager.buyProduct(info.commodityId,PlayerModel.Instance.GetPlayer ().uid.ToString ());
	}
}
#else
/// <summary>
/// Builds without Google Play: the same controller with no billing service behind it. Nothing can
/// be bought; every payment is reported to the callback as failed (unpaid).
/// </summary>
public class GoogleInAppBillingController:MonoBehaviour
{
	static GoogleInAppBillingController _instance = null;

	public static GoogleInAppBillingController Instance
	{
		get { return _instance; }
	}

	public	IServiceProviderCallback	callback;			//Unity回调接口

	public static void Setup()
	{
		GameObject GoogleInAppBillingControllerObject = new GameObject ("GoogleInAppBillingController");
		_instance = GoogleInAppBillingControllerObject.AddComponent<GoogleInAppBillingController>();
		DontDestroyOnLoad(GoogleInAppBillingControllerObject);
	}

	public	void	Init()
	{
		Debug.Log ("GoogleInAppBillingController: no billing service on this platform");
	}

	public	void pay(ChargeInfo info )
	{
		if (callback != null) {
			callback.OnPayError();
		}
	}
}
#endif

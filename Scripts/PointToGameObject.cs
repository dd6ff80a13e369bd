/*
 * Drives tutorial guide pointers from a singleton on the GuideAnchor object, which shows a tip box
 * or finger over a target and hooks the target's click. PointTo first clears any previous guide,
 * then places the indicator and adds a UIButtonMessage on the target that calls
 * OnGuideButtonClick. In forced mode it also moves the target to the anchor's depth and shows the
 * blocking sprite. Update keeps the indicator on the pointed object and pauses a non-persistent
 * guide whose target goes inactive; a one-second timer pauses it once its count runs out.
 * DoDestroy undoes PointTo's changes, and PauseGuide adds the pause callback.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PointToGameObject : MonoBehaviour
{
	
	
	private static PointToGameObject _instance;
	
	public static PointToGameObject Instance
	{
		get
		{
			// Before Start assigns it, the instance is looked up by the object name GuideAnchor.
			if(_instance == null)
			{
				_instance = GameObject.Find("GuideAnchor").GetComponent<PointToGameObject>();
			}
			return _instance;
		}
	}
	
	private GameObject _guideAnchor;
	private Transform _guideAnchorTransform;
	private GameObject _guideArbow;
	private GameObject _guideFinger;
	
	private GameObject _boxColliderSprite;
	
	private GameObject _currentGuideStyle;
	
	private Vector2 _arbowCenterPoint;
	
	public delegate void ClickFinishDelegate();
	private ClickFinishDelegate _clickFinishDelegate;

	private UIButtonMessage _guideButtonMessage;
	
	private bool _forceGuide = false;//指定不强制引导
	
	private bool _needKeepGuide = false;//需要持久引导，比如虚拟摇杆，过了60秒不会消失
	
	private int _guideTimeCount = 60;//60秒自动消失提示
	
	//指引文字
	private GameObject _guideTipGO;
	private GuideTipCtrlScript _guideTipCtrl;
	
	private GameObject _borderSprite;
	
	private float _offsetX = 0.0f;
	private float _offsetY = 0.0f;
		
	public delegate void GuidePauseDelegate();
	private GuidePauseDelegate _guidePauseDelegate;
	
	void Start()
	{
		_guideAnchor = gameObject;

		//指引提示框容器
		_guideTipGO = Utility.AddChild(_guideAnchor, ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Guide/GuideTipPrefab") as GameObject, 0, 0, -100f);
		// Start depends on the tip prefab and the GuideArbow, GuideFinger and BoxColliderSprite
		// children existing, since each lookup dereferences its result directly.
		_guideTipCtrl = _guideTipGO.GetComponent<GuideTipCtrlScript>();
		_borderSprite = _guideTipGO.transform.FindChild("borderSprite").gameObject;
		
		_guideAnchorTransform = _guideAnchor.transform;
		_guideArbow = _guideAnchorTransform.FindChild("GuideArbow").gameObject;
		_guideFinger = _guideAnchorTransform.FindChild("GuideFinger").gameObject;
		
		//强制引导不能点击的按钮贴图
		_boxColliderSprite = _guideAnchorTransform.FindChild("BoxColliderSprite").gameObject;
		
		_guideArbow.SetActive(false);
		_guideFinger.SetActive(false);
		_boxColliderSprite.SetActive(false);//默认关上
		
		_guideTipGO.SetActive(false);
		
		_instance = this;
	}
	
	
	//pointToObject 指向的实际点击物体
	//guideTip，弹框内提示文字
	//显示强制引导
	public void PointTo(GameObject gameObject, ClickFinishDelegate clickFinishDelegate = null, GuidePauseDelegate guidePauseDelegate = null, GameObject pointToObject = null, string guideTip = "", float offsetX = 0, float offsetY = 0, bool keepGuide=false, bool forceGuide=false, GuideTipDirection dir=GuideTipDirection.Auto, float offsetZ=0.0f, int guideTimeCount = 60, int height = 50)
	{
		
		// Any previous pointing is cleared first (its countdown, and its click hook on its target).
		// Forced guides get no countdown, so they never time out.
		DoDestroy();
		if(forceGuide == false)
		{
			StartTimer();
		}
		_gameObject = gameObject;
		_needKeepGuide = keepGuide;
		_guideTimeCount = guideTimeCount;
		_guidePauseDelegate = guidePauseDelegate;
		

		_clickFinishDelegate = clickFinishDelegate;
		// A missing or inactive target shows nothing and goes straight to PauseGuide. That drops
		// the click callback stored just above, tears down the timer and fires the pause callback.
		if(gameObject==null || gameObject.activeSelf==false)
		{
			_forceGuide = false;
			PauseGuide();
			return;
		}
		_forceGuide = forceGuide;
		
		// pointToObject only decides where the indicator sits; the click hook always goes on
		// gameObject.
		if(pointToObject==null)
		{
			pointToObject = gameObject;
		}
		_pointToObject = pointToObject;
		
		// Only a target named exactly VirtualJoystick gets the finger; every other target gets the
		// tip box.
		if(gameObject.name == "VirtualJoystick")
		{//摇杆是个精灵，走箭头逻辑
			_currentGuideStyle = _guideFinger;		
		}
		else
		{
			_currentGuideStyle = _guideTipGO;
		}
		_currentGuideStyle.SetActive(true);
		
		if(_guideTipCtrl==null)
		{
			_guideTipCtrl = _guideTipGO.GetComponent<GuideTipCtrlScript>();
		}
		
		_offsetX = offsetX;
		_offsetY = offsetY;
		//设置指示位置
		
		_currentGuideStyle.transform.position = new Vector3(pointToObject.transform.position.x, pointToObject.transform.position.y, _currentGuideStyle.transform.position.z);
		
		//Z轴偏移
		if(offsetZ!=0.0f)
		{
			// A nonzero offsetZ replaces the local z; at zero, the indicator keeps the depth it
			// already had.
			Vector3 v = _currentGuideStyle.transform.localPosition;
			_currentGuideStyle.transform.localPosition = new Vector3(v.x, v.y, offsetZ);
		}
		
		//XY偏移
		_currentGuideStyle.transform.localPosition +=  new Vector3(offsetX, offsetY, 0);

		// This added component routes the target's click to OnGuideButtonClick here, and DoDestroy
		// removes it again.
		_guideButtonMessage = _gameObject.AddComponent<UIButtonMessage>();
		_guideButtonMessage.target = base.gameObject;
		_guideButtonMessage.functionName = "OnGuideButtonClick";
		

		// The position is saved on every call but restored only in forced mode, where the target
		// is lifted to the anchor's world z.
		_oriPosition = _gameObject.transform.position;
		if(_forceGuide)
		{
			_gameObject.transform.position = new Vector3(_oriPosition.x, _oriPosition.y, _guideAnchorTransform.position.z);
		}
			
		// An empty tip falls back to the localized default prompt.
		if(string.IsNullOrEmpty(guideTip))
		{
			_guideTipCtrl.UpdateTip(I18nMessagesManager.gettext("点击这里"), dir, height);
		}
		else
		{
			_guideTipCtrl.UpdateTip(guideTip, dir, height);					
		}
		
		
		//如果引导目标点有拖拽功能，需要禁止，防止影响点击
		if(_forceGuide)
		{
			UIButtonOffset uiButtonOffset = _gameObject.GetComponent<UIButtonOffset>();
			
			if(uiButtonOffset!=null)
			{
				uiButtonOffset.enabled = false;
			}
		}
		
		//显示强制引导图
		_boxColliderSprite.SetActive(_forceGuide);
	}

	void Update()
	{		
		// Persistent guides are exempt, so a keepGuide indicator stays even after its target
		// leaves the hierarchy.
		if(_needKeepGuide==false && _currentGuideStyle!=null && _currentGuideStyle.activeSelf)
		{
			if(_gameObject==null || _gameObject.activeInHierarchy==false)
			{
				PauseGuide();
			}
		}

		//跟随特定的点击空间(一般是按钮特定的ICON等),解决引导2次切换界面引导多余的问题
		if(_currentGuideStyle!=null && _pointToObject != null && _pointToObject.activeInHierarchy)
		{
			//设置指示位置
			_currentGuideStyle.transform.position = new Vector3(_pointToObject.transform.position.x, _pointToObject.transform.position.y, _currentGuideStyle.transform.position.z);
		
			//XY偏移
			_currentGuideStyle.transform.localPosition += new Vector3(_offsetX, _offsetY, 0);
		}		
	}
	
	MonoTimer monoTimer;
	/// <summary>
	/// TimeCount counts the one-second ticks and is reset only inside DestroyTimer.
	/// </summary>
	int TimeCount;
	private void StartTimer()
	{
		monoTimer = TimerManager.GetTimer("guild");
		monoTimer.Setup2Time(1, DoGuildTimer);
		monoTimer.Play();
	}

	void DestroyTimer()
	{
		if(monoTimer != null)
		{
			monoTimer.Stop();
			TimerManager.RemoveTimer(monoTimer);
			monoTimer = null;
			TimeCount = 0;
		}
	}
	/// <summary>
	/// With guideTimeCount 60, ticks 1 to 60 count up to 60 and the 61st tick pauses the guide.
	/// </summary>
	private void DoGuildTimer()
	{
		if(TimeCount < _guideTimeCount)
			TimeCount ++;
		else
			PauseGuide();
	}

	/// <summary>
	/// Tears the guide down and drops the pause callback, then runs the click callback in a
	/// coroutine after WaitForEndOfFrame instead of inside the click dispatch.
	/// </summary>
	public void OnGuideButtonClick()
	{
		DoDestroy();
		_guidePauseDelegate = null;
		
		StartCoroutine("OnDelayFinish");
	}
	
	IEnumerator OnDelayFinish()
	{
		yield return new WaitForEndOfFrame();
		
		if(_clickFinishDelegate!=null)
		{
			_clickFinishDelegate();
		}
	}

	/// <summary>
	/// Works whatever the current state, because each step checks for null. With no active guide,
	/// it only hides the blocking sprite. _forceGuide is left as it was, so the restore below
	/// follows the mode of the guide being ended.
	/// </summary>
	private void DoDestroy()
	{
		DestroyTimer();
		
		_needKeepGuide = false;
		
		if(_guideButtonMessage!=null)
		{
			GameObject.Destroy(_guideButtonMessage);
			_guideButtonMessage = null;
		}
		
		if(_currentGuideStyle!=null)
		{
			_currentGuideStyle.SetActive(false);
			_currentGuideStyle = null;
		}
		
		if(_gameObject != null)
		{
			// The original position and the drag offset component are restored only for a forced
			// guide, mirroring PointTo.
			if(_forceGuide)
			{
				_gameObject.transform.position = _oriPosition;
			
				//如果之前被禁用了
				UIButtonOffset uiButtonOffset = _gameObject.GetComponent<UIButtonOffset>();
				
				if(uiButtonOffset!=null)
				{
					uiButtonOffset.enabled = true;
				}
			}
		}
		
		
		//强制引导图显示复位
		_boxColliderSprite.SetActive(false);
		
		_gameObject = null;
	}
	
	public bool IsForceMode()
	{
		// Forced mode is read from the blocking sprite's visibility, which PointTo sets from
		// forceGuide and DoDestroy turns off.
		return _boxColliderSprite.activeInHierarchy;
	}
	
	
	//此方法用于暂停引导面板时引导被清空
	private void PauseGuide()
	{
		//因此执行其他功能需要记得，中断引导
		DoDestroy();
		
		// A guide that ends by timeout or a vanished target never reports a click; only the pause
		// callback runs.
		_clickFinishDelegate = null;

		if(_guidePauseDelegate!=null)
		{
			_guidePauseDelegate();
		}
	}

	public void HideGuide()
	{
		// HideGuide affects only persistent guides, which CheckGuide can show again; for any other
		// guide it does nothing.
		if(_needKeepGuide && _currentGuideStyle!=null)
		{//持久型引导才支持隐藏
			_currentGuideStyle.SetActive(false);
		}
	}
	
	public void CheckGuide()
	{
		if(_needKeepGuide)
		{//持久型引导才支持隐藏
			if(_currentGuideStyle!=null)
			{
				_currentGuideStyle.SetActive(true);
			}	
		}
		else
		{
			//非持久性引导检测重复箭头，如有引导文案则摇杆重置一类的要重新检测下
			GuideManager.Instance.CheckRemineGuide();
		}
	}
	
	/// <summary>
	/// Returns true only while an indicator exists and is visible, so a persistent guide hidden by
	/// HideGuide reports false.
	/// </summary>
	public bool HasPointTo()
	{
		if(_currentGuideStyle!=null)
		{
			return _currentGuideStyle.activeInHierarchy;	
		}
		return false;
		
	}
	
	/// <summary>
	/// _gameObject carries the click hook and is cleared by DoDestroy. _pointToObject is only
	/// followed for position and is not cleared there.
	/// </summary>
	GameObject _gameObject;
	GameObject _pointToObject;
	/// <summary>
	/// The target's world position at PointTo, put back by DoDestroy for forced guides.
	/// </summary>
	private Vector3 _oriPosition;
}

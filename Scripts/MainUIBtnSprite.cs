/*
 * Decorates a main-screen button with pooled effects and a countdown label. A ring effect and a
 * twinkle effect are spawned from the pool on demand and returned to it when switched off, each
 * tracked in its own field. SetTimeLbl starts or resets a named timer in CoolDownManager that
 * updates the label on each tick. When the timer expires, it clears the label, turns the ring on
 * and calls the stored callback; OnDestroy cancels that timer.
 */
using System;
using UnityEngine;

public class MainUIBtnSprite : MonoBehaviour {

	public const string onlineRewardTimeStr = "OnlineRewardTime";
	public const string guildBattleTimeStr = "guildBattleTime";

	public UISprite btnSprite;
	public UIButtonMessage btnMessage;
	public UILabel _timeLbl;

	private GameObject effectObj;
	private GameObject twinkleObj;
	private bool getOnlineReward = false;
	private CallBackWhenRewardTimeFinish _callBack;
	private string _timeName;

	void Awake() {

	}

	public void SetCircleActive(bool b) {
		SetCirclePingpong(b);
	}

	private void SetCirclePingpong(bool b)
	{
		if(b){
			// The guard sees only effects whose load has completed, since effectObj is assigned in
			// LoadFinish.
			if (effectObj != null) {
				return;
			}

			string path = "ArtResources/Prefabs/Effect/Common/Eff_game/Eff_game_Petface4Select";
			ResourcePoolManager.Instance.Spawn(path, LoadFinish, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
		}else{
			if (effectObj != null) {
				// Clearing the field lets the next SetCirclePingpong(true) spawn a fresh instance.
				ResourcePoolManager.Instance.Despawn(effectObj, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
				effectObj = null;
			}
		}
	}

	public void SetTwinkleActive(bool b) {
		if(b){
			if (twinkleObj != null) {
				return;
			}

			string path = "ArtResources/Prefabs/Effect/Common/Eff_game/eff_UI_IconEffects_018";
			ResourcePoolManager.Instance.Spawn(path, LoadTwinkleFinish, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
		}else{
			if (twinkleObj != null) {
				ResourcePoolManager.Instance.Despawn(twinkleObj, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
				twinkleObj = null;
			}
		}
	}


	private void LoadFinish(UnityEngine.Object inst) {
		GameObject go = inst as GameObject;
		if(go != null)
		{
			effectObj = go;
			
			// The ring is parented to this button, centred and shrunk to 0.6 of its size.
			effectObj.transform.parent = transform;
			effectObj.transform.localPosition = Vector3.zero;
			effectObj.transform.localScale = new Vector3(0.6f,0.6f,0.6f);
		}
	}

	private void LoadTwinkleFinish(UnityEngine.Object inst) {
		GameObject go = inst as GameObject;
		if(go != null)
		{
			twinkleObj = go;
			
			// twinkleObj is replaced by the object AddPoolChild returns, placed at offset (0, 0,
			// -5) under this object, and its particles are scaled 7 times if it has a
			// ParticleScaler.
			twinkleObj = Utility.AddPoolChild(gameObject, go, 0, 0, -5);
			float rateScal = 7f;
			ParticleScaler script = twinkleObj.GetComponent<ParticleScaler>();
			if (script != null)
			{
				script.SetscaleMultiple(rateScal);	
			}
		}
	}

	public void SetTimeLbl(string timeName, int remainTime, CallBackWhenRewardTimeFinish callBack)
	{

		_callBack = callBack;
		_timeName = timeName;
		// Seconds are converted to milliseconds. A timer already registered under this name is
		// only given the new time; UpdateTime and WhenFinish are passed only when the timer is
		// first set up.
		if (!CoolDownManager.Instance.IsCoolDownExist(timeName))
		{
			CoolDownManager.Instance.SetupCoolDown(timeName, remainTime * 1000, UpdateTime, WhenFinish);
		}
		else
		{
			CoolDownManager.Instance.ResetCoolDownTime(timeName, remainTime * 1000);
		}
	}

	public void SetText(string text)
	{
		if (_timeLbl != null) {
			_timeLbl.text = text;
		}
	}

	private void ReviseOnlineRewardTiem()
	{
	}


    private void UpdateTime(long time)
    {
		if (_timeLbl == null) {
			return;
		}

		// An hour or more shows H:M:S, so 3725000 ms gives 01:02:05; less than an hour shows M:S,
		// so 125000 ms gives 02:05.
		TimeSpan ts = TimeSpan.FromMilliseconds (time);
		if (ts.Hours > 0) {
			_timeLbl.text = string.Format ("{0:D2}:{1:D2}:{2:D2}", ts.Hours, ts.Minutes, ts.Seconds);
		} else {
			_timeLbl.text = string.Format ("{0:D2}:{1:D2}", ts.Minutes, ts.Seconds);
		}
    }

    private void WhenFinish()
    {
		// On expiry, the ring is turned on and the label emptied before the caller's callback
		// runs.
		SetCircleActive(true);
		_timeLbl.text = string.Empty;

		if (_callBack != null) {
			_callBack();
		}
    }

	private void OnDestroy()
	{
		// The timer named in the last SetTimeLbl call is cancelled.
		if (_timeName != null) {
			CoolDownManager.Instance.CancelCoolDown(_timeName);
		}
	}

	public delegate void CallBackWhenRewardTimeFinish();


}

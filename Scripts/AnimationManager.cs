/*
 * Plays named clips on this object's legacy Animation component and falls back to the idle clip.
 * PlayActoin is the main entry: a clip the component lacks comes from the shared
 * AnimationRefController cache or, failing that, from an async load. The clip is then handed to
 * _PlayAnimationClip, which sets the wrap mode from AnimationType.animationDic and crossfades. For
 * a Once clip, _PlayAnimationClip also schedules AnimationFinish to return to idle. A wrapping
 * request counter makes late async loads ignore superseded requests, and Update retries a request
 * made while no Animation component is set.
 */
using UnityEngine;
using System;

public class AnimationManager : MonoBehaviour
{
	private Animation _anim;
	/// <summary>
	/// Holds the action and loop count of a request made while _anim was null; Update replays it
	/// each frame while isWaitNullAniamation is set.
	/// </summary>
	private string nullAniamtionName = string.Empty;
	private bool isWaitNullAniamation = false;
	private int waitLoopNum;
	/// <summary>
	/// Request counter in the range 0 to 99. Each PlayActoin takes the next value, so only the
	/// newest request can reach the crossfade.
	/// </summary>
	private int curAnimationIndex = 0;
	/// <summary>
	/// Marks where an instance suffix such as "(Clone)" begins, so copies of one model share clip
	/// paths.
	/// </summary>
	private static  string bracketsStr = "(";
	void Start ()
	{	
		_anim = gameObject.GetComponent<Animation> ();
		
		// If the component is missing, _anim stays null and every public Play method returns
		// early.
		if (_anim == null) {
			Debug.LogError (" Compone of Animation do not attack to the gameobeject of " + gameObject.name);
			return;
		}
		// Makes the "idle" clip the component's default clip before PlayIdle crossfades to the
		// idle state.
		_anim.animation.clip = _anim.animation.GetClip ("idle");
		setup ();			
		PlayIdle ();
	}
	
	void Update ()
	{
		if (isWaitNullAniamation) {
			// Replays the stored request each frame. It keeps waiting and logging until _anim is
			// set, after which StopWaitAnimation clears the flag.
			PlayActoin (nullAniamtionName, waitLoopNum);
		}
	}

	// Animation config 
	void setup ()
	{
	}

	void WaitAniamtion (string actionName, int loopNum = 1)
	{
		isWaitNullAniamation = true;
		nullAniamtionName = actionName;
		waitLoopNum = loopNum;
	}
		
	void StopWaitAnimation ()
	{
		isWaitNullAniamation = false;
	}
	//<summary>
	//		执行动画
	//</summary>
	public void PlayActoin (string actionName, int loopNum = 1)
	{
		if (_anim == null) {
			WaitAniamtion (actionName, loopNum);
			GameDebuger.Log (this.gameObject.name + " : animation is null ", true);
			return;
		}
	
		StopWaitAnimation ();

		// Example: with the counter at 99 it becomes 100 and wraps to 0, so values stay within 0
		// to 99 and the first call gets 1.
		curAnimationIndex++;
		if(curAnimationIndex >= 100)
		{
			curAnimationIndex =0;
		}
		// Captured before any async load, so the load callback can later tell whether a newer
		// request has arrived.
		int playAnimationIndex = curAnimationIndex;

		//从对象身上发现动画播放片段

		if (_anim [actionName] == null) {
			string clipName = GetAnimationClipPath(_anim.gameObject,actionName);

			if(ReferencesController<AnimationRefController>.Instance.IsAnimationClipExist(clipName))
			{
				// The clip is already cached, so it is added and played in the same frame.
				ReferencesController<AnimationRefController>.Instance.AddAnimationClip(_anim,clipName);
				this._PlayAnimationClip(actionName,playAnimationIndex,loopNum);
			}else{
				
				ResourceLoader.LoadAsync("ArtResources/Animation/Model/" + clipName,
				                         delegate(AssetBase assetbase){
						if(assetbase == null)
						{
							GameDebuger.Log (this.gameObject.name + " : Can not find  :" + actionName, true);
							// Drops any pending AnimationFinish before falling back to idle.
							CancelInvoke ();
							PlayIdle ();
							return;
						}
						AnimationClip clip = assetbase.asset as AnimationClip;

						// Registers the loaded clip in the shared cache first, so the
						// AddAnimationClip call below finds it by path.
						ReferencesController<AnimationRefController>.Instance.SetAnimationClip(clip,clipName);
						ReferencesController<AnimationRefController>.Instance.AddAnimationClip(_anim,clipName);
						this._PlayAnimationClip(actionName,playAnimationIndex,loopNum);
						
					}, "prefab", false);

			}

		} else {
			this._PlayAnimationClip(actionName,playAnimationIndex,loopNum);
		}
	}
	
	void _PlayAnimationClip(string actionName,int animationIndex,int loopNum = 1){
		// Example: request A gets index 5 and waits on a load. Request B gets 6 and plays. When
		// A's load finishes, 5 differs from 6, so A is ignored.
		if (this.curAnimationIndex != animationIndex)
		{
			return;
		}
		// Cancels the AnimationFinish scheduled for an earlier Once clip, so it cannot cut this
		// clip short.
		CancelInvoke ();
		
		if (!AnimationType.animationDic.ContainsKey (actionName)) {				
			// Actions missing from the dictionary loop by default.
			_anim.wrapMode = WrapMode.Loop;
		} else {
			//设定播放模式
			_anim.wrapMode = AnimationType.animationDic [actionName];
		}

		//检查播放模式是否需要切换默认动画
		if (_anim.wrapMode == WrapMode.Once) {
			if (loopNum > 1) {
				_anim.wrapMode = WrapMode.Loop;
 			}
			// Example: a 1.2-second clip with loopNum 3 switches to Loop and returns to idle after
			// 3.6 seconds. A loopNum of 0 or less counts as 1.
			Invoke ("AnimationFinish", _anim [actionName].length * (loopNum > 0 ? loopNum : 1));
		}

		// 插入动画音效
		AudioManager.Instance.PlayAnimationSound (gameObject.name, actionName);
		
		_anim.CrossFade (actionName);
	}
	
	static string GetAnimationClipPath(GameObject go,string action)
	{
		string goName = go.name;
		int indexNum =goName.IndexOf (bracketsStr);
		
		if (indexNum != -1) {
			// Example: "Hero(Clone)" with action "attack" gives "Hero/attack".
			goName = goName.Substring (0, indexNum);
		}
		
		System.Text.StringBuilder pathInfo = new System.Text.StringBuilder ();
		
		pathInfo.AppendFormat ("{0}/{1}",goName,action);
		
		return pathInfo.ToString ();
	}

	//<summary>
	//		打完结束后执行默认动画
	//</summary>
	void AnimationFinish ()
	{
		PlayIdle ();
	}
	//<summary>
	//		待机动画
	//</summary>
	public void PlayIdle ()
	{
		if (_anim == null) {
			return;
		}
		// Returns silently when the component has no idle state, so a missing idle clip causes no
		// error.
		if (_anim [AnimationType.ANIM_IDLE] == null) {
			return;
		}
		_anim.wrapMode = AnimationType.animationDic [AnimationType.ANIM_IDLE];

		_anim.CrossFade (AnimationType.ANIM_IDLE);
	}

	//<summary>
	// 播放跑动动画
	//</summary>
	public void PlayeRun ()
	{
		if (_anim == null) {
			return;
		}
		// Like the Play methods below, this indexes the dictionary directly and does not advance
		// curAnimationIndex or call CancelInvoke. A pending AnimationFinish or async PlayActoin
		// request can therefore still replace this clip.
		_anim.wrapMode = AnimationType.animationDic [AnimationType.ANIM_RUN];

		_anim.CrossFade (AnimationType.ANIM_RUN);
	}

	//<summary>
	//		播放受击动画
	//</summary>
	public void PlayHit ()
	{
		if (_anim == null) {
			return;
		}
		_anim.wrapMode = AnimationType.animationDic [AnimationType.ANIM_HIT];
		_anim.CrossFade (AnimationType.ANIM_HIT);
	}

	//<summary>
	//		播放喘气动画
	//</summary>
	public void PlayPant ()
	{
		if (_anim == null) {
			return;
		}
		_anim.wrapMode = AnimationType.animationDic [AnimationType.ANIM_PANT];
		_anim.CrossFade (AnimationType.ANIM_PANT);
	}

	//<summary>
	//		播放死亡动画
	//</summary>
	public void PlayDie ()
	{
		if (_anim == null) {
			return;
		}

		_anim.wrapMode = AnimationType.animationDic [AnimationType.ANIM_DIE];
		_anim.CrossFade (AnimationType.ANIM_DIE);
	}
	
	//<summary>
	//		播放瞬移效果
	//</summary>
	public void PlayDodge(){
		if (_anim == null) {
			return;
		}
		
		_anim.wrapMode = AnimationType.animationDic [AnimationType.ANIM_DODGE];
		_anim.CrossFade (AnimationType.ANIM_DODGE);
	}
		
	//<summary>
	//		播放起手攻击动画
	//</summary>
	public void PlayAttackMoveReady_01 ()
	{
		if (_anim == null) {
			return;
		}
		_anim.wrapMode = AnimationType.animationDic [AnimationType.ANIM_ATTACKMOVEREADY_01];
		//也用crossfade播放，不然会跳帧。
		_anim.CrossFade (AnimationType.ANIM_ATTACKMOVEREADY_01);
	}

	//<summary>
	//		播放始动画
	//</summary>
	public void PlayAttckMove_01 ()
	{
		if (_anim == null) {
			return;
		}
		_anim.wrapMode = AnimationType.animationDic [AnimationType.ANIM_ATTACKMOVE_01];
		//也用crossfade播放，不然会跳帧。
		_anim.CrossFade (AnimationType.ANIM_ATTACKMOVE_01);
	}
	//<summary>
	//		播放普通动画
	//</summary>
	public void PlayAttck_01 ()
	{
		if (_anim == null) {
			return;
		}
		_anim.wrapMode = AnimationType.animationDic [AnimationType.ANIM_ATTACK_01];
		//也用crossfade播放，不然会跳帧。
		_anim.CrossFade (AnimationType.ANIM_ATTACK_01);
	}
	
	//<summary>
	//		播放后手攻击动画
	//</summary>
	public void PlayAttackMoveBack_01 ()
	{
		if (_anim == null) {
			return;
		}
		_anim.wrapMode = AnimationType.animationDic [AnimationType.ANIM_ATTACKMOVEBACK_01];
		//也用crossfade播放，不然会跳帧。
		_anim.CrossFade (AnimationType.ANIM_ATTACKMOVEBACK_01);
	}
	//<summary>
	//		播放收手动画
	//</summary>
	public void PlayAttackReturn_01 ()
	{
		if (_anim == null) {
			return;
		}
		_anim.wrapMode = AnimationType.animationDic [AnimationType.ANIM_ATTACKRETURN_01];
		//也用crossfade播放，不然会跳帧。
		_anim.CrossFade (AnimationType.ANIM_ATTACKRETURN_01);
	}

	//<summary>
	//		播放钢铁之触动画
	//</summary>
	public void PlaySkill_01 ()
	{
		if (_anim == null) {
			return;
		}
		_anim.wrapMode = AnimationType.animationDic [AnimationType.ANIM_SKILL_01];
		//也用crossfade播放，不然会跳帧。
		_anim.CrossFade (AnimationType.ANIM_SKILL_01);
	}

	//<summary>
	//		播放胜利动画
	//</summary>
	public void PlayWin ()
	{
		if (_anim == null) {
			return;
		}
		_anim.wrapMode = AnimationType.animationDic [AnimationType.ANIM_WIN];
		_anim.CrossFade (AnimationType.ANIM_WIN);
	}

	//<summary>
	//		播放聊天动画
	//</summary>
	public void PlayTalk ()
	{
		if (_anim == null) {
			return;
		}
		_anim.wrapMode = AnimationType.animationDic [AnimationType.ANIM_TALK];
		_anim.CrossFade (AnimationType.ANIM_TALK);
	}
}

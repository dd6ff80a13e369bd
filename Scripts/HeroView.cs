/// 伙伴View
public class HeroView : PlayerView  {
	/// <summary>
	/// Fired at most once, on the first update within 2 units of the target; StopTimer also clears
	/// it, so any end of following drops it.
	/// </summary>
	public OnFollowSuccessDelegate OnFollowSuccess;
	public delegate void OnFollowSuccessDelegate(com.obrevel.xy.modules.player.dto.SimpleXYPlayerDto dto);
					
	private UnityEngine.GameObject _followTarget;
	private com.obrevel.xy.modules.player.dto.SimpleXYPlayerDto _followPlayerDto;
	private MonoTimer _followTimer;
	private int _followUpdateTime = 1;
	
	//跟随
	public void SetFollowTarget(UnityEngine.GameObject followTarget, com.obrevel.xy.modules.player.dto.SimpleXYPlayerDto dto)
	{
		_followTarget = followTarget;
		_followPlayerDto = dto;
		// A null target ends following: the hero stops in place and the timer is released.
		if(_followTarget != null){
			base.WalkToPoint(_followTarget.transform.position);
			StartTimer();
		}else{
			StopWalk(myTransform.position);
			StopTimer();
		}
	}
	
	private void StartTimer()
	{
		// The timer is created and given its handler only once and is reused until StopTimer
		// releases it.
		if(_followTimer == null){
			_followTimer = TimerManager.GetTimer("HeroViewFollowTimer");
			_followTimer.Setup2Time(_followUpdateTime, OnFollowUpdate);
		}
		_followTimer.Play();
	}
	
	private void StopTimer()
	{
		if(_followTimer != null){	
			_followTimer.RemoveHandler(OnFollowUpdate);
			_followTimer.Stop();
			TimerManager.RemoveTimer(_followTimer);
			_followTimer = null;	
		}
		OnFollowSuccess = null;
	}
	
	private void OnFollowUpdate()
	{
		// On each tick the walk is re-aimed at the target's current position, so a moving target
		// is tracked.
		if(_followTarget != null){
			base.WalkToPoint(_followTarget.transform.position);
		}else{
			base.StopWalk(myTransform.position);
			StopTimer();
		}
	}
	
	public override void StopAndIdle ()
	{
		SetFollowTarget(null, null);
	}

	// 距离触发AI
	protected override void OnUpdate ()
	{
		if(_followTarget != null){
			UnityEngine.Vector3 dis = myTransform.position - _followTarget.transform.position;
			float distance = dis.magnitude;
			// Within 2 units following counts as complete; StopAndIdle then clears the target and
			// the timer through SetFollowTarget(null, null).
			if(distance<2.0f){
				if(OnFollowSuccess != null) {
					OnFollowSuccess(_followPlayerDto);
					OnFollowSuccess = null;
				}
				StopAndIdle();
			}
		}
	}

	public override void DestroyMe ()
	{
		StopTimer();
		_followTarget = null;
		_followPlayerDto = null;
		base.DestroyMe ();
	}
}

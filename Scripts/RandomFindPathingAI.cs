/// <summary>
/// Makes an NPC wander: it walks to a random point on a circle of the configured radius around
/// _oriPosition, waits the run-back delay, returns home, then waits the AI delay before the next
/// trip. A reach that arrives while disabled is stored in delayRech and replayed when
/// SetEnabled(true) is called.
/// </summary>
public class RandomFindPathingAI : NpcWalkAI
{
	private float _randomFindPathRadius = 1;
	private float _randomFindPathRunbackDelay = 1;
	private float _randomFindPathAIDelay = 3;
	private bool _walkOut;
	private bool delayRech;
	
	protected override void StartWalkAI ()
	{
		_randomFindPathRadius = _config.randomFindPathRadius;
		_randomFindPathRunbackDelay = _config.randomFindPathRunbackDelay;
		_randomFindPathAIDelay = _config.randomFindPathAIDelay;
		
		WalkOut();
	}
	
	private void WalkOut()
	{
		_walkOut = true;
		float rad = UnityEngine.Random.Range(0f,UnityEngine.Mathf.PI * 2);
		// The point always lies exactly on the circle; for radius 2 and rad π/2 the offset is (0,
		// 0, 2).
		UnityEngine.Vector2 offsetLen2 = new UnityEngine.Vector2(UnityEngine.Mathf.Cos(rad) * _randomFindPathRadius, UnityEngine.Mathf.Sin(rad) * _randomFindPathRadius);
		UnityEngine.Vector3 offsetLen3 = _oriPosition + new UnityEngine.Vector3(offsetLen2.x, 0, offsetLen2.y);
		WalkToPoint(offsetLen3);
	}

	private void WalkBack()
	{
		_walkOut = false;
		WalkToPoint(_oriPosition);
	}
	
	protected override void OnReachDestination ()
	{
		if(!enabled) {
			delayRech = true;
			return;
		}
		if(_walkOut) {
			Invoke("WalkBack", _randomFindPathRunbackDelay);
		} else {
			Invoke("WalkOut", _randomFindPathAIDelay);
		}
	}
	
	public override void SetEnabled (bool enabled)
	{
		base.SetEnabled(enabled);
		if(!enabled) {
			Destroy();
			StopWalk(gameObject.transform.position);
		}
		if(enabled && delayRech) {
			delayRech = false;
			// Pending steps are cancelled before the replay so that only one step is scheduled
			// afterwards.
			Destroy();
			OnReachDestination();
		}
	}
	
	public override void Destroy ()
	{
		CancelInvoke("WalkBack");
		CancelInvoke("WalkOut");
	}
}

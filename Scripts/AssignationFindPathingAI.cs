/// <summary>
/// Walks an NPC through its configured path points in order, pausing each point's stopTime. At the
/// end it either returns straight to _oriPosition (run-back type 0) or retraces the points in
/// reverse to the first one and then goes home; once home it waits assignFindPathAIDelay and starts
/// over. OnReachDestination picks each step from _walkOut and pathIndex, and schedules it by name
/// with Invoke so Destroy can cancel it.
/// </summary>
public class AssignationFindPathingAI : NpcWalkAI
{	
	private System.Collections.Generic.List<FindPathPoint> findPathPoints;
	private int assignRunBackType;
	private int pathIndex;
	private bool _walkOut;
	private FindPathPoint currentPathPoint;
	private float assignFindPathAIDelay = 3f;
	private bool delayRech;
	
	protected override void StartWalkAI()
	{
		findPathPoints = _config.findPathPoints;
		assignRunBackType = _config.assignRunBackType;
		assignFindPathAIDelay = _config.assignFindPathAIDelay;
		
		// With fewer than two points there is nothing to retrace, so the NPC always returns
		// directly.
		if(findPathPoints.Count<2){
			assignRunBackType = 0;
		}
		
		WalkToNextPoint();
	}
	
	private void WalkToNextPoint()
	{
		_walkOut = true;
		if(pathIndex<findPathPoints.Count)
		{
			currentPathPoint = findPathPoints[pathIndex];
			WalkToPoint(currentPathPoint.GetVector3());
			pathIndex++;
		}
	}
	
	private void WalkToBackPoint()
	{
		_walkOut = false;
		pathIndex--;
		currentPathPoint = findPathPoints[pathIndex];
		WalkToPoint(currentPathPoint.GetVector3());
	}
	
	private void WalkToInitPoint()
	{
		pathIndex = -1;
		_walkOut = false;
		WalkToPoint(_oriPosition);
	}

	protected override void OnReachDestination ()
	{
		if(!enabled) {
			delayRech = true;
			return;
		}
		// Stays null when the list is empty, so reach events are then ignored.
		if(currentPathPoint==null){
			return;
		}
		if(_walkOut) {
			if(pathIndex>=findPathPoints.Count)
			{//到达最后一个目标点
				if(assignRunBackType == 0) {
					Invoke("WalkToInitPoint", currentPathPoint.stopTime);
				} else {
					// Set to the last index so that WalkToBackPoint's decrement targets the point
					// before it. With 3 points, index 2 becomes 1 and the NPC walks back to point
					// 1.
					pathIndex = findPathPoints.Count - 1;
					Invoke("WalkToBackPoint", currentPathPoint.stopTime);
				}
			}else{
				Invoke("WalkToNextPoint", currentPathPoint.stopTime);
			}
		}else{
			// pathIndex is -1 only after WalkToInitPoint; resetting it to 0 restarts the patrol
			// from the first point.
			if(pathIndex == -1) { //走回家
				pathIndex = 0;
				Invoke("WalkToNextPoint", assignFindPathAIDelay);
			} else if(pathIndex == 0) { //走到起始点
				Invoke("WalkToInitPoint", currentPathPoint.stopTime);
			} else {
				Invoke("WalkToBackPoint", currentPathPoint.stopTime);
			}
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
			Destroy();
			OnReachDestination();
		}
	}
	
	public override void Destroy ()
	{
		CancelInvoke("WalkToNextPoint");
		CancelInvoke("WalkToInitPoint");
		CancelInvoke("WalkToBackPoint");
	}
}

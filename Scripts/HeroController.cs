/// <summary>
/// Hero controller.
/// View上挂的控制器
/// </summary>
public class HeroController : UnityEngine.MonoBehaviour {
	public UnityEngine.Camera cam; //Main Camera
	
	private UnityEngine.Animation anim;
	private UnityEngine.Vector3 _targetPoint;
	private UnityEngine.Transform myTransform;

	private bool _move;

	private int speed=2;

	// Use this for initialization
	void Start () 
	{
		// Replaces any camera assigned in the inspector with the world camera.
		cam = LayerManager.Instance.getWorldCamera();
		myTransform=this.gameObject.transform;
		anim = GetComponentInChildren<UnityEngine.Animation>();
		// Without a child Animation no idle clip is started, but myTransform is already set, so
		// clicks still move the hero.
		if(anim == null){
			return;
		}
		AppUtils.PlayAnimation(anim, "idle", true, null, UnityEngine.WrapMode.Loop, false);
	}

	// Update is called once per frame
	void Update () 
	{

		if(UnityEngine.Input.GetMouseButtonUp(0))
		{			
			UnityEngine.Ray cameraRay = cam.ScreenPointToRay(UnityEngine.Input.mousePosition);			
			UnityEngine.RaycastHit hit;
			// Only hits on the Terrain layer within 500 units count; clicks elsewhere leave the
			// current move untouched.
			if(!UnityEngine.Physics.Raycast(cameraRay, out hit, 500, 1<<UnityEngine.LayerMask.NameToLayer("Terrain") ))
			{
				return;
			}
			_targetPoint = hit.point;
			_move = true;
			AppUtils.PlayAnimation(anim, "run", true, null, UnityEngine.WrapMode.Loop, false);
			myTransform.LookAt(_targetPoint);

		}

		if(_move)
		{
			UnityEngine.Vector3 newPosition;
			UnityEngine.Vector3 distance = _targetPoint - myTransform.position;

			// Moves a fixed 2 units per frame, not scaled by time. For a target 5 away the hero
			// steps 2, then 2, then snaps the remaining 1 and stops.
			if(distance.magnitude>speed)
			{
				distance=UnityEngine.Vector3.Normalize(distance);
				distance.Scale(new UnityEngine.Vector3(speed, speed, speed));
				newPosition=myTransform.position+ distance;
			}
			else
			{
				newPosition=_targetPoint;
				OnReachDestination();
			}

			// Casts down from the new position to rest the hero on the terrain; with no terrain
			// below, the position is not changed this frame.
			UnityEngine.Ray cameraRay = new UnityEngine.Ray(newPosition,UnityEngine.Vector3.down);
			UnityEngine.RaycastHit hit;
			if (UnityEngine.Physics.Raycast(cameraRay, out hit, 500, 1<<UnityEngine.LayerMask.NameToLayer("Terrain") ))
			{
				myTransform.position = hit.point;
			}
									
		}



	}

	void FixedUpdate()
	{
	}
	
	void OnReachDestination()
	{
		//走路停下之后 播放idle动画
		AppUtils.PlayAnimation(anim, "idle", true, null, UnityEngine.WrapMode.Loop, false);
		_move = false;
	}
	
}

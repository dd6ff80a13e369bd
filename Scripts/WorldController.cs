/*
 * On a left mouse release, casts a ray from the camera against the Terrain layer within 500 units
 * and sets the hit point as this object's agent destination. Start plays "run" when a child
 * Animation exists, and OnReachDestination plays "idle".
 */
using UnityEngine;

public class WorldController : MonoBehaviour
{
	private NavMeshAgent man;
	public GameObject worldLayer;
	public Camera cam;
	private Animation anim;
	public CameraMove camMover;
	private float speed = 45f;

	private void Start()
	{
		this.man = base.gameObject.GetComponent<NavMeshAgent>();
		this.anim = base.GetComponentInChildren<Animation>();
		if (null == anim)
		{
			return;
		}
	     AppUtils.PlayAnimation(this.anim, "run");
	}

	private void Update()
	{
		if (!Input.GetMouseButtonUp(0))
		{
			return;
		}
		Ray ray = this.cam.ScreenPointToRay(Input.mousePosition);
		RaycastHit raycastHit;
		if (!Physics.Raycast(ray, out raycastHit, 500f, 1 << LayerMask.NameToLayer("Terrain")))
		{
			return;
		}
		float num = Vector3.Distance(base.gameObject.transform.position, raycastHit.point);
		GameDebuger.Log("distance:" + num.ToString());
		// Travel time is distance over speed and is only logged: 90 units at 45 gives 2.
		float num2 = num / this.speed;
		GameDebuger.Log("time:" + num2.ToString());
		this.man.destination = raycastHit.point;
	}

	private void OnReachDestination()
	{
		AppUtils.PlayAnimation(this.anim, "idle");
	}
}

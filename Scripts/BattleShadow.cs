/*
 * Keeps a flat shadow 0.1 above the ground under a target, copying the target's x and z every
 * frame.
 */
using UnityEngine;

public class BattleShadow : MonoBehaviour
{
    private Transform followTarget;//跟随谁
    private Transform myTransform;

    public void Init(Transform target)
    {
        myTransform = transform;
        myTransform.position = new Vector3(0, 0.1f, 0);
        myTransform.eulerAngles = new Vector3(0, 0, 0);
        followTarget = target;
    }

    void Awake()
    {
    }

	void Update () {
        // myTransform is set only in Init, so this check skips updates until Init has run.
        if (myTransform)
		    myTransform.position = new Vector3(followTarget.position.x,0.1f,followTarget.position.z);
    }
}

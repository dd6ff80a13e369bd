/*
 * Eases the model's local position toward an offset chosen by pose and character type. The three
 * position methods take an AnimationEvent so they can serve as animation events, and
 * CharacterPortrait calls them directly with null; Update then moves the model part of the way
 * toward the current target each frame.
 */
using UnityEngine;

public class CharacterPortraitAnim : MonoBehaviour
{
    public int characterType;

    public Vector3 targetPosition = new Vector3(-0.15f, -0.37f, 0.31f);

    private Transform tr;

	// Use this for initialization
	void Start () {
        tr = transform;        
	}

    public void DefaultAnimationPosition(AnimationEvent ae)
    {
        // Types 0, 1 and 2 share this offset; any other type leaves the current target unchanged.
        switch (characterType)
        {
            case 0:
            case 1:
            case 2:                
                targetPosition = new Vector3(-0.15f, -0.37f, 0.31f);
                break;
        }
    }

    public void FireStartAnimationPosition(AnimationEvent ae)
    {
        // Only the fire pose has a separate offset per type; a type outside 0 to 2 keeps the
        // previous target.
        switch (characterType)
        {
            case 0:               
                targetPosition = new Vector3(-0.15f, 0.28f, -0.6f);
                break;
            case 1:                
                targetPosition = new Vector3(-0.03f, 0.09f, -0.27f);
                break;
            case 2:               
                targetPosition = new Vector3(-0.21f, 0.09f, -1.25f);
                break;
        }
    }

    public void CrouchStartAnimationPosition(AnimationEvent ae)
    {
        switch (characterType)
        {
            case 0:
            case 1:
            case 2:                
                targetPosition = new Vector3(0.21f, 0.35f, -0.08f);
                break;
        }
    }

	// Update is called once per frame
	void Update () {

        // Each frame covers 30% of the remaining distance, so after three frames about 66% of the
        // gap is closed; the pace is per frame, not per second.
        tr.localPosition = Vector3.Lerp(tr.localPosition, targetPosition, 0.3f);
	}
}

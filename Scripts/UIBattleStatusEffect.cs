/*
 * Floats a status icon over a battle unit: ShowStatusEffect stores the battle camera and target,
 * then tweens the sprite upward and destroys the object when the tween completes, while LateUpdate
 * keeps the object over the target on screen.
 */
using UnityEngine;

public class UIBattleStatusEffect : MonoBehaviour 
{
    private UISprite effectSprite;

    private Transform myTransform;

    private Transform targetTransform;

    private Camera cam;

	// Use this for initialization
	void Awake () 
    {       
        // If no sprite is found myTransform is left unset, and ShowStatusEffect returns before
        // using it.
        effectSprite = GetComponentInChildren<UISprite>();

        if (effectSprite == null)
        {
            GameDebuger.Log("Can't Find Effect Sprite", true);
            return;
        }

        myTransform = transform;
	}	

    public void ShowStatusEffect(Camera battleCam, GameObject parent, GameObject target)
    {
        if (target == null)
        {
            return;
        }
        
        if (parent == null)
        {
            return;
        }

        if (battleCam == null)
        {
            return;
        }

        if (effectSprite == null)
        {
            return;
        }

        effectSprite.MakePixelPerfect();

        targetTransform = target.transform;        
        cam = battleCam;       
		
		myTransform.localScale = new Vector3(myTransform.localScale.x, myTransform.localScale.y, 1);
		
        // The sprite child rises 50 local units over 2 seconds; on completion iTween calls
        // DestroyMe on this object.
        iTween.MoveTo(effectSprite.gameObject, iTween.Hash("y", myTransform.localPosition.y + 50, "time", 2f, "oncompletetarget", gameObject, "oncomplete", "DestroyMe", "isLocal", true));
    }    

	// Update is called once per frame
	void LateUpdate () 
    {
        if (targetTransform == null)
        {
            return;
        }

        if (cam == null)
        {
            return;
        }

        if (effectSprite == null)
        {
            return;
        }

        // The target's world position goes into the battle camera's viewport and back out through
        // the UI camera, so the icon sits where the target appears; z is zeroed to keep it on the
        // UI plane.
        Vector3 viewPos = cam.WorldToViewportPoint(targetTransform.position);
               
        Vector3 vv = UICamera.currentCamera.ViewportToWorldPoint(viewPos);

        vv.z = 0;

        myTransform.position = vv;
	}

    private void DestroyMe()
    {
        Destroy(gameObject);
    }
}

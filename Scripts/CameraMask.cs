/*
 * Drives full-screen camera masks: SetCameraMark shows one of two tinted masks or hides both, and
 * ShowWhite flashes a grey overlay that Update fades out and then deactivates. Colours go into
 * each mask's shared material through the _TintColor property. The last instance to run Awake is
 * the one exposed through Instance.
 */
using UnityEngine;

public class CameraMask : MonoBehaviour
{
    private static CameraMask _instance = null;
    public static CameraMask Instance
    {
        get
        {
            return _instance;
        }
    }

    public GameObject mask_1;
    public GameObject mask_2;

    public GameObject mask_white;
    private float _whiteAlpha = 0f;

    void Awake()
    {
        _instance = this;
    }

    public void HideAll()
    {
        mask_1.SetActive(false);
        mask_2.SetActive(false);
    }

    public void SetCameraMark(int markIndex, Color maskColor)
    {
        // A nearly transparent colour counts as no mask, so both masks are turned off instead of
        // drawing an invisible tint.
        if (maskColor.a < 0.01f)
        {
            HideAll();
            return;
        }

        // Only index 1 selects mask_1; any other index, such as 0 or 2, shows mask_2, and the
        // unused mask is turned off.
        bool mask1 = (markIndex == 1);
        mask_1.SetActive(mask1);
        mask_2.SetActive(!mask1);

        if (mask1)
        {
            _SetMaskShader(mask_1, maskColor);
        }
        else
        {
            _SetMaskShader(mask_2, maskColor);
        }
    }

    private void _SetMaskShader(GameObject obj, Color maskColor)
    {
        MeshRenderer meshRender = obj.GetComponent<MeshRenderer>();
        if(meshRender != null)
        {
            // Uses sharedMaterial, so the tint changes the material shared by every renderer that
            // uses it, not a per-object copy.
            Material shader = meshRender.sharedMaterial;
            if(shader != null)
            {
                shader.SetColor("_TintColor", maskColor);
            }
        }
    }

    public void ShowWhite()
    {
        mask_white.SetActive(true);
        _whiteAlpha = 0.5f;
        _SetMaskShader(mask_white, new Color(0.7f, 0.7f, 0.7f, _whiteAlpha));
    }

    public void HideWhite()
    {
        mask_white.SetActive(false);
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (mask_white.activeSelf == false)
            return;

        // Starting from 0.5 and dropping 0.9 per second, the flash reaches zero after about 0.56
        // seconds and then hides itself.
        _whiteAlpha -= 0.9f * Time.deltaTime;
        if (_whiteAlpha < 0f)
        {
            _whiteAlpha = 0f;
            HideWhite();
        }
        _SetMaskShader(mask_white, new Color(0.7f, 0.7f, 0.7f, _whiteAlpha));
	}
}

/*
 * Implements a rotary skill dial. Skill buttons sit on a circle of radius around the panel, and
 * drags turn the dial by changing currentAngle. currentAngle is clamped between 0 and maxAngle,
 * and maxAngle depends on how many skills exceed maxDisplaySkill. Each button j lies j segments
 * behind the top of the circle, and only buttons in a window around currentAngle are shown. The
 * progress bar shows currentAngle / maxAngle. Init enables the drag collider and builds the
 * buttons, and DestroyAll removes them and resets the angle and visuals.
 */
using UnityEngine;
using com.obrevel.xy.modules.player.data;

public class UISelectSkillPanel : MonoBehaviour
{
    private const int maxCircleSegment = 6;
    private const int maxDisplaySkill = 4;

    private float maxAngle = 360;
    /// <summary>
    /// Start sets this to 60 before the first UpdateDial, and maxAngle in InitSkillButton is
    /// computed with whatever value it holds then.
    /// </summary>
    private float segmentAngle = 10.0f;
	private float currentAngle;
    public float radius = 110;

    public Transform circleTransform;
    private Transform skillButtonTransform;
    private BoxCollider boxCollider;
    public CircleProgressBar circleProgressBar;
    public GameObject progressBarObject;
	private System.Collections.Generic.List<UISkillButton> skillButtonList = new System.Collections.Generic.List<UISkillButton>();

    public GameObject guideSprite;
    private GameObject mSkillButtonPrefab;

    void Awake()
    {
        mSkillButtonPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/SkillAndAI/SkillButton") as GameObject;
    
        boxCollider = GetComponent<BoxCollider>();
        if (boxCollider != null)
        {
            // The collider is shifted half a screen width to the right and sized 1.3 times the
            // screen. It stays disabled until Init, so drags reach OnDrag only while the dial is
            // in use.
            boxCollider.center = new Vector3(Screen.width / 2f, 0f, 0f);
            boxCollider.size = new Vector3(Screen.width * 1.3f, Screen.height * 1.3f, 0f);
            boxCollider.enabled = false;
        }

        NGUITools.SetActive(circleTransform.gameObject, false);
        NGUITools.SetActive(progressBarObject, false);
        NGUITools.SetActive(guideSprite, false); 
    }

	// Use this for initialization
	void Start () {
        segmentAngle = 60;
        UpdateDial();
	}

	private void InitSkillButton(System.Collections.Generic.List<com.obrevel.xy.modules.player.data.Skill> skillList)
	{
		if(skillButtonList == null)
		{
			skillButtonList = new System.Collections.Generic.List<UISkillButton>();
		}

		// Only the references are dropped here; the old button objects are removed when DestroyAll
		// destroys their container.
		if(skillButtonList.Count > 0)
		{
			skillButtonList.Clear();
		}

   		// With 7 skills, 3 exceed the limit of 4, so maxAngle is 3 × 60 = 180. With 4 or fewer
   		// skills, maxAngle is 0 and the dial cannot turn.
   		int i = skillList.Count - maxDisplaySkill;
   		if (i < 0)
   		{
   			i = 0;
   		}

   		maxAngle = segmentAngle * i;

        InstaniateSkillButtons(skillList);
        UpdateDial();
	}

    private void InstaniateSkillButtons(System.Collections.Generic.List<com.obrevel.xy.modules.player.data.Skill> skillList)
	{
        GameObject prefab = mSkillButtonPrefab;
		
		if(prefab == null)
		{
			GameDebuger.Log("prefab == null");
            return;
		}
		
		// A new container is created on each build and given an identity local transform under the
		// panel, so button positions are relative to the panel's centre.
		GameObject skillButtonObject = new GameObject("SkillButtons");
		skillButtonTransform = skillButtonObject.transform;
		skillButtonTransform.parent = transform;
		skillButtonTransform.localScale = Vector3.one;
		skillButtonTransform.localPosition = Vector3.zero;
		skillButtonTransform.localEulerAngles = Vector3.zero;
		
		GameObject go = skillButtonObject;
		foreach (com.obrevel.xy.modules.player.data.Skill item in skillList)
		{
			GameObject button = NGUITools.AddChild(go, prefab);
			UISkillButton btnComp = button.GetComponent<UISkillButton>();
			
			// An instance without a UISkillButton stays in the container but is never shown,
			// hidden or positioned by UpdateDial.
			if(btnComp == null)
			{
				continue;
			}
			else
			{
				skillButtonList.Add(btnComp);
			}
		}

        NGUITools.SetActive(circleTransform.gameObject, true);
        NGUITools.SetActive(progressBarObject, true);

        // The guide sprite is shown only when WorldManager has no world model. The first drag
        // hides it.
        if (WorldManager.Instance.getWorldModel() == null)
        {
            NGUITools.SetActive(guideSprite, true);
        }
	}

	private void ValidateCurrentAngle()
	{
		if (currentAngle > maxAngle)
		{
			currentAngle = maxAngle;
		}
		else if(currentAngle < 0)
		{
			currentAngle = 0;
		}
	}

	private void UpdateDial()
	{
		ValidateCurrentAngle();
        // Avoids dividing by zero: a dial that cannot turn shows a full bar.
        if (maxAngle == 0)
        {
            circleProgressBar.percent = 1;
        }
        else
        {
            circleProgressBar.percent = currentAngle / maxAngle;
        }
        
		circleProgressBar.RecalculateMesh();

		int i = skillButtonList.Count;
		UISkillButton obj = null;
        // Adding 90 starts button 0 at the top. At currentAngle 0 with 60-degree segments, the
        // buttons sit at 90, 30, -30 and -90 degrees; at radius 110, button 1 is at about (95,
        // 55).
        float tmpCurrentAngle = currentAngle + 90;
		for (int j = 0; j < i; j++)
		{
			obj = skillButtonList[j];
			
            float skillBtnAngle = j * segmentAngle;

			// A button is shown when j × segment is at least currentAngle - segment and below
			// currentAngle + 4 segments. At angle 0, buttons 0 to 3 show; at angle 60, buttons 0
			// to 4 show.
			if(skillBtnAngle < currentAngle - segmentAngle|| skillBtnAngle >= currentAngle + maxDisplaySkill * segmentAngle)
			{
				NGUITools.SetActive(obj.gameObject, false);
			}
			else
			{
				NGUITools.SetActive(obj.gameObject,true);

                float angle = tmpCurrentAngle * Mathf.Deg2Rad;

                float x = Mathf.Cos(angle) * radius;
                float y = Mathf.Sin(angle) * radius;
                obj.transform.localPosition = new Vector3(x,y,0);
            }
            tmpCurrentAngle -= segmentAngle;
		}
		
		// The circle graphic rotates by the same angle that shifts the buttons, so it turns along
		// with them.
		circleTransform.localEulerAngles = new Vector3(0,0,currentAngle);
	}

    private void OnDrag(Vector2 delta)
    {
        // One pixel of drag is one degree. Dragging right or down increases the angle, and the
        // next UpdateDial clamps it.
        currentAngle +=delta.x;
        currentAngle -=delta.y;

        UpdateDial();
        guideSprite.SetActive(false);
    }
	
	private void Init(System.Collections.Generic.List<com.obrevel.xy.modules.player.data.Skill> skillList)
	{
        if(boxCollider != null)
        {
            // The collider is enabled before the buttons are built, so the dial can receive drags.
            boxCollider.enabled = true; 
        }
		InitSkillButton(skillList);
	}

	public void DestroyAll()
	{
        GameObject aoe = GameObject.Find("Anchor-Left_Center");
        UILeftButtonPanel uiLeftPanel = aoe.GetComponent<UILeftButtonPanel>();

        foreach (GameObject item in uiLeftPanel.UIRightPanel)
        {
            if (item != null)
            {
                item.SetActive(false);
            }
        }


		// If no buttons were ever built, DestroyAll returns after hiding the left panel's objects
		// and leaves the angle and dial visuals as they are.
		if(skillButtonTransform == null)
		{
			return;
		}
		
		Destroy(skillButtonTransform.gameObject);
		
		// Resetting the angle makes the next build start with the first skill at the top.
		currentAngle = 0;
        NGUITools.SetActive(circleTransform.gameObject, false);
        NGUITools.SetActive(progressBarObject, false);
        NGUITools.SetActive(guideSprite, false);

        if (boxCollider != null)
        {
            boxCollider.enabled = false;
        }
	}
}

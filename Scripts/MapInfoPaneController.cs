/*
 * Toggles a panel of map buttons from a single button, rotating that button 45 degrees while the
 * panel is open and back to 0 when it closes; the panel starts hidden.
 */
using UnityEngine;

public class MapInfoPaneController : MonoBehaviour {

    public UILabel MapNameLabel;
    public UIPanel BtnPanel;
    public UIButton ShowMapInfoButton;
    private bool isActive;

	void Start()
	{
        isActive = false;
        BtnPanel.gameObject.SetActive(isActive);
	}

	void Update()
	{
	}

	private void OnSceneChanged(com.obrevel.xy.modules.scene.dto.SceneDto dto)
	{
 		MapNameLabel.text = dto.name;
	}

	public void onShowMapBtn()
    {
        // The flag is the only record of the panel state, so both rotation and visibility are
        // derived from it after the flip.
        isActive = !isActive;
        Transform transform = ShowMapInfoButton.transform;
        if (isActive == false)
        {
            transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
        }
        else
        {
            transform.localRotation = Quaternion.Euler(0f, 0f, 45f);
        }
        BtnPanel.gameObject.SetActive(isActive);
    }

	public void onNpcBtn()
	{
	}

    public void onPlayerBtn()
    {
    }

}

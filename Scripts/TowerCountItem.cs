/*
 * A selectable floor entry in a list: a click passes itself to TowerEntryViewContent, and
 * SetSelect toggles its background.
 */
using UnityEngine;

public class TowerCountItem : MonoBehaviour {

	public int currTowerCount;


    public TowerEntryViewContent towerEntryViewContent;

	public GameObject BgSprite;

	public UILabel TowerLbl;

	void OnClick()
	{
		towerEntryViewContent.SetTowerCountItem(this);
	}

	public void SetSelect(bool b)
	{
		BgSprite.SetActive(b);
	}
}

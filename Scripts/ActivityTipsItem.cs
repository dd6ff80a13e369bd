/*
 * Shows one activity tip as a 64x64 icon fetched through the shared model, and opens that tip's
 * detail panel when clicked.
 */
using UnityEngine; 

public class ActivityTipsItem : MonoBehaviour
{
	public UITexture _itemTexture;
	public UILabel _itemLbl;
	private ActivityTipsVO _itemInfo;

	public void InitItem(ActivityTipsVO iteminfo)
	{
		_itemInfo = iteminfo;
		ActivityTipsModel.Instance.ReadActivityTexture(_itemInfo.iconImg, 64, 64, readTextureFinish);
	}

	private void readTextureFinish(Texture texture)
	{
		_itemTexture.mainTexture = texture;
		_itemTexture.gameObject.SetActive(true);
		// The label stays visible only until the icon arrives.
		_itemLbl.gameObject.SetActive(false);
	}

	private void OnClick()
	{
		ProxyActivityTipsModule.Open(_itemInfo);
	}
}

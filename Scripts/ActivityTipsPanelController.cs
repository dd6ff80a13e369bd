/*
 * Detail panel for one tip. It fills the title and description, then loads a 550x300 content image
 * and shows it in place of the description.
 */
using UnityEngine;

public class ActivityTipsPanelController : MonoBehaviour
{
	public UITexture _contentTexture;
	public UILabel _contentLbl;
	public UILabel _titleLbl;
	public UILabel _dateLbl;

	private void Awake()
	{
		_dateLbl.text = string.Empty;
	}

	public void Open(ActivityTipsVO itemInfo)
	{
		_titleLbl.text = itemInfo.contentTitle;
		_contentLbl.text = itemInfo.contentDes;

		ActivityTipsModel.Instance.ReadActivityTexture(itemInfo.contentImg, 550, 300, readTextureFinish);
	}

	private void readTextureFinish(Texture texture)
	{
		_contentTexture.mainTexture = texture;
		_contentTexture.gameObject.SetActive(true);
		_contentLbl.gameObject.SetActive(false);
	}

	private void OnClickDetailMessage()
	{
		// This reads the hidden label, so the description stays reachable after the image replaces
		// it.
		WindowManager.showHelpBox(_contentLbl.text);
	}

	private void OnClose()
	{
		ProxyActivityTipsModule.Close();
	}
}

/*
 * Fills one notice cell and stretches its background to fit the text.
 */
using UnityEngine;
using System.Text;

/**
 * 公告item
 */ 
public class NocticeCell : MonoBehaviour
{
	public UILabel subjectLabel;
	public UILabel bodyLabel;

	
	public UISprite bgSprite;
	void Start ()
	{
	}
		
	void Update ()
	{
	}
	public void SetData (NoticeVO vo)
	{
		subjectLabel.text = vo.subject;
		StringBuilder sb = new StringBuilder(vo.body);
		// "<br>" tags become newlines before the text reaches the label.
		sb.Replace("<br>","\n");
		bodyLabel.text = sb.ToString();

		Bounds b = NGUIMath.CalculateRelativeWidgetBounds (bodyLabel.transform.parent);
		// The bounds of all widgets under the body label's parent set the background height plus a
		// fixed 53; for example, content 200 high gives a height of 253.
		bgSprite.transform.localScale = new Vector3 (bgSprite.transform.localScale.x, b.size.y + 53f, bgSprite.transform.localScale.z);
		GameDebuger.Log(b.size.y);
	}

}

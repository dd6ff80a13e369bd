/*
 * Shows one reward box's state: greyed with a received mark once claimed, greyed while
 * ActiveManager's point total is below this box's threshold, and white with its effect and a
 * looping color tween once reached but unclaimed.
 */
using UnityEngine;

public class ActiveBox : MonoBehaviour {

	public UIButton _button;
	public UISprite _buttonSprite;
	public UISprite _receivedSprite;
	public GameObject _eff;
	
	private TweenColor clrTween;
	
	public bool received{get;set;}
	public int point{get;set;}
	
	
	/// <summary>
	/// A total of 60 finishes a box with point 50, and so does exactly 50.
	/// </summary>
	public bool hasFinished{
		get{
			return ActiveManager.Instance.Point>=this.point;
		}
	}
	
	public void UpdateStatus()
    {
        var boxColl = _button.GetComponent<BoxCollider>();

		if(boxColl != null)
			boxColl.enabled = true;
		
        if (received)
        {
            if (clrTween != null)
                NGUITools.Destroy(clrTween);

            _buttonSprite.color =new Color(166f / 255f, 166f / 255f, 166f / 255f);
            _receivedSprite.alpha = 1f;

			_eff.SetActive(false);
        }
        else
        {
			_receivedSprite.alpha = 0f;
			
            if (!hasFinished)
            {
                _buttonSprite.color =new Color(166f / 255f, 166f / 255f, 166f / 255f);
			
				_eff.SetActive(false);
            }
            else
            {			
                _buttonSprite.color =Color.white;
				_eff.SetActive(true);
                // Created once and reused, so repeated refreshes don't stack tweens; only the
                // received branch destroys it.
                if (clrTween == null)
                {
                    clrTween = TweenColor.Begin(_buttonSprite.gameObject, 1f, new Color(100f / 255f, 100f / 255f,
                        100f / 255f, 1f));
                }

                clrTween.style = UITweener.Style.PingPong;
                clrTween.method = UITweener.Method.Linear;
            }
        }
    }
}

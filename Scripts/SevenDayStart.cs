/*
 * Shows one star of the seven-step panel. SetStartData stores its achievement and a click callback
 * and picks sprites and name color by state: 0 shows the unfinished sprite with a white name, 1
 * shows the finished sprite with an orange name, and 2 also shows clickSprite. clickSprite serves
 * both as the claimed mark and as the selection highlight.
 */
using UnityEngine;
using com.obrevel.xy.modules.activitys.dto;

public class SevenDayStart : MonoBehaviour
{
	public UISprite finishSprite;
	public UISprite unFinishSprite;
	public UISprite clickSprite;
	public UILabel startNameLbl;
	
	public NewGuyAchievementDto _newGuyAchievementDto;
	
	public OnClickStartCallBack _onClickStartCallBack;
	
	public void SetStartData(NewGuyAchievementDto newGuyAchievementDto_,OnClickStartCallBack onClickStartCallBack_)
	{
		_onClickStartCallBack = onClickStartCallBack_;
		
		_newGuyAchievementDto = newGuyAchievementDto_;
		if(_newGuyAchievementDto.state == 0)
		{
			unFinishSprite.gameObject.SetActive(true);
			finishSprite.gameObject.SetActive(false);
			clickSprite.gameObject.SetActive(false);
			startNameLbl.text = "[ffffff]" + _newGuyAchievementDto.achievement.name + "[-]";
		}else if(_newGuyAchievementDto.state == 1)
		{
			unFinishSprite.gameObject.SetActive(false);
			finishSprite.gameObject.SetActive(true);
			clickSprite.gameObject.SetActive(false);
			startNameLbl.text = "[ffa853]" + _newGuyAchievementDto.achievement.name + "[-]";
		}else if(_newGuyAchievementDto.state == 2)
		{
			unFinishSprite.gameObject.SetActive(false);
			finishSprite.gameObject.SetActive(true);
			clickSprite.gameObject.SetActive(true);
			startNameLbl.text = "[ffa853]" + _newGuyAchievementDto.achievement.name + "[-]";
		}		
	}
	/// <summary>
	/// 在领取了礼物之后，改变自己的状态
	/// </summary>
	public void SetStateWhenRewarded()
	{
		_newGuyAchievementDto.state = 2;
		unFinishSprite.gameObject.SetActive(false);
		finishSprite.gameObject.SetActive(true);
		clickSprite.gameObject.SetActive(true);
		startNameLbl.text = "[ffa853]" + _newGuyAchievementDto.achievement.name + "[-]";
	}
	
	public void SetSelect(bool b)
	{
		if(!b)
		{
			// Deselecting resets the sprite's size and keeps it visible only for a claimed star,
			// so the claimed mark survives losing the selection.
			clickSprite.MakePixelPerfect();
			if(_newGuyAchievementDto.state == 2)
			{
				clickSprite.gameObject.SetActive(true);
			}else 
			{
				clickSprite.gameObject.SetActive(false);
			}
		}else 
		{
			clickSprite.gameObject.SetActive(b);
			// Selecting shows the sprite at a fixed 80 by 80 size whatever the state.
			clickSprite.transform.localScale = new Vector3(80,80,1);
		}
	}
	void OnClick()
	{
		// Before SetStartData supplies a callback, a click does nothing.
		if(_onClickStartCallBack != null)
			_onClickStartCallBack(this);
	}
	
	public delegate void OnClickStartCallBack(SevenDayStart sevenDayStart_);
}

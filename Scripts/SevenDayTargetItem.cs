/*
 * Fills one condition row with a 1-based number, the condition text, and a completed or
 * not-completed tag chosen by state 1. It then moves a line sprite down so the line stays below
 * text that wraps.
 */
using UnityEngine;
using com.obrevel.xy.modules.activitys.dto;

public class SevenDayTargetItem : MonoBehaviour
{
	
	public UILabel conditionLbl;
	public Transform lineSpriteTransf;
	public void SetTargetData(NewGuyAchievementConditionDto newGuyAchievementConditionDto_,int index_)
	{
		if(newGuyAchievementConditionDto_ == null)
			return;
		if(conditionLbl == null)
			return;
		if(newGuyAchievementConditionDto_.state == 1)
		{
			conditionLbl.text =  (index_ + 1) + " ) " + newGuyAchievementConditionDto_.condition.memo + I18nMessagesManager.gettext("[f8c460] (已完成)[-]");
		}
		else
		{
			conditionLbl.text =  (index_ + 1) + " ) " + newGuyAchievementConditionDto_.condition.memo + I18nMessagesManager.gettext("[7e7e7e] (未完成)[-]");
		}
			
		SetBound();
	}
	
	private void SetBound()
	{
		if(conditionLbl != null)
		{
			Bounds b = NGUIMath.CalculateRelativeWidgetBounds(this.transform);
			// Rows shorter than 30 keep the line where it is. Taller rows move it down by the
			// height minus 25, so a 45-high row moves the line down by 20.
			if(b.size.y < 30)
				return;
			float dertaDis = b.size.y - 25;
			lineSpriteTransf.localPosition = new Vector3(lineSpriteTransf.localPosition.x,lineSpriteTransf.localPosition.y - dertaDis ,lineSpriteTransf.localPosition.z );		
		}
	}
}

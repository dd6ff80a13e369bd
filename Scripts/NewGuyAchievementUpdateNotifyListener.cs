/*
 * On any non-null NewGuyAchievementUpdateNotify, switches on the main new-guy achievement button
 * through ProxySevenDayActivityModule with both flags true; the notify's fields are not inspected.
 */
using System;
using com.obrevel.xy.modules.activitys.dto;

/// <summary>
/// 新手成就推送监听
/// </summary>
public class NewGuyAchievementUpdateNotifyListener : BaseDtoListener
{
	public NewGuyAchievementUpdateNotifyListener ()
	{
	}
	
	protected override Type getDtoClass ()
	{
		return typeof(NewGuyAchievementUpdateNotify);
	}
	
	public override void process (object dto)
	{
		NewGuyAchievementUpdateNotify notify = dto as NewGuyAchievementUpdateNotify;
		if (notify != null) {
			ProxySevenDayActivityModule.SetMainNewGuyAchievementBtn(true,true);
		}
	}
}

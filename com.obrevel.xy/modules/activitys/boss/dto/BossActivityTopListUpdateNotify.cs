/*
 * Declares BossActivityTopListUpdateNotify, which holds a list of PlayerBossActivityInfoDto
 * entries.
 */
using System.Collections.Generic;

namespace com.obrevel.xy.modules.activitys.boss.dto
{
	/// <summary>
	/// boss活动进行中，王者榜变化
	/// </summary>
	public class BossActivityTopListUpdateNotify
	{
		public List<PlayerBossActivityInfoDto> topList;
	}
}

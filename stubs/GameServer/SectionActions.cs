// Stand-in for the game server's SectionService handlers (not the real server): the reward of a downloaded resource
// section, from its Section row's ItemConfig, once a role.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.data;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>The TraceType row of a section's download reward.</summary>
		const int TRACE_SECTION_REWARD = 505;

		void RegisterSection()
		{
			_handlers["/section/reward"] = SectionReward;
		}

		/// <summary>reward(sectionId): the section's items, once; refused below the section's grade.</summary>
		GeneralResponse SectionReward(Session session, List<object> args)
		{
			PlayerState p = session.player;
			Section section = _tables.Row<Section>(Convert.ToInt32(args[0]));
			if (section == null)
			{
				return Error("没有这个资源分段");
			}
			if (p.sectionsRewarded.Contains(section.id))
			{
				return Error("当前奖励已经领取");
			}
			if (p.grade < section.grade)
			{
				return Error("等级不足");
			}
			ItemConfig items = _tables.Row<ItemConfig>(section.itemConfigId);
			GeneralResponse full = items == null ? null : GiveItems(session, items.itemId, items.itemCount, TRACE_SECTION_REWARD);
			if (full != null)
			{
				return full;
			}
			p.sectionsRewarded.Add(section.id);
			return new SuccessResponse();
		}
	}
}

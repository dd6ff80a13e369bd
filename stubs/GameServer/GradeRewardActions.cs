// Stand-in for the game server's handlers of GradeRewardService (not the real server): the grade rewards (GradeReward rows,
// by grade), each taken once, in order, when the role has reached its grade.
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>The TraceType row (StaticData/TraceType.json) of what a grade reward gives.</summary>
		const int TRACE_GRADE_REWARD = 2372;

		void RegisterGradeRewardService()
		{
			_handlers["/gradeReward/myGradeRewardDto"] = MyGradeReward;
			_handlers["/gradeReward/gradeReward"] = TakeGradeReward;
		}

		/// <summary>myGradeRewardDto(): the grade of the last reward taken.</summary>
		GeneralResponse MyGradeReward(Session session, List<object> args)
		{
			PlayerGradeRewardDto dto = new PlayerGradeRewardDto();
			dto.grade = session.player.gradeRewardTaken;
			return dto;
		}

		/// <summary>gradeReward(grade): the reward of that grade, once, when the role has reached it and taken those before it.</summary>
		GeneralResponse TakeGradeReward(Session session, List<object> args)
		{
			PlayerState p = session.player;
			GradeReward row = _tables.Row<GradeReward>(args.Count > 0 ? System.Convert.ToInt32(args[0]) : 0);
			if (row == null)
			{
				return Error("没有这个等级奖励");
			}
			if (row.id <= p.gradeRewardTaken)
			{
				return Error("该等级奖励已经领取过了");
			}
			if (p.grade < row.id)
			{
				return Error(row.rewardDesc);
			}
			foreach (GradeReward before in _tables.Rows<GradeReward>())
			{
				if (before.id > p.gradeRewardTaken && before.id < row.id)
				{
					return Error("请先领取" + before.id + "级奖励");
				}
			}
			ItemConfig items = _tables.Row<ItemConfig>(row.itemConfigId);
			GeneralResponse full = items == null ? null : GiveItems(session, items.itemId, items.itemCount, TRACE_GRADE_REWARD);
			if (full != null)
			{
				return full;
			}
			p.gradeRewardTaken = row.id;
			PlayerGradeRewardDto dto = new PlayerGradeRewardDto();
			dto.grade = row.id;
			return dto;
		}
	}
}

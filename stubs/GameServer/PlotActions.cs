// Stand-in for the game server's PlotService handlers (not the real server): a plot begun, a plot seen to its end, and the
// end of a plot that closes one mission and opens the next, from the Plot table and the role's plots and missions.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.mission.data;
using com.obrevel.xy.modules.mission.dto;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.scene.dto;

namespace GameServer
{
	public partial class Actions
	{
		void RegisterPlot()
		{
			_handlers["/plot/doing"] = PlotDoing;
			_handlers["/plot/record"] = PlotRecord;
			_handlers["/plot/end"] = PlotEnd;
		}

		/// <summary>doing(plotId): the role is in that plot.</summary>
		GeneralResponse PlotDoing(Session session, List<object> args)
		{
			Plot plot = _tables.Row<Plot>(Convert.ToInt32(args[0]));
			if (plot == null)
			{
				return Error("剧情不存在");
			}
			session.player.plotDoing = plot.id;
			return new SuccessResponse();
		}

		/// <summary>record(plotId): the role has seen the plot (once).</summary>
		GeneralResponse PlotRecord(Session session, List<object> args)
		{
			PlayerState p = session.player;
			Plot plot = _tables.Row<Plot>(Convert.ToInt32(args[0]));
			if (plot == null)
			{
				return Error("剧情不存在");
			}
			if (!p.plots.Contains(plot.id))
			{
				p.plots.Add(plot.id);
			}
			if (p.plotDoing == plot.id)
			{
				p.plotDoing = 0;
			}
			return new SuccessResponse();
		}

		/// <summary>end(plotId): a plot the role has seen, whose end submits one mission (type 3) and accepts the next
		/// (type 2): the rewards of the one and the other as accepted.</summary>
		GeneralResponse PlotEnd(Session session, List<object> args)
		{
			PlayerState p = session.player;
			Plot plot = _tables.Row<Plot>(Convert.ToInt32(args[0]));
			if (plot == null || plot.type == null)
			{
				return Error("剧情不存在");
			}
			if (!p.plots.Contains(plot.id))
			{
				return Error("剧情未完成");
			}
			int submitId = 0, acceptId = 0;
			for (int i = 0; i < plot.type.Count && i < plot.param.Count; i++)
			{
				if (plot.type[i] == Plot.PlotEndType_SubmitMission) submitId = plot.param[i];
				else if (plot.type[i] == Plot.PlotEndType_AcceptMission) acceptId = plot.param[i];
			}
			PlotMissionDto dto = new PlotMissionDto();
			GeneralResponse submitted = SubmitMission(session, submitId);
			if (submitted is ErrorResponse)
			{
				return submitted;
			}
			dto.submitMissionReward = (SubmitRewards)submitted;
			if (acceptId != 0)
			{
				dto.acceptMission = AcceptMission(p, acceptId) as PlayerMissionDto;
			}
			return dto;
		}
	}
}

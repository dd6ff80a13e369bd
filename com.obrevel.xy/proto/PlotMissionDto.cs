using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.dto.PlotMissionDto.
	/// The base-class fields travel in parentPlotMissionDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlotMissionDto
	{
		[ProtoMember(1)]
		public GameObjectTypedMessage acceptMission;
		[ProtoMember(2)]
		public SubmitRewards submitMissionReward;
		[ProtoMember(3)]
		public GeneralResponse parentPlotMissionDto;
	}
}

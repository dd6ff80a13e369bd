using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.dto.PlayerMissionList.
	/// The base-class fields travel in parentPlayerMissionList, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerMissionList
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerMissionList;
		[ProtoMember(2)]
		public List<GameObjectTypedMessage> acceptables = new List<GameObjectTypedMessage>();
		[ProtoMember(3)]
		public List<GameObjectTypedMessage> acceptedmissions = new List<GameObjectTypedMessage>();
		[ProtoMember(4)]
		public CycleMissionProgressNotify cycleMissionProgresses;
		[ProtoMember(5)]
		public CycleRefreshMissonDto cycleRefreshMissions;
	}
}

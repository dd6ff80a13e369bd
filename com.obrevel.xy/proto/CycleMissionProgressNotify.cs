/*
 * Protobuf-net contract holding one repeated field of CycleMissionTypeNotify entries, which starts
 * empty so decoding never leaves it null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.dto.CycleMissionProgressNotify.
	/// </summary>
	[ProtoContract]
	public class CycleMissionProgressNotify
	{
		[ProtoMember(1)]
		public List<CycleMissionTypeNotify> cycleMissionType = new List<CycleMissionTypeNotify>();
	}
}

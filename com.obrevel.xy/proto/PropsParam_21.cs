using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_21.
	/// The base-class fields travel in parentPropsParam_21, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_21
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_21;
		[ProtoMember(2)]
		public List<MapObjectMessage> gradeMap = new List<MapObjectMessage>();
	}
}

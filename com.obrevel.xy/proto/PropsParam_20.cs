using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_20.
	/// The base-class fields travel in parentPropsParam_20, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_20
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_20;
		[ProtoMember(2)]
		public List<MapObjectMessage> gradeMap = new List<MapObjectMessage>();
	}
}

using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_40.
	/// The base-class fields travel in parentPropsParam_40, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_40
	{
		[ProtoMember(1)]
		public PropsParam_38 parentPropsParam_40;
		[ProtoMember(2)]
		public List<int> needItemId = new List<int>();
		[ProtoMember(3)]
		public List<int> needItemCount = new List<int>();
	}
}

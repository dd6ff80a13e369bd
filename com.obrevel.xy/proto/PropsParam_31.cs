using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_31.
	/// The base-class fields travel in parentPropsParam_31, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_31
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_31;
		[ProtoMember(2)]
		public int gradeType;
		[ProtoMember(3)]
		public List<int> disableSceneType = new List<int>();
	}
}

using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.DataList.
	/// The base-class fields travel in parentDataList, not in this message.
	/// </summary>
	[ProtoContract]
	public class DataList
	{
		[ProtoMember(1)]
		public GeneralResponse parentDataList;
		[ProtoMember(2)]
		public List<GameObjectTypedMessage> items = new List<GameObjectTypedMessage>();
	}
}

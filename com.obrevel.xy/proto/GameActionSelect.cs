using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.data.GameActionSelect.
	/// </summary>
	[ProtoContract]
	public class GameActionSelect
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string description;
	}
}

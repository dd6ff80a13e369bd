using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.data.GameTargetSelect.
	/// </summary>
	[ProtoContract]
	public class GameTargetSelect
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string description;
	}
}

using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.FleeNotify.
	/// </summary>
	[ProtoContract]
	public class FleeNotify
	{
		[ProtoMember(1)]
		public ShortXYPlayerDto playerDto;
		[ProtoMember(2)]
		public string gameId;
	}
}

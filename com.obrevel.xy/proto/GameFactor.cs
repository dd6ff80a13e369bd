using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.data.GameFactor.
	/// </summary>
	[ProtoContract]
	public class GameFactor
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int factor1;
		[ProtoMember(3)]
		public int factor2;
	}
}

/*
 * Seven int balances under tags 1 to 7; there are no nested or string fields, so a field missing
 * on the wire reads as 0.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.WealthNotify.
	/// </summary>
	[ProtoContract]
	public class WealthNotify
	{
		[ProtoMember(1)]
		public int silver;
		[ProtoMember(2)]
		public int gold;
		[ProtoMember(3)]
		public int point;
		[ProtoMember(4)]
		public int traceTypeId;
		[ProtoMember(5)]
		public int copper;
		[ProtoMember(6)]
		public int pact;
		[ProtoMember(7)]
		public int letter;
	}
}

using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.Race.
	/// </summary>
	[ProtoContract]
	public class Race
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
	}
}

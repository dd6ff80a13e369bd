using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.Mood.
	/// </summary>
	[ProtoContract]
	public class Mood
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
	}
}

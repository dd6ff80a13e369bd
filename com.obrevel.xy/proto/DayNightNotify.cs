using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.dto.DayNightNotify.
	/// </summary>
	[ProtoContract]
	public class DayNightNotify
	{
		[ProtoMember(1)]
		public bool night;
	}
}

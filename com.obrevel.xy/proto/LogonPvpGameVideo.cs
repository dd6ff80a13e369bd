using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.LogonPvpGameVideo.
	/// </summary>
	[ProtoContract]
	public class LogonPvpGameVideo
	{
		[ProtoMember(1)]
		public GameObjectTypedMessage gameVideo;
	}
}

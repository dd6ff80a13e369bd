using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.cross.dto.CancelCrossSignupNotify.
	/// </summary>
	[ProtoContract]
	public class CancelCrossSignupNotify
	{
	}
}

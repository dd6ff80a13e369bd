using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.data.PetPartOpenGrade.
	/// </summary>
	[ProtoContract]
	public class PetPartOpenGrade
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int openGrade;
	}
}

using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.PetDeleteNotify.
	/// </summary>
	[ProtoContract]
	public class PetDeleteNotify
	{
		[ProtoMember(1)]
		public List<string> arrPetIds = new List<string>();
	}
}

using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.data.PetSkill.
	/// The base-class fields travel in parentPetSkill, not in this message.
	/// </summary>
	[ProtoContract]
	public class PetSkill
	{
		[ProtoMember(1)]
		public Skill parentPetSkill;
	}
}

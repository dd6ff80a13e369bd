/*
 * Converts a pet skill by delegating all of its fields to SkillConverter; the pet skill adds no
 * fields of its own here. fillFrom passes target itself as the skill to fill, and fillInto fills
 * the message's nested parent skill.
 */
using System;
using com.obrevel.xy.modules.pet.data;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class PetSkillConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.pet.data.PetSkill target, PetSkill source)
			{
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}
				
				// With no parent part in the proto, this method changes nothing on target.
				if (source.parentPetSkill != null) {
					global::com.obrevel.xy.proto.ProtobufConverterNet.SkillConverter.fillFrom (target, source.parentPetSkill);
				}
			}
			public static void fillInto(global::com.obrevel.xy.modules.pet.data.PetSkill source, PetSkill target)
			{
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}
				
				// The nested skill message is created on demand, so fillInto always writes the
				// skill fields into it.
				if (target.parentPetSkill == null) {
					target.parentPetSkill = new global::com.obrevel.xy.proto.Skill ();
				}
				global::com.obrevel.xy.proto.ProtobufConverterNet.SkillConverter.fillInto (source, target.parentPetSkill);
			}
		}
	}
}

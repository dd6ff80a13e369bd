/*
 * Pet skill type that adds nothing to Skill beyond a parameterless constructor.
 */
using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.pet.data
{
    public class PetSkill : Skill 
	{
		public PetSkill ()
		{
		}
	}
}

/*
 * Configuration row holding a name and descriptive text under an id.
 */
namespace com.obrevel.xy.modules.pet.data
{
    public class HelpDesc
	{
		public int id;
		public string name;
		public string desc;

		public HelpDesc ()
		{
		}
	}
}

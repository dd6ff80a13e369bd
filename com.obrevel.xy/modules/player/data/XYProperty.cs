

/*
 * Property definition record. The PropertyType constants 0–2 sit beside an int type and a percent
 * flag.
 */
namespace com.obrevel.xy.modules.player.data
{
	public class XYProperty
	{
		/* constants */
		public const int PropertyType_None = 0;
		public const int PropertyType_Rate = 1;
		public const int PropertyType_Value = 2;

		public int id;
		public string name;
		public string description;
		public int type;
		public bool percent;
	}
}

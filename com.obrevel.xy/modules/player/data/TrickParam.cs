

/*
 * TrickParam base over LogicParamAdapter that adds only the SPLIT constant "#".
 */
namespace com.obrevel.xy.modules.player.data
{
	public class TrickParam : LogicParamAdapter
	{
		public const string SPLIT = "#";
	}
}



/*
 * LogicParamAdapter base for title unlock data, with an id and a type.
 */
namespace com.obrevel.xy.modules.player.data.title
{
	public class TitleUnlockCondition : LogicParamAdapter
	{

		public int id;
		public int type;
	}
}

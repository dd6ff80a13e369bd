
/*
 * Announces a player showing something by id and name; ShowType_Pet (0) is the only type defined.
 */
namespace com.obrevel.xy.modules.player.dto
{
	public class ShowNotify
	{
		public const int ShowType_Pet = 0;

		public string id;

		public string name;

		public int showType;

		public string playerId;

		public string nickname;
	}
}

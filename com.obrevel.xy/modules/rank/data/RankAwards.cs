
/*
 * Maps a rank award id to a list of item config ids.
 */
namespace com.obrevel.xy.modules.rank.data
{
	public class RankAwards
	{
		public int id;

		public System.Collections.Generic.List<int> itemConfigId;
	}
}


/*
 * Plain rank config with id, name and count.
 */
namespace com.obrevel.xy.modules.rank.data
{
	public class Rank
	{
		public int id;

		public string name;

		public int count;
	}
}

/*
 * Pairs a rank number with a short player summary.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;


namespace com.obrevel.xy.modules.receive.dto
{
	public class ActivityPlayerRankDto
	{
		public int rank;

		public com.obrevel.xy.modules.player.dto.ShortXYPlayerDto player;
	}
}

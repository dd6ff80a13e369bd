/*
 * PropsParam with rate, buffTime and buffId, and no cached Buffer lookup.
 */
namespace com.obrevel.xy.modules.player.data.props
{
	public class PropsParam_22 : PropsParam
	{
		public int rate;
		public int buffTime;
		public int buffId;
	}
}

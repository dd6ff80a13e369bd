/*
 * PropsParam subclass that carries a single skillSeriesId value.
 */
namespace com.obrevel.xy.modules.player.data.props
{
	public class PropsParam_23 : PropsParam
	{
		public int skillSeriesId;
	}
}

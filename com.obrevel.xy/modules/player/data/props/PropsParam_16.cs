/*
 * PropsParam holding a bare buffId, with no cached Buffer lookup.
 */
namespace com.obrevel.xy.modules.player.data.props
{
	public class PropsParam_16 : PropsParam
	{

		public int buffId;
	}
}

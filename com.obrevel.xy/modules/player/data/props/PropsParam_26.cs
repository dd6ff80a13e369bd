/*
 * PropsParam subclass that carries a single capability value.
 */
namespace com.obrevel.xy.modules.player.data.props
{
	public class PropsParam_26 : PropsParam
	{
		public int capability;
	}
}

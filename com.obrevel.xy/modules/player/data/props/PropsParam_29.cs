/*
 * PropsParam subclass that carries a single mountId value.
 */
namespace com.obrevel.xy.modules.player.data.props
{
	public class PropsParam_29 : PropsParam
	{
		public int mountId;
	}
}

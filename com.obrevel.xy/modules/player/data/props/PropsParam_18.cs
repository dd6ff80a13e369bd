/*
 * PropsParam subclass that carries a single itemConfigId value.
 */
namespace com.obrevel.xy.modules.player.data.props
{
	public class PropsParam_18 : PropsParam
	{

		public int itemConfigId;
	}
}

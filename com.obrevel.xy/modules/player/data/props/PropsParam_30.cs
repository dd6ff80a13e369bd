/*
 * PropsParam subclass that carries a single fashionId value.
 */
namespace com.obrevel.xy.modules.player.data.props
{
	public class PropsParam_30 : PropsParam
	{

		public int fashionId;
	}
}

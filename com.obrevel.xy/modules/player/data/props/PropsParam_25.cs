/*
 * PropsParam subclass that carries a single int exp value.
 */
namespace com.obrevel.xy.modules.player.data.props
{
	public class PropsParam_25 : PropsParam
	{
		public int exp;
	}
}

/*
 * PropsParam subclass that carries a single int mp value.
 */
namespace com.obrevel.xy.modules.player.data.props
{
	public class PropsParam_15 : PropsParam
	{

		public int mp;
	}
}

/*
 * PropsParam subclass that carries a single int mp value.
 */
namespace com.obrevel.xy.modules.player.data.props
{
	public class PropsParam_2 : PropsParam
	{

		public int mp;
	}
}

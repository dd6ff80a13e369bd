/*
 * PropsParam subclass that carries a single int hp value.
 */
namespace com.obrevel.xy.modules.player.data.props
{
	public class PropsParam_14 : PropsParam
	{

		public int hp;
	}
}

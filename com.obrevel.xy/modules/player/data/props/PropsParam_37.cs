/*
 * PropsParam subclass that carries a single int point value.
 */
namespace com.obrevel.xy.modules.player.data.props
{
	public class PropsParam_37 : PropsParam
	{

		public int point;
	}
}

/*
 * PropsParam subclass that carries a single int pact value.
 */
namespace com.obrevel.xy.modules.player.data.props
{
	public class PropsParam_41 : PropsParam
	{

		public int pact;
	}
}

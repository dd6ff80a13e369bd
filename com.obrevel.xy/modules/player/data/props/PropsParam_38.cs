/*
 * PropsParam subclass that carries a single fallItemId value.
 */
namespace com.obrevel.xy.modules.player.data.props
{
	public class PropsParam_38 : PropsParam
	{

		public int fallItemId;
	}
}

/*
 * PropsParam subclass that carries a single fallPetId value.
 */
namespace com.obrevel.xy.modules.player.data.props
{
	public class PropsParam_39 : PropsParam
	{

		public int fallPetId;
	}
}

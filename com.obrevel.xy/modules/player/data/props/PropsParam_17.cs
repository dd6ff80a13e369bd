/*
 * PropsParam subclass that adds no fields of its own.
 */
namespace com.obrevel.xy.modules.player.data.props
{
	public class PropsParam_17 : PropsParam
	{
	}
}

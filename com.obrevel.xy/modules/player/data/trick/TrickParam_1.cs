

/*
 * TrickParam subclass that adds no fields of its own.
 */
namespace com.obrevel.xy.modules.player.data.trick
{
	public class TrickParam_1 : TrickParam
	{
	}
}

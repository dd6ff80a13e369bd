/*
 * Declares no fields, so an instance carries nothing beyond its type.
 */
using cn.gecko.broadcast;


namespace com.obrevel.xy.modules.player.dto
{
	public class FirstDepositDto
	{
	}
}


/*
 * Tells which player put a dress on or took it off; opType is OP_ON (1) or OP_OFF (2).
 */
namespace com.obrevel.xy.modules.player.dto
{
	public class DressUpdateNotify
	{
		public const int OP_ON = 1;

		public const int OP_OFF = 2;

		public int opType;

		public com.obrevel.xy.modules.player.dto.DressDto dress;

		public string playerId;
	}
}

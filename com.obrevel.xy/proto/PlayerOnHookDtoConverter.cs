/*
 * Writes an on-hook player DTO into its proto message. The parent GeneralResponse part is created
 * if absent and filled first, then playerId and onHookLastTimes are copied.
 */
using System;
using com.obrevel.xy.modules.onhook.dto;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static partial class PlayerOnHookDtoConverter
		{
			public static void fillInto(global::com.obrevel.xy.modules.onhook.dto.PlayerOnHookDto source, PlayerOnHookDto target)
			{
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}

				if (target.parentPlayerOnHookDto == null) {
					target.parentPlayerOnHookDto = new global::com.obrevel.xy.proto.GeneralResponse ();
				}
				global::com.obrevel.xy.proto.ProtobufConverterNet.GeneralResponseConverter.fillInto (source, target.parentPlayerOnHookDto);
				
				// A null playerId is skipped, so the message keeps the id it already had;
				// onHookLastTimes is always assigned.
				if (source.playerId != null) {
					target.playerId = source.playerId;
				}
				target.onHookLastTimes = source.onHookLastTimes;
			}
		}
	}
}

/*
 * Moves a logon PVP game video between the module object and its wire message. The video travels
 * as a typed payload (a type id plus bytes), so both directions go through ProtobufUtilsNet
 * instead of field copies. A null payload on either side is skipped, and a failed parse or pack
 * throws IOException.
 */
using System;
using System.IO;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.game.dto.LogonPvpGameVideo
		/// to and from its wire message, field by field.
		/// </summary>
		public static class LogonPvpGameVideoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.game.dto.LogonPvpGameVideo target, LogonPvpGameVideo source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.gameVideo != null)
				{
					// parseFrom uses the payload's type id to decode message_data; a null result
					// is turned into an IOException.
					object data = ProtobufUtilsNet.parseFrom(source.gameVideo.message_type_id, source.gameVideo.message_data);
					if (data == null)
					{
						throw new IOException("parse data error");
					}
					// The cast throws InvalidCastException if the parsed object is not a
					// GameVideo. When source.gameVideo is null, none of this runs and
					// target.gameVideo keeps its old value.
					target.gameVideo = (global::com.obrevel.xy.modules.game.dto.GameVideo)data;
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.game.dto.LogonPvpGameVideo source, LogonPvpGameVideo target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.gameVideo != null)
				{
					// packInto wraps the video in a typed message; null from it is treated as a
					// packing failure and raises IOException.
					GameObjectTypedMessage msg = ProtobufUtilsNet.packInto(source.gameVideo);
					if (msg == null)
					{
						throw new IOException("pack data error");
					}
					target.gameVideo = msg;
				}
			}
		}
	}
}

/*
 * Maps the player ChannelShowProp between its dto and wire forms: fillFrom reads a wire message
 * into a dto, and fillInto writes a dto into a wire message. Both copy propId directly. A non-null
 * ct is handed to ChannelTalkConverter, which fills a freshly made object that is then stored on
 * the target.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.dto.ChannelShowProp
		/// to and from its wire message, field by field.
		/// </summary>
		public static class ChannelShowPropConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.dto.ChannelShowProp target, ChannelShowProp source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.propId = source.propId;
				// A null ct leaves target.ct as it was instead of clearing it.
				if (source.ct != null)
				{
					global::com.obrevel.xy.modules.player.dto.ChannelTalk value = new global::com.obrevel.xy.modules.player.dto.ChannelTalk();
					ChannelTalkConverter.fillFrom(value, source.ct);
					target.ct = value;
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.dto.ChannelShowProp source, ChannelShowProp target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.propId = source.propId;
				if (source.ct != null)
				{
					ChannelTalk msg = new ChannelTalk();
					ChannelTalkConverter.fillInto(source.ct, msg);
					target.ct = msg;
				}
			}
		}
	}
}

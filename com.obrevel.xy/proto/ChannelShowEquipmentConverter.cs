/*
 * Converts the channel equipment showcase between domain and wire forms. Both nested parts, the
 * equipment and the channel talk, are converted by their own converters into newly created
 * objects, so the domain object and the message share no nested instances.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.dto.ChannelShowEquipment
		/// to and from its wire message, field by field.
		/// </summary>
		public static class ChannelShowEquipmentConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.dto.ChannelShowEquipment target, ChannelShowEquipment source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Each nested part is handled on its own. A missing part on the message leaves the
				// target's existing value in place, and the other part is still copied.
				if (source.equipmentDto != null)
				{
					global::com.obrevel.xy.modules.player.dto.EquipmentDto value = new global::com.obrevel.xy.modules.player.dto.EquipmentDto();
					EquipmentDtoConverter.fillFrom(value, source.equipmentDto);
					target.equipmentDto = value;
				}
				if (source.channelTalk != null)
				{
					global::com.obrevel.xy.modules.player.dto.ChannelTalk value = new global::com.obrevel.xy.modules.player.dto.ChannelTalk();
					ChannelTalkConverter.fillFrom(value, source.channelTalk);
					target.channelTalk = value;
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.dto.ChannelShowEquipment source, ChannelShowEquipment target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The same rule as in fillFrom applies: a null part on the domain object keeps the
				// message's current value.
				if (source.equipmentDto != null)
				{
					EquipmentDto msg = new EquipmentDto();
					EquipmentDtoConverter.fillInto(source.equipmentDto, msg);
					target.equipmentDto = msg;
				}
				if (source.channelTalk != null)
				{
					ChannelTalk msg = new ChannelTalk();
					ChannelTalkConverter.fillInto(source.channelTalk, msg);
					target.channelTalk = msg;
				}
			}
		}
	}
}

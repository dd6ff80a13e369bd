/*
 * Copies PvpInviteResultDto between its data object and its wire message. The inherited fields go
 * through GeneralResponseConverter, and then remainTime, code and targetId are copied. fillFrom
 * skips an absent parent, while fillInto always makes one.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.challenge.dto.PvpInviteResultDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentPvpInviteResultDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class PvpInviteResultDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.challenge.dto.PvpInviteResultDto target, PvpInviteResultDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.parentPvpInviteResultDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentPvpInviteResultDto);
				}
				target.remainTime = source.remainTime;
				target.code = source.code;
				// fillFrom copies targetId even when it is null, which clears any value already on
				// the data object.
				target.targetId = source.targetId;
			}

			public static void fillInto(global::com.obrevel.xy.modules.challenge.dto.PvpInviteResultDto source, PvpInviteResultDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Creating the parent first gives GeneralResponseConverter.fillInto a message to
				// write into; an existing parent is reused.
				if (target.parentPvpInviteResultDto == null)
				{
					target.parentPvpInviteResultDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentPvpInviteResultDto);
				target.remainTime = source.remainTime;
				target.code = source.code;
				// Unlike fillFrom, a null targetId here keeps whatever value the message already
				// held.
				if (source.targetId != null)
				{
					target.targetId = source.targetId;
				}
			}
		}
	}
}

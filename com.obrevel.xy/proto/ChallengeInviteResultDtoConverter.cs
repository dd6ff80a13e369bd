/*
 * Converts the challenge invite result, whose base-class fields travel in a nested
 * GeneralResponse. fillFrom copies the scalars and targetId unconditionally and applies the nested
 * response only when it is present. fillInto always fills the nested response, creating it if
 * needed.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.challenge.dto.ChallengeInviteResultDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentChallengeInviteResultDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class ChallengeInviteResultDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.challenge.dto.ChallengeInviteResultDto target, ChallengeInviteResultDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.parentChallengeInviteResultDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentChallengeInviteResultDto);
				}
				target.remainTime = source.remainTime;
				target.code = source.code;
				// A null targetId on the message is copied as null onto the domain object.
				target.targetId = source.targetId;
			}

			public static void fillInto(global::com.obrevel.xy.modules.challenge.dto.ChallengeInviteResultDto source, ChallengeInviteResultDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The nested response is created only when missing; an existing one is filled in
				// place.
				if (target.parentChallengeInviteResultDto == null)
				{
					target.parentChallengeInviteResultDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentChallengeInviteResultDto);
				target.remainTime = source.remainTime;
				target.code = source.code;
				// Unlike in fillFrom, a null targetId here leaves the message's current targetId
				// in place.
				if (source.targetId != null)
				{
					target.targetId = source.targetId;
				}
			}
		}
	}
}

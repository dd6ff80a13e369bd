/*
 * Copies four scalar fields between the domain copy record and its wire message, with the
 * inherited response fields carried in a nested GeneralResponse. fillFrom applies that nested
 * message only when it is present. fillInto writes it on every call and creates it first when
 * needed. No value is checked or transformed.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.copy.dto.PlayerSimpleCopyDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentPlayerSimpleCopyDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class PlayerSimpleCopyDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.copy.dto.PlayerSimpleCopyDto target, PlayerSimpleCopyDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// When the message lacks the nested parent, the target keeps its existing
				// inherited field values.
				if (source.parentPlayerSimpleCopyDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentPlayerSimpleCopyDto);
				}
				target.copyId = source.copyId;
				target.lastTimes = source.lastTimes;
				target.hasPassedBase = source.hasPassedBase;
				target.buyVipChannengeTime = source.buyVipChannengeTime;
			}

			public static void fillInto(global::com.obrevel.xy.modules.copy.dto.PlayerSimpleCopyDto source, PlayerSimpleCopyDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentPlayerSimpleCopyDto == null)
				{
					target.parentPlayerSimpleCopyDto = new GeneralResponse();
				}
				// Passing source as its base type lets GeneralResponseConverter fill the nested
				// message from the inherited part of the object.
				GeneralResponseConverter.fillInto(source, target.parentPlayerSimpleCopyDto);
				target.copyId = source.copyId;
				target.lastTimes = source.lastTimes;
				target.hasPassedBase = source.hasPassedBase;
				target.buyVipChannengeTime = source.buyVipChannengeTime;
			}
		}
	}
}

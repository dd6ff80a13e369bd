/*
 * Copies a maze delay result between the module object and its wire message. The module object
 * also holds the base response fields; on the wire these sit in a nested GeneralResponse, and
 * GeneralResponseConverter fills them. The own fields, expireAt and delayTimes, are plain value
 * copies.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.maze.dto.MazeDelayResultDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentMazeDelayResultDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class MazeDelayResultDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.maze.dto.MazeDelayResultDto target, MazeDelayResultDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Without a nested parent message the module object's base fields are left as they
				// were.
				if (source.parentMazeDelayResultDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentMazeDelayResultDto);
				}
				target.expireAt = source.expireAt;
				target.delayTimes = source.delayTimes;
			}

			public static void fillInto(global::com.obrevel.xy.modules.maze.dto.MazeDelayResultDto source, MazeDelayResultDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The nested message must exist before GeneralResponseConverter.fillInto writes
				// into it; an existing one is reused, not replaced.
				if (target.parentMazeDelayResultDto == null)
				{
					target.parentMazeDelayResultDto = new GeneralResponse();
				}
				// The module object is passed whole because it also holds the base response
				// fields.
				GeneralResponseConverter.fillInto(source, target.parentMazeDelayResultDto);
				target.expireAt = source.expireAt;
				target.delayTimes = source.delayTimes;
			}
		}
	}
}

/*
 * Copies PlayerCornucopiaBodyDto, which holds two ints and two int lists, between domain and
 * protobuf forms, with inherited fields handled by GeneralResponseConverter.
 * PlayerCornucopiaDtoConverter calls it once per body element. The lists are copied by value: they
 * are replaced in the domain direction and appended to in the message direction.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.cornucopia.dto.PlayerCornucopiaBodyDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentPlayerCornucopiaBodyDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class PlayerCornucopiaBodyDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.cornucopia.dto.PlayerCornucopiaBodyDto target, PlayerCornucopiaBodyDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.parentPlayerCornucopiaBodyDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentPlayerCornucopiaBodyDto);
				}
				target.id = source.id;
				target.activityDay = source.activityDay;
				if (source.finishs != null)
				{
					// new List<int>(...) copies the values, so later edits to the message's list
					// do not reach the domain object. A null list becomes an empty one instead.
					target.finishs = new List<int>(source.finishs);
				}
				else
				{
					target.finishs = new List<int>();
				}
				if (source.rewards != null)
				{
					target.rewards = new List<int>(source.rewards);
				}
				else
				{
					target.rewards = new List<int>();
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.cornucopia.dto.PlayerCornucopiaBodyDto source, PlayerCornucopiaBodyDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentPlayerCornucopiaBodyDto == null)
				{
					target.parentPlayerCornucopiaBodyDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentPlayerCornucopiaBodyDto);
				target.id = source.id;
				target.activityDay = source.activityDay;
				if (source.finishs != null)
				{
					// AddRange appends: a message list already holding [1, 2] that is given [3]
					// ends as [1, 2, 3]. A null source list leaves the message list untouched.
					target.finishs.AddRange(source.finishs);
				}
				if (source.rewards != null)
				{
					target.rewards.AddRange(source.rewards);
				}
			}
		}
	}
}

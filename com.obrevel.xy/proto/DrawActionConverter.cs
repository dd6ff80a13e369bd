/*
 * Converts a game DrawAction between its dto and wire message. Base fields pass through
 * GameVideoActionConverter first, then type and the three scalars copy directly, and each ItemDto
 * in items is converted one by one by ItemDtoConverter into a new object.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.game.dto.DrawAction
		/// to and from its wire message, field by field.
		/// The base-class fields go through GameVideoActionConverter into parentDrawAction,
		/// which fillInto creates when absent.
		/// </summary>
		public static class DrawActionConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.game.dto.DrawAction target, DrawAction source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Without parentDrawAction on the wire, the target's base fields keep their
				// current values.
				if (source.parentDrawAction != null)
				{
					GameVideoActionConverter.fillFrom(target, source.parentDrawAction);
				}
				target.type = source.type;
				if (source.items != null)
				{
					List<global::com.obrevel.xy.modules.player.dto.ItemDto> list = new List<global::com.obrevel.xy.modules.player.dto.ItemDto>();
					// The new list is stored before filling, so an exception from ItemDtoConverter
					// leaves target.items holding the entries converted so far.
					target.items = list;
					foreach (ItemDto cur in source.items)
					{
						global::com.obrevel.xy.modules.player.dto.ItemDto value = new global::com.obrevel.xy.modules.player.dto.ItemDto();
						ItemDtoConverter.fillFrom(value, cur);
						list.Add(value);
					}
				}
				else
				{
					target.items = new List<global::com.obrevel.xy.modules.player.dto.ItemDto>();
				}
				target.refreshable = source.refreshable;
				target.refreshFee = source.refreshFee;
				target.fallGroupId = source.fallGroupId;
			}

			public static void fillInto(global::com.obrevel.xy.modules.game.dto.DrawAction source, DrawAction target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The parent is created only when missing, so a reused message's parent is filled
				// over rather than replaced.
				if (target.parentDrawAction == null)
				{
					target.parentDrawAction = new GameVideoAction();
				}
				GameVideoActionConverter.fillInto(source, target.parentDrawAction);
				target.type = source.type;
				if (source.items != null)
				{
					// Converted items are appended to the message's existing list: two entries
					// already there plus three from source give five.
					foreach (global::com.obrevel.xy.modules.player.dto.ItemDto cur in source.items)
					{
						ItemDto msg = new ItemDto();
						ItemDtoConverter.fillInto(cur, msg);
						target.items.Add(msg);
					}
				}
				target.refreshable = source.refreshable;
				target.refreshFee = source.refreshFee;
				target.fallGroupId = source.fallGroupId;
			}
		}
	}
}

/*
 * Copies a maze type between its model and its protobuf message. fillFrom overwrites every model
 * field and gives the model fresh copies of both lists, using empty lists when the message holds
 * null. fillInto appends the model's lists to the message's lists and keeps the message's old name
 * when the model's name is null.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.maze.data.MazeTypeData
		/// to and from its wire message, field by field.
		/// </summary>
		public static class MazeTypeDataConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.maze.data.MazeTypeData target, MazeTypeData source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.name = source.name;
				if (source.prefix != null)
				{
					// A new list, so later changes to the model's list do not reach the message's
					// list.
					target.prefix = new List<string>(source.prefix);
				}
				else
				{
					target.prefix = new List<string>();
				}
				if (source.mapIds != null)
				{
					target.mapIds = new List<int>(source.mapIds);
				}
				else
				{
					target.mapIds = new List<int>();
				}
				target.bossMapId = source.bossMapId;
			}

			public static void fillInto(global::com.obrevel.xy.modules.maze.data.MazeTypeData source, MazeTypeData target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				// A null name leaves the message's name unchanged instead of clearing it, unlike
				// fillFrom, which copies null across.
				if (source.name != null)
				{
					target.name = source.name;
				}
				if (source.prefix != null)
				{
					// AddRange appends: a message that already holds prefix ["a"], filled from a
					// model with ["b"], ends with ["a","b"].
					target.prefix.AddRange(source.prefix);
				}
				if (source.mapIds != null)
				{
					target.mapIds.AddRange(source.mapIds);
				}
				target.bossMapId = source.bossMapId;
			}
		}
	}
}

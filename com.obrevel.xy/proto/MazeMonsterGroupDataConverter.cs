/*
 * Copies a maze monster group between the module object and its wire message. fillFrom gives the
 * module a fresh copy of the monster id list, and fillInto appends the module's ids to the list
 * the wire target already holds.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.maze.data.MazeMonsterGroupData
		/// to and from its wire message, field by field.
		/// </summary>
		public static class MazeMonsterGroupDataConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.maze.data.MazeMonsterGroupData target, MazeMonsterGroupData source)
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
				// A null list on the wire becomes an empty list, so the module's monsterIds is
				// never null after this call.
				if (source.monsterIds != null)
				{
					target.monsterIds = new List<int>(source.monsterIds);
				}
				else
				{
					target.monsterIds = new List<int>();
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.maze.data.MazeMonsterGroupData source, MazeMonsterGroupData target)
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
				// Appending means a wire target holding [7] given [8] ends with [7, 8]. The
				// target's list must be non-null, as it is on a freshly constructed message.
				if (source.monsterIds != null)
				{
					target.monsterIds.AddRange(source.monsterIds);
				}
			}
		}
	}
}

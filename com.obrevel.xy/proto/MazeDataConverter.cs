/*
 * Copies a maze row between the module object and its wire message. The nine int fields are plain
 * copies in both directions. The monster group id list differs: fillFrom gives the module a fresh
 * copy, and fillInto appends to the wire target's existing list.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.maze.data.MazeData
		/// to and from its wire message, field by field.
		/// </summary>
		public static class MazeDataConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.maze.data.MazeData target, MazeData source)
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
				target.difficulty = source.difficulty;
				target.duration = source.duration;
				target.mazeType = source.mazeType;
				target.minLayer = source.minLayer;
				target.maxLayer = source.maxLayer;
				target.minMonsterCount = source.minMonsterCount;
				target.maxMonsterCount = source.maxMonsterCount;
				target.bossGroupId = source.bossGroupId;
				// A new List decouples the module object from the wire message's list. A null
				// source list yields an empty list, so target.monsterGroupIds is non-null
				// afterwards.
				if (source.monsterGroupIds != null)
				{
					target.monsterGroupIds = new List<int>(source.monsterGroupIds);
				}
				else
				{
					target.monsterGroupIds = new List<int>();
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.maze.data.MazeData source, MazeData target)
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
				target.difficulty = source.difficulty;
				target.duration = source.duration;
				target.mazeType = source.mazeType;
				target.minLayer = source.minLayer;
				target.maxLayer = source.maxLayer;
				target.minMonsterCount = source.minMonsterCount;
				target.maxMonsterCount = source.maxMonsterCount;
				target.bossGroupId = source.bossGroupId;
				// AddRange appends: a target already holding [4] given [5, 6] ends with [4, 5, 6].
				// Reusing a target without clearing it therefore duplicates ids. The target list
				// must be non-null; a fresh wire MazeData starts with an empty one.
				if (source.monsterGroupIds != null)
				{
					target.monsterGroupIds.AddRange(source.monsterGroupIds);
				}
			}
		}
	}
}

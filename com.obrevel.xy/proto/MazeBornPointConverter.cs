/*
 * Copies a maze spawn point between the module object and its wire message. Every field is a value
 * type, so both directions are plain copies after the null checks, and nothing in the target stays
 * stale.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.maze.data.MazeBornPoint
		/// to and from its wire message, field by field.
		/// </summary>
		public static class MazeBornPointConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.maze.data.MazeBornPoint target, MazeBornPoint source)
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
				target.type = source.type;
				target.mapId = source.mapId;
				target.x = source.x;
				target.y = source.y;
				target.radius = source.radius;
				target.shotId = source.shotId;
			}

			/// <summary>
			/// Mirrors fillFrom exactly; there are no strings or lists here, so no field needs a
			/// null check.
			/// </summary>
			public static void fillInto(global::com.obrevel.xy.modules.maze.data.MazeBornPoint source, MazeBornPoint target)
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
				target.type = source.type;
				target.mapId = source.mapId;
				target.x = source.x;
				target.y = source.y;
				target.radius = source.radius;
				target.shotId = source.shotId;
			}
		}
	}
}

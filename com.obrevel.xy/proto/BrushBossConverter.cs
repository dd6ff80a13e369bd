/*
 * Converts a BrushBoss data row between domain and wire forms. fillFrom gives the domain object
 * fresh copies of the three lists, using empty lists when the message has none. fillInto appends
 * to the message's lists instead of replacing them.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.scene.data.BrushBoss
		/// to and from its wire message, field by field.
		/// </summary>
		public static class BrushBossConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.scene.data.BrushBoss target, BrushBoss source)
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
				if (source.sceneId != null)
				{
					// The list is copied, so later changes to the message's list do not reach the
					// domain object.
					target.sceneId = new List<int>(source.sceneId);
				}
				else
				{
					target.sceneId = new List<int>();
				}
				if (source.x != null)
				{
					target.x = new List<float>(source.x);
				}
				else
				{
					target.x = new List<float>();
				}
				if (source.y != null)
				{
					target.y = new List<float>(source.y);
				}
				else
				{
					target.y = new List<float>();
				}
				target.region = source.region;
			}

			public static void fillInto(global::com.obrevel.xy.modules.scene.data.BrushBoss source, BrushBoss target)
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
				// AddRange appends, so any values already in the message's lists stay in front of
				// the copied ones.
				if (source.sceneId != null)
				{
					target.sceneId.AddRange(source.sceneId);
				}
				if (source.x != null)
				{
					target.x.AddRange(source.x);
				}
				if (source.y != null)
				{
					target.y.AddRange(source.y);
				}
				// region is copied only when it is set, so a null region keeps the message's
				// current value.
				if (source.region != null)
				{
					target.region = source.region;
				}
			}
		}
	}
}

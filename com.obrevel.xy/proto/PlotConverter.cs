/*
 * Copies a plot entry between the scene model and protobuf. There is no parent message: scalar
 * fields are copied directly, and the param and type lists element by element. The two directions
 * treat missing data differently. fillFrom turns null lists into empty ones and copies null
 * strings. fillInto skips nulls and appends its lists onto whatever the message already holds.
 */
using com.obrevel.xy.modules.scene.data;
using System;
using System.Collections.Generic;
namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class PlotConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.data.Plot target, com.obrevel.xy.proto.Plot source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Name and description are copied even when null.
				target.id = source.id;
				target.name = source.name;
				target.description = source.description;
				// Both param and type get a new list on target, so a null list on the message
				// becomes an empty one.
				if (source.param != null)
				{
					List < int > item1 = new List<int>();
					target.param = item1;
					foreach (int iter in source.param)
					{
						item1.Add(iter);
					}
				}
				else
				{
					List < int > item1 = new List<int>();
					target.param = item1;
				}
				if (source.type != null)
				{
					List < int > item1 = new List<int>();
					target.type = item1;
					foreach (int iter in source.type)
					{
						item1.Add(iter);
					}
				}
				else
				{
					List < int > item1 = new List<int>();
					target.type = item1;
				}
				target.ignoreable = source.ignoreable;
				target.triggerType = source.triggerType;
				target.triggerParam = source.triggerParam;
				target.play = source.play;
				target.plotScene = source.plotScene;
			}
			public static void fillInto(com.obrevel.xy.modules.scene.data.Plot source, com.obrevel.xy.proto.Plot target)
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
				if (source.name != null)
				{
					target.name = source.name;
				}
				if (source.description != null)
				{
					target.description = source.description;
				}
				// Appending means a reused message keeps its earlier param and type entries in
				// front of these.
				if (source.param != null)
				{
					foreach (int iter in source.param)
					{
						target.param.Add(iter);
					}
				}
				if (source.type != null)
				{
					foreach (int iter in source.type)
					{
						target.type.Add(iter);
					}
				}
				target.ignoreable = source.ignoreable;
				target.triggerType = source.triggerType;
				target.triggerParam = source.triggerParam;
				target.play = source.play;
				// plotScene is written only when non-null; otherwise the message's earlier value
				// stays. triggerParam above is copied unconditionally.
				if (source.plotScene != null)
				{
					target.plotScene = source.plotScene;
				}
			}
		}
	}
}

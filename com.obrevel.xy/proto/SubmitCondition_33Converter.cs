/*
 * Converts a mission SubmitCondition_33 between its domain object and its protobuf message in both
 * directions. Both methods throw ArgumentNullException on a null source or target. Both send the
 * inherited fields through SubmitConditionConverter, then copy x, y, radius, sceneId, description,
 * propsId and applyCount one to one.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.mission.data.SubmitCondition_33
		/// to and from its wire message, field by field.
		/// The base-class fields go through SubmitConditionConverter into parentSubmitCondition_33,
		/// which fillInto creates when absent.
		/// </summary>
		public static class SubmitCondition_33Converter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.mission.data.SubmitCondition_33 target, SubmitCondition_33 source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// If there is no parent message, the target's inherited fields keep the values
				// they already had.
				if (source.parentSubmitCondition_33 != null)
				{
					SubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_33);
				}
				target.x = source.x;
				target.y = source.y;
				target.radius = source.radius;
				target.sceneId = source.sceneId;
				// In this direction a null description overwrites the target's text. fillInto does
				// the opposite and keeps the message's text when the domain object has none.
				target.description = source.description;
				target.propsId = source.propsId;
				target.applyCount = source.applyCount;
			}

			public static void fillInto(global::com.obrevel.xy.modules.mission.data.SubmitCondition_33 source, SubmitCondition_33 target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentSubmitCondition_33 == null)
				{
					target.parentSubmitCondition_33 = new SubmitCondition();
				}
				SubmitConditionConverter.fillInto(source, target.parentSubmitCondition_33);
				target.x = source.x;
				target.y = source.y;
				target.radius = source.radius;
				target.sceneId = source.sceneId;
				// A null string is skipped, so the message field stays unset, or keeps its old
				// value when a message is reused.
				if (source.description != null)
				{
					target.description = source.description;
				}
				target.propsId = source.propsId;
				target.applyCount = source.applyCount;
			}
		}
	}
}

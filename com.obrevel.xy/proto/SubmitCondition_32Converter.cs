/*
 * Converts a mission SubmitCondition_32 between its domain object and its protobuf message in both
 * directions. fillFrom reads the wire message into the domain object, and fillInto writes the
 * domain object into the message. Each method first rejects a null argument, then hands the
 * inherited fields to SubmitConditionConverter, and only then copies petId and petCount.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.mission.data.SubmitCondition_32
		/// to and from its wire message, field by field.
		/// The base-class fields go through SubmitConditionConverter into parentSubmitCondition_32,
		/// which fillInto creates when absent.
		/// </summary>
		public static class SubmitCondition_32Converter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.mission.data.SubmitCondition_32 target, SubmitCondition_32 source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// If the message has no parent part, the target's inherited fields keep their
				// earlier values instead of being cleared.
				if (source.parentSubmitCondition_32 != null)
				{
					SubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_32);
				}
				target.petId = source.petId;
				target.petCount = source.petCount;
			}

			public static void fillInto(global::com.obrevel.xy.modules.mission.data.SubmitCondition_32 source, SubmitCondition_32 target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A parent message that already exists is reused, and SubmitConditionConverter
				// fills it in place.
				if (target.parentSubmitCondition_32 == null)
				{
					target.parentSubmitCondition_32 = new SubmitCondition();
				}
				SubmitConditionConverter.fillInto(source, target.parentSubmitCondition_32);
				target.petId = source.petId;
				target.petCount = source.petCount;
			}
		}
	}
}

/*
 * Copies the seven fields of an activity logic type record between its data object and its
 * protobuf wire message, in both directions, with no nested types to convert.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.receive.data.ActivityLogicType
		/// to and from its wire message, field by field.
		/// </summary>
		public static class ActivityLogicTypeConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.receive.data.ActivityLogicType target, ActivityLogicType source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Every field is copied as it is, so a null string in the wire message becomes
				// null on the target.
				target.id = source.id;
				target.name = source.name;
				target.subject = source.subject;
				target.summary = source.summary;
				target.lable = source.lable;
				target.prefabPath = source.prefabPath;
				target.show = source.show;
			}

			public static void fillInto(global::com.obrevel.xy.modules.receive.data.ActivityLogicType source, ActivityLogicType target)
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
				// Null strings are skipped here, which leaves the wire message's previous value in
				// place; a freshly built message keeps null for them.
				if (source.name != null)
				{
					target.name = source.name;
				}
				if (source.subject != null)
				{
					target.subject = source.subject;
				}
				if (source.summary != null)
				{
					target.summary = source.summary;
				}
				if (source.lable != null)
				{
					target.lable = source.lable;
				}
				if (source.prefabPath != null)
				{
					target.prefabPath = source.prefabPath;
				}
				target.show = source.show;
			}
		}
	}
}

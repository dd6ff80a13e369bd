/*
 * Fills the wire Props message from the domain object. XYItemConverter writes the inherited item
 * fields into a nested XYItem, the scalar fields are assigned directly, and
 * ProtobufUtilsNet.packInto turns propsParam into a typed message. A null packing result raises
 * IOException after the earlier fields are already written, so the target can be left partly
 * filled.
 */
using System;
using System.IO;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static partial class PropsConverter
		{
			/// <summary>
			/// The other direction of fillFrom: the base item fields go into parentProps, created
			/// when absent, and propsParam travels as a typed payload.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.player.data.Props source, Props target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentProps == null)
				{
					target.parentProps = new XYItem();
				}
				ProtobufConverterNet.XYItemConverter.fillInto(source, target.parentProps);
				target.logicId = source.logicId;
				target.targetType = source.targetType;
				target.applyNow = source.applyNow;
				if (source.propsParam != null)
				{
					GameObjectTypedMessage msg = ProtobufUtilsNet.packInto(source.propsParam);
					if (msg == null)
					{
						throw new IOException("pack data error");
					}
					target.propsParam = msg;
				}
				target.targetSelectType = source.targetSelectType;
				target.subItemType = source.subItemType;
				// A null applyTip leaves the message's current value in place.
				if (source.applyTip != null)
				{
					target.applyTip = source.applyTip;
				}
				target.showable = source.showable;
			}
		}
	}
}

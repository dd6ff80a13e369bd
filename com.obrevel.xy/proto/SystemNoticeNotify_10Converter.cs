using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static partial class SystemNoticeNotify_10Converter
		{
			/// <summary>
			/// The other direction of fillFrom: the SystemNotify fields go into the parent message,
			/// created when absent; a null playerInfo is not sent.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_10 source, SystemNoticeNotify_10 target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentSystemNoticeNotify_10 == null)
				{
					target.parentSystemNoticeNotify_10 = new SystemNotify();
				}
				ProtobufConverterNet.SystemNotifyConverter.fillInto(source, target.parentSystemNoticeNotify_10);
				target.petId = source.petId;
				if (source.playerInfo != null)
				{
					PlayerInfoNotify v = new PlayerInfoNotify();
					ProtobufConverterNet.PlayerInfoNotifyConverter.fillInto(source.playerInfo, v);
					target.playerInfo = v;
				}
				target.petDrawId = source.petDrawId;
			}
		}
	}
}

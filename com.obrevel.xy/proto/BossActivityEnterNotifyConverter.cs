/*
 * Converts the boss-activity enter notice, whose base-class fields travel in a nested
 * GeneralResponse. fillFrom applies the nested response only when it is present, then copies
 * sceneId and remainTime. fillInto always writes the base fields, then the same two values.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.activitys.boss.dto.BossActivityEnterNotify
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentBossActivityEnterNotify,
		/// which fillInto creates when absent.
		/// </summary>
		public static class BossActivityEnterNotifyConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.activitys.boss.dto.BossActivityEnterNotify target, BossActivityEnterNotify source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Without a nested response, the target's base-class fields are left as they were,
				// not reset.
				if (source.parentBossActivityEnterNotify != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentBossActivityEnterNotify);
				}
				target.sceneId = source.sceneId;
				target.remainTime = source.remainTime;
			}

			public static void fillInto(global::com.obrevel.xy.modules.activitys.boss.dto.BossActivityEnterNotify source, BossActivityEnterNotify target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentBossActivityEnterNotify == null)
				{
					target.parentBossActivityEnterNotify = new GeneralResponse();
				}
				// The domain object itself is passed as the source of the base-class copy.
				GeneralResponseConverter.fillInto(source, target.parentBossActivityEnterNotify);
				target.sceneId = source.sceneId;
				target.remainTime = source.remainTime;
			}
		}
	}
}

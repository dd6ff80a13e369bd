/*
 * Converts the boss-activity scene between domain and wire forms. The inherited scene fields go
 * through SceneDtoConverter, and the nested activity info goes through
 * BossActivityInfoDtoConverter. Each copy fills a newly created object rather than the one already
 * on the target.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.activitys.boss.dto.BossActivitySceneDto
		/// to and from its wire message, field by field.
		/// The base-class fields go through SceneDtoConverter into parentBossActivitySceneDto,
		/// which fillInto creates when absent.
		/// </summary>
		public static class BossActivitySceneDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.activitys.boss.dto.BossActivitySceneDto target, BossActivitySceneDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// When the nested scene data is absent, the target's inherited fields are left
				// untouched.
				if (source.parentBossActivitySceneDto != null)
				{
					SceneDtoConverter.fillFrom(target, source.parentBossActivitySceneDto);
				}
				// A null activityInfo on the message keeps whatever activityInfo the target
				// already holds; it is not cleared.
				if (source.activityInfo != null)
				{
					global::com.obrevel.xy.modules.activitys.boss.dto.BossActivityInfoDto value = new global::com.obrevel.xy.modules.activitys.boss.dto.BossActivityInfoDto();
					BossActivityInfoDtoConverter.fillFrom(value, source.activityInfo);
					target.activityInfo = value;
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.activitys.boss.dto.BossActivitySceneDto source, BossActivitySceneDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The nested SceneDto is created only when missing, so one already on the message
				// is filled in place.
				if (target.parentBossActivitySceneDto == null)
				{
					target.parentBossActivitySceneDto = new SceneDto();
				}
				SceneDtoConverter.fillInto(source, target.parentBossActivitySceneDto);
				if (source.activityInfo != null)
				{
					BossActivityInfoDto msg = new BossActivityInfoDto();
					BossActivityInfoDtoConverter.fillInto(source.activityInfo, msg);
					target.activityInfo = msg;
				}
			}
		}
	}
}

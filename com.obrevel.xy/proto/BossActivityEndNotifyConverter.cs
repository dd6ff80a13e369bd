/*
 * Converts the boss-activity end notice between domain and wire forms. fillFrom rebuilds the
 * domain hero list, filling each new entry through PlayerBossActivityInfoDtoConverter.fillFrom,
 * and fillInto does the reverse with PlayerBossActivityInfoDtoConverter.fillInto. The scalar
 * fields are copied directly in both directions.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.activitys.boss.dto.BossActivityEndNotify
		/// to and from its wire message, field by field.
		/// </summary>
		public static class BossActivityEndNotifyConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.activitys.boss.dto.BossActivityEndNotify target, BossActivityEndNotify source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.killed = source.killed;
				target.elapsedTime = source.elapsedTime;
				// A null hero list on the message still leaves the domain object with an empty
				// list, not null, so readers need no null check.
				if (source.heros != null)
				{
					List<global::com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto> list = new List<global::com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto>();
					// The new list is attached before it is filled, so if an entry's conversion
					// throws, the target keeps the entries converted up to that point.
					target.heros = list;
					foreach (PlayerBossActivityInfoDto cur in source.heros)
					{
						global::com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto value = new global::com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto();
						PlayerBossActivityInfoDtoConverter.fillFrom(value, cur);
						list.Add(value);
					}
				}
				else
				{
					target.heros = new List<global::com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto>();
				}
				target.remainTime = source.remainTime;
			}

			public static void fillInto(global::com.obrevel.xy.modules.activitys.boss.dto.BossActivityEndNotify source, BossActivityEndNotify target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.killed = source.killed;
				target.elapsedTime = source.elapsedTime;
				// Entries are appended to the message's existing heros list, which is not cleared
				// first, so any entries a message already holds stay ahead of the new ones.
				if (source.heros != null)
				{
					foreach (global::com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto cur in source.heros)
					{
						PlayerBossActivityInfoDto msg = new PlayerBossActivityInfoDto();
						PlayerBossActivityInfoDtoConverter.fillInto(cur, msg);
						target.heros.Add(msg);
					}
				}
				target.remainTime = source.remainTime;
			}
		}
	}
}

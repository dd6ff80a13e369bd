/*
 * Converts boss-activity, pet-catch tip, guild title and system-notice messages between Protobuf
 * message classes and their C# counterparts. Each nested static converter holds fillFrom, which
 * copies Protobuf into C#, and most also hold fillInto, which copies C# into Protobuf. Every
 * method rejects a null source or target before writing anything. It then copies scalar fields
 * directly and builds nested objects by calling the sibling converter for that type, so a
 * BossActivityInfoDto conversion recurses through BossInfoDto, PlayerBossActivityInfoDto and
 * BuffDto. Inherited data lives in a separate parent field on the Protobuf side and is merged into
 * the single C# object. Missing data is handled differently in the two directions: fillFrom
 * replaces lists and copies null strings, while fillInto appends to the existing lists and skips
 * null strings.
 */
using com.obrevel.xy.modules.pet.data;

namespace com.obrevel.xy.proto
{
	using System.Collections.Generic;
	using com.obrevel.xy.modules.activitys.boss.data;
	using com.obrevel.xy.modules.activitys.boss.dto;
	using com.obrevel.xy.modules.game.dto;
	using com.obrevel.xy.modules.notice.dto;
	using com.obrevel.xy.modules.player.dto;
	using System;

	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Converts the full boss-activity state: boss, requesting player, ranking list and
		/// activity counters. It delegates nested parts to BossInfoDtoConverter and
		/// PlayerBossActivityInfoDtoConverter. The unqualified BossActivityInfoDto parameter is the
		/// Protobuf message and the fully qualified one is the C# class, and the same naming scheme
		/// holds in every converter here.
		/// </summary>
		public static class BossActivityInfoDtoConverter
		{
			/// <summary>
			/// Copy fields from Protobuf class BossActivityInfoDto into C# class BossActivityInfoDto (com.obrevel.xy.modules.activitys.boss.dto.BossActivityInfoDto).
			/// </summary>    
			public static void fillFrom(com.obrevel.xy.modules.activitys.boss.dto.BossActivityInfoDto target, BossActivityInfoDto source)
			{
				// Both guards run before any field is written, so a call that throws leaves target
				// exactly as it was.
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// The Protobuf message keeps its inherited GeneralResponse fields in a separate
				// parent message, and the C# object itself receives them. When that parent is
				// absent, the inherited fields on target keep whatever values they already had.
				if(source.parentBossActivityInfoDto != null) {
					GeneralResponseConverter.fillFrom(target, source.parentBossActivityInfoDto);
				}
				// A fresh C# BossInfoDto is built and assigned rather than filling target.bossInfo
				// in place, so earlier references to the old object are not changed. A null
				// source.bossInfo leaves target.bossInfo untouched and does not clear it.
				if(source.bossInfo != null) {
					com.obrevel.xy.modules.activitys.boss.dto.BossInfoDto targetBossInfo = new com.obrevel.xy.modules.activitys.boss.dto.BossInfoDto();
					BossInfoDtoConverter.fillFrom(targetBossInfo, source.bossInfo);
					target.bossInfo = targetBossInfo;
				}
				// Same pattern as bossInfo. The player entry is converted into a new object and
				// assigned only when the source carries one.
				if(source.playerInfo != null) {
					com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto targetPlayerInfo = new com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto();
					PlayerBossActivityInfoDtoConverter.fillFrom(targetPlayerInfo, source.playerInfo);
					target.playerInfo = targetPlayerInfo;
				}
				// The list is assigned to target before it is filled, so target.topList is always
				// a new list after this call. For example, three source entries give three new C#
				// entries in the same order.
				if(source.topList != null) {
					List<com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto> targetTopList = new List<com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto>();
					target.topList = targetTopList;
					// Each element gets its own new C# object, so the target list shares no
					// element instances with the source.
					foreach(PlayerBossActivityInfoDto topListElement in source.topList) {
						com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto converted = new com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto();
						PlayerBossActivityInfoDtoConverter.fillFrom(converted, topListElement);
						targetTopList.Add(converted);
					}
				} else {
					// A null source list still produces an empty list on target, so code reading
					// target.topList after fillFrom can iterate it without a null check.
					List<com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto> targetTopList = new List<com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto>();
					target.topList = targetTopList;
				}
				// Scalars are copied unconditionally, so whatever the Protobuf message holds,
				// including its defaults, overwrites target.
				target.playerCount = source.playerCount;
				target.remainTime = source.remainTime;
				target.status = source.status;
			}
        
			/// <summary>
			/// Copy fields from C# class BossActivityInfoDto (com.obrevel.xy.modules.activitys.boss.dto.BossActivityInfoDto) into Protobuf class BossActivityInfoDto.
			/// </summary>    
			public static void fillInto(com.obrevel.xy.modules.activitys.boss.dto.BossActivityInfoDto source, BossActivityInfoDto target)
			{
				// Same guards as fillFrom. Nothing in target changes when either argument is null.
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// The parent message is created only when missing. If one already exists it is
				// reused and its fields are overwritten by GeneralResponseConverter.fillInto, so
				// the encoded message always carries a parent.
				if(target.parentBossActivityInfoDto == null) {
					target.parentBossActivityInfoDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentBossActivityInfoDto);
				// A null C# bossInfo leaves target.bossInfo as it was; nothing clears it.
				if(source.bossInfo != null) {
					BossInfoDto targetBossInfo = new BossInfoDto();
					BossInfoDtoConverter.fillInto(source.bossInfo, targetBossInfo);
					target.bossInfo = targetBossInfo;
				}
				if(source.playerInfo != null) {
					PlayerBossActivityInfoDto targetPlayerInfo = new PlayerBossActivityInfoDto();
					PlayerBossActivityInfoDtoConverter.fillInto(source.playerInfo, targetPlayerInfo);
					target.playerInfo = targetPlayerInfo;
				}
				// Converted entries are appended to the list already on target, which must be
				// non-null. For example, calling this twice with a two-entry topList on the same
				// target leaves four entries, so a fresh target is expected per call.
				if(source.topList != null) {
					foreach(com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto topListElement in source.topList) {
						PlayerBossActivityInfoDto converted = new PlayerBossActivityInfoDto();
						PlayerBossActivityInfoDtoConverter.fillInto(topListElement, converted);
						// Entries keep the source order because each is added as soon as it is
						// converted.
						target.topList.Add(converted);
					}
				}
				// These three counters are copied without checks in both directions, so the values
				// round-trip exactly.
				target.playerCount = source.playerCount;
				target.remainTime = source.remainTime;
				target.status = source.status;
			}
		}
    
		/// <summary>
		/// Converts a ranking-only update, which carries just a list of player entries and no
		/// parent message. Each entry is handled by PlayerBossActivityInfoDtoConverter.
		/// </summary>
		public static class BossActivityTopListUpdateNotifyConverter
		{
			/// <summary>
			/// Copy fields from Protobuf class BossActivityTopListUpdateNotify into C# class BossActivityTopListUpdateNotify (com.obrevel.xy.modules.activitys.boss.dto.BossActivityTopListUpdateNotify).
			/// </summary>    
			public static void fillFrom(com.obrevel.xy.modules.activitys.boss.dto.BossActivityTopListUpdateNotify target, BossActivityTopListUpdateNotify source)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// As in BossActivityInfoDtoConverter.fillFrom, the C# list is always replaced,
				// with one new entry per source element in source order.
				if(source.topList != null) {
					List<com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto> targetTopList = new List<com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto>();
					target.topList = targetTopList;
					foreach(PlayerBossActivityInfoDto topListElement in source.topList) {
						com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto converted = new com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto();
						PlayerBossActivityInfoDtoConverter.fillFrom(converted, topListElement);
						targetTopList.Add(converted);
					}
				} else {
					// A null Protobuf list becomes an empty C# list, never null.
					List<com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto> targetTopList = new List<com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto>();
					target.topList = targetTopList;
				}
			}
        
			/// <summary>
			/// Copy fields from C# class BossActivityTopListUpdateNotify (com.obrevel.xy.modules.activitys.boss.dto.BossActivityTopListUpdateNotify) into Protobuf class BossActivityTopListUpdateNotify.
			/// </summary>    
			public static void fillInto(com.obrevel.xy.modules.activitys.boss.dto.BossActivityTopListUpdateNotify source, BossActivityTopListUpdateNotify target)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// Entries are appended to target.topList, which must already exist. A null C# list
				// adds nothing and leaves any existing entries in place.
				if(source.topList != null) {
					foreach(com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto topListElement in source.topList) {
						PlayerBossActivityInfoDto converted = new PlayerBossActivityInfoDto();
						PlayerBossActivityInfoDtoConverter.fillInto(topListElement, converted);
						target.topList.Add(converted);
					}
				}
			}
		}
    
		/// <summary>
		/// Converts a boss damage update: remaining HP, the damage dealt and the attacker. It has
		/// no parent message and no nested objects, so only direct field copies happen.
		/// </summary>
		public static class BossUpdateNotifyConverter
		{
			/// <summary>
			/// Copy fields from Protobuf class BossUpdateNotify into C# class BossUpdateNotify (com.obrevel.xy.modules.activitys.boss.dto.BossUpdateNotify).
			/// </summary>    
			public static void fillFrom(com.obrevel.xy.modules.activitys.boss.dto.BossUpdateNotify target, BossUpdateNotify source)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// All four fields are copied as they are, including a null attackerName.
				target.bossHp = source.bossHp;
				target.damage = source.damage;
				target.attackerId = source.attackerId;
				target.attackerName = source.attackerName;
			}
        
			/// <summary>
			/// Copy fields from C# class BossUpdateNotify (com.obrevel.xy.modules.activitys.boss.dto.BossUpdateNotify) into Protobuf class BossUpdateNotify.
			/// </summary>    
			public static void fillInto(com.obrevel.xy.modules.activitys.boss.dto.BossUpdateNotify source, BossUpdateNotify target)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				target.bossHp = source.bossHp;
				target.damage = source.damage;
				target.attackerId = source.attackerId;
				// A null name is skipped, so the target keeps its previous attackerName rather
				// than receiving null.
				if(source.attackerName != null) {
					target.attackerName = source.attackerName;
				}
			}
		}
    
		/// <summary>
		/// Converts one player's boss-activity record, which is used both alone and as an element
		/// of ranking lists. It owns a list of buffs converted through BuffDtoConverter.
		/// </summary>
		public static class PlayerBossActivityInfoDtoConverter
		{
			/// <summary>
			/// Copy fields from Protobuf class PlayerBossActivityInfoDto into C# class PlayerBossActivityInfoDto (com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto).
			/// </summary>    
			public static void fillFrom(com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto target, PlayerBossActivityInfoDto source)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// Inherited GeneralResponse fields are merged into the same C# object only when
				// the Protobuf parent is present.
				if(source.parentPlayerBossActivityInfoDto != null) {
					GeneralResponseConverter.fillFrom(target, source.parentPlayerBossActivityInfoDto);
				}
				// Identity, counters, rank and reliveCd are copied directly. nickname may be
				// copied as null here.
				target.playerId = source.playerId;
				target.nickname = source.nickname;
				target.attackTimes = source.attackTimes;
				target.totalDamage = source.totalDamage;
				target.rank = source.rank;
				target.reliveCd = source.reliveCd;
				// The buff list is always replaced by a new list in source order, and it is empty
				// when the source list is null.
				if(source.buffs != null) {
					List<com.obrevel.xy.modules.activitys.boss.dto.BuffDto> targetBuffs = new List<com.obrevel.xy.modules.activitys.boss.dto.BuffDto>();
					target.buffs = targetBuffs;
					foreach(BuffDto buffsElement in source.buffs) {
						com.obrevel.xy.modules.activitys.boss.dto.BuffDto converted = new com.obrevel.xy.modules.activitys.boss.dto.BuffDto();
						BuffDtoConverter.fillFrom(converted, buffsElement);
						targetBuffs.Add(converted);
					}
				} else {
					List<com.obrevel.xy.modules.activitys.boss.dto.BuffDto> targetBuffs = new List<com.obrevel.xy.modules.activitys.boss.dto.BuffDto>();
					target.buffs = targetBuffs;
				}
			}
        
			/// <summary>
			/// Copy fields from C# class PlayerBossActivityInfoDto (com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto) into Protobuf class PlayerBossActivityInfoDto.
			/// </summary>    
			public static void fillInto(com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto source, PlayerBossActivityInfoDto target)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// The parent is created on demand and always filled, even when the C# object has
				// no meaningful inherited data.
				if(target.parentPlayerBossActivityInfoDto == null) {
					target.parentPlayerBossActivityInfoDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentPlayerBossActivityInfoDto);
				target.playerId = source.playerId;
				// Skipping null keeps any nickname the target already had.
				if(source.nickname != null) {
					target.nickname = source.nickname;
				}
				target.attackTimes = source.attackTimes;
				target.totalDamage = source.totalDamage;
				target.rank = source.rank;
				target.reliveCd = source.reliveCd;
				// Buffs are appended to target.buffs, which must already exist. Reusing a target
				// doubles the entries, for example two buffs become four on a second call.
				if(source.buffs != null) {
					foreach(com.obrevel.xy.modules.activitys.boss.dto.BuffDto buffsElement in source.buffs) {
						BuffDto converted = new BuffDto();
						BuffDtoConverter.fillInto(buffsElement, converted);
						target.buffs.Add(converted);
					}
				}
			}
		}
    
		/// <summary>
		/// Copies a rank-bonus record of id, memo and fallItemId. This type comes from the boss
		/// data namespace rather than dto and has no parent message.
		/// </summary>
		public static class BossActivityRankBonusConverter
		{
			/// <summary>
			/// Copy fields from Protobuf class BossActivityRankBonus into C# class BossActivityRankBonus (com.obrevel.xy.modules.activitys.boss.data.BossActivityRankBonus).
			/// </summary>    
			public static void fillFrom(com.obrevel.xy.modules.activitys.boss.data.BossActivityRankBonus target, BossActivityRankBonus source)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// memo is copied even when null in this direction.
				target.id = source.id;
				target.memo = source.memo;
				target.fallItemId = source.fallItemId;
			}
        
			/// <summary>
			/// Copy fields from C# class BossActivityRankBonus (com.obrevel.xy.modules.activitys.boss.data.BossActivityRankBonus) into Protobuf class BossActivityRankBonus.
			/// </summary>    
			public static void fillInto(com.obrevel.xy.modules.activitys.boss.data.BossActivityRankBonus source, BossActivityRankBonus target)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				target.id = source.id;
				// A null memo is skipped, so the Protobuf target keeps its previous memo.
				if(source.memo != null) {
					target.memo = source.memo;
				}
				target.fallItemId = source.fallItemId;
			}
		}
    
		/// <summary>
		/// Converts the boss's own state: current and maximum HP, grade, name and npcMonsterId,
		/// plus inherited GeneralResponse fields.
		/// </summary>
		public static class BossInfoDtoConverter
		{
			/// <summary>
			/// Copy fields from Protobuf class BossInfoDto into C# class BossInfoDto (com.obrevel.xy.modules.activitys.boss.dto.BossInfoDto).
			/// </summary>    
			public static void fillFrom(com.obrevel.xy.modules.activitys.boss.dto.BossInfoDto target, BossInfoDto source)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// Without a Protobuf parent, the inherited fields on the C# object are left
				// unchanged.
				if(source.parentBossInfoDto != null) {
					GeneralResponseConverter.fillFrom(target, source.parentBossInfoDto);
				}
				// HP values are copied independently. Nothing here checks that bossHp stays within
				// bossMaxHp.
				target.bossHp = source.bossHp;
				target.bossMaxHp = source.bossMaxHp;
				target.bossGrade = source.bossGrade;
				target.bossName = source.bossName;
				target.npcMonsterId = source.npcMonsterId;
			}
        
			/// <summary>
			/// Copy fields from C# class BossInfoDto (com.obrevel.xy.modules.activitys.boss.dto.BossInfoDto) into Protobuf class BossInfoDto.
			/// </summary>    
			public static void fillInto(com.obrevel.xy.modules.activitys.boss.dto.BossInfoDto source, BossInfoDto target)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// The parent message is created if missing and then always filled from the C#
				// object.
				if(target.parentBossInfoDto == null) {
					target.parentBossInfoDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentBossInfoDto);
				target.bossHp = source.bossHp;
				target.bossMaxHp = source.bossMaxHp;
				target.bossGrade = source.bossGrade;
				// A null bossName leaves the target's existing name in place.
				if(source.bossName != null) {
					target.bossName = source.bossName;
				}
				target.npcMonsterId = source.npcMonsterId;
			}
		}
    
		/// <summary>
		/// Converts a single player-count update. Both directions copy the one field
		/// unconditionally.
		/// </summary>
		public static class BossActivityPlayerCountUpdateNotifyConverter
		{
			/// <summary>
			/// Copy fields from Protobuf class BossActivityPlayerCountUpdateNotify into C# class BossActivityPlayerCountUpdateNotify (com.obrevel.xy.modules.activitys.boss.dto.BossActivityPlayerCountUpdateNotify).
			/// </summary>    
			public static void fillFrom(com.obrevel.xy.modules.activitys.boss.dto.BossActivityPlayerCountUpdateNotify target, BossActivityPlayerCountUpdateNotify source)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// The count is copied as is, without any range check.
				target.playerCount = source.playerCount;
			}
        
			/// <summary>
			/// Copy fields from C# class BossActivityPlayerCountUpdateNotify (com.obrevel.xy.modules.activitys.boss.dto.BossActivityPlayerCountUpdateNotify) into Protobuf class BossActivityPlayerCountUpdateNotify.
			/// </summary>    
			public static void fillInto(com.obrevel.xy.modules.activitys.boss.dto.BossActivityPlayerCountUpdateNotify source, BossActivityPlayerCountUpdateNotify target)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				target.playerCount = source.playerCount;
			}
		}
    
		/// <summary>
		/// Converts a per-player battle report whose parent is a PlayerGameReport rather than a
		/// GeneralResponse. It delegates the inherited part to PlayerGameReportConverter and the
		/// buffs to BuffDtoConverter.
		/// </summary>
		public static class BossActivityPlayerGameReportConverter
		{
			/// <summary>
			/// Copy fields from Protobuf class BossActivityPlayerGameReport into C# class BossActivityPlayerGameReport (com.obrevel.xy.modules.game.dto.BossActivityPlayerGameReport).
			/// </summary>    
			public static void fillFrom(com.obrevel.xy.modules.game.dto.BossActivityPlayerGameReport target, BossActivityPlayerGameReport source)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// The inherited report fields are merged into the same C# object only when the
				// Protobuf parent exists.
				if(source.parentBossActivityPlayerGameReport != null) {
					PlayerGameReportConverter.fillFrom(target, source.parentBossActivityPlayerGameReport);
				}
				target.damage = source.damage;
				// The buff list is always replaced. A null source gives an empty list, and each
				// element is a new object in source order.
				if(source.buffs != null) {
					List<com.obrevel.xy.modules.activitys.boss.dto.BuffDto> targetBuffs = new List<com.obrevel.xy.modules.activitys.boss.dto.BuffDto>();
					target.buffs = targetBuffs;
					foreach(BuffDto buffsElement in source.buffs) {
						com.obrevel.xy.modules.activitys.boss.dto.BuffDto converted = new com.obrevel.xy.modules.activitys.boss.dto.BuffDto();
						BuffDtoConverter.fillFrom(converted, buffsElement);
						targetBuffs.Add(converted);
					}
				} else {
					List<com.obrevel.xy.modules.activitys.boss.dto.BuffDto> targetBuffs = new List<com.obrevel.xy.modules.activitys.boss.dto.BuffDto>();
					target.buffs = targetBuffs;
				}
			}
        
			/// <summary>
			/// Copy fields from C# class BossActivityPlayerGameReport (com.obrevel.xy.modules.game.dto.BossActivityPlayerGameReport) into Protobuf class BossActivityPlayerGameReport.
			/// </summary>    
			public static void fillInto(com.obrevel.xy.modules.game.dto.BossActivityPlayerGameReport source, BossActivityPlayerGameReport target)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// A PlayerGameReport parent is created on demand so the inherited report fields
				// always have a place to go.
				if(target.parentBossActivityPlayerGameReport == null) {
					target.parentBossActivityPlayerGameReport = new PlayerGameReport();
				}
				PlayerGameReportConverter.fillInto(source, target.parentBossActivityPlayerGameReport);
				target.damage = source.damage;
				// Converted buffs are appended to the existing target.buffs, so a fresh target is
				// needed to avoid duplicates.
				if(source.buffs != null) {
					foreach(com.obrevel.xy.modules.activitys.boss.dto.BuffDto buffsElement in source.buffs) {
						BuffDto converted = new BuffDto();
						BuffDtoConverter.fillInto(buffsElement, converted);
						target.buffs.Add(converted);
					}
				}
			}
		}
    
		/// <summary>
		/// Converts one buff entry of buffId, buffValue and size plus inherited GeneralResponse
		/// fields. It is called once per element by the converters that hold buff lists.
		/// </summary>
		public static class BuffDtoConverter
		{
			/// <summary>
			/// Copy fields from Protobuf class BuffDto into C# class BuffDto (com.obrevel.xy.modules.activitys.boss.dto.BuffDto).
			/// </summary>    
			public static void fillFrom(com.obrevel.xy.modules.activitys.boss.dto.BuffDto target, BuffDto source)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// Without a Protobuf parent, inherited fields on the C# buff stay unchanged.
				if(source.parentBuffDto != null) {
					GeneralResponseConverter.fillFrom(target, source.parentBuffDto);
				}
				// The numeric fields are copied directly in both directions.
				target.buffId = source.buffId;
				target.buffValue = source.buffValue;
				target.size = source.size;
			}
        
			/// <summary>
			/// Copy fields from C# class BuffDto (com.obrevel.xy.modules.activitys.boss.dto.BuffDto) into Protobuf class BuffDto.
			/// </summary>    
			public static void fillInto(com.obrevel.xy.modules.activitys.boss.dto.BuffDto source, BuffDto target)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// The parent is created when absent and always filled, so every encoded buff
				// carries a parent message.
				if(target.parentBuffDto == null) {
					target.parentBuffDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentBuffDto);
				target.buffId = source.buffId;
				target.buffValue = source.buffValue;
				target.size = source.size;
			}
		}

	
    
		/// <summary>
		/// Copies a pet-catch tip of id, minSuccessRate and description, with no parent message or
		/// nested objects.
		/// </summary>
		public static class CatchPetTipConverter
		{
			/// <summary>
			/// Copy fields from Protobuf class CatchPetTip into C# class CatchPetTip (com.obrevel.xy.modules.pet.data.CatchPetTip).
			/// </summary>    
			public static void fillFrom(com.obrevel.xy.modules.pet.data.CatchPetTip target, CatchPetTip source)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// minSuccessRate is copied as is, and description is copied even when null.
				target.id = source.id;
				target.minSuccessRate = source.minSuccessRate;
				target.description = source.description;
			}
        
			/// <summary>
			/// Copy fields from C# class CatchPetTip (com.obrevel.xy.modules.pet.data.CatchPetTip) into Protobuf class CatchPetTip.
			/// </summary>    
			public static void fillInto(com.obrevel.xy.modules.pet.data.CatchPetTip source, CatchPetTip target)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.minSuccessRate = source.minSuccessRate;
				// A null description is skipped, leaving the target's previous text.
				if(source.description != null) {
					target.description = source.description;
				}
			}
		}
		
		/// <summary>
		/// This message adds no fields of its own, so conversion consists only of passing the
		/// PveGameVideo parent through PveGameVideoConverter.
		/// </summary>
		public static class BossActivityPveGameVideoConverter
		{
			/// <summary>
			/// Copy fields from Protobuf class BossActivityPveGameVideo into C# class BossActivityPveGameVideo (com.obrevel.xy.modules.activitys.boss.dto.BossActivityPveGameVideo).
			/// </summary>    
			public static void fillFrom(com.obrevel.xy.modules.activitys.boss.dto.BossActivityPveGameVideo target, BossActivityPveGameVideo source)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// When the Protobuf parent is absent, nothing is written to target at all.
				if(source.parentBossActivityPveGameVideo != null) {
					PveGameVideoConverter.fillFrom(target, source.parentBossActivityPveGameVideo);
				}
			}
        
			/// <summary>
			/// Copy fields from C# class BossActivityPveGameVideo (com.obrevel.xy.modules.activitys.boss.dto.BossActivityPveGameVideo) into Protobuf class BossActivityPveGameVideo.
			/// </summary>    
			public static void fillInto(com.obrevel.xy.modules.activitys.boss.dto.BossActivityPveGameVideo source, BossActivityPveGameVideo target)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// The parent is created if missing, so the encoded message always holds the video
				// data copied from the C# object.
				if(target.parentBossActivityPveGameVideo == null) {
					target.parentBossActivityPveGameVideo = new PveGameVideo();
				}
				PveGameVideoConverter.fillInto(source, target.parentBossActivityPveGameVideo);
			}
		}
    
		/// <summary>
		/// Copies a boss grade reward of id, memo and fallItemId, with the same shape and rules as
		/// BossActivityRankBonusConverter.
		/// </summary>
		public static class BossGradeRewardConverter
		{
			/// <summary>
			/// Copy fields from Protobuf class BossGradeReward into C# class BossGradeReward (com.obrevel.xy.modules.activitys.boss.data.BossGradeReward).
			/// </summary>    
			public static void fillFrom(com.obrevel.xy.modules.activitys.boss.data.BossGradeReward target, BossGradeReward source)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// memo is copied even when null in this direction.
				target.id = source.id;
				target.memo = source.memo;
				target.fallItemId = source.fallItemId;
			}
        
			/// <summary>
			/// Copy fields from C# class BossGradeReward (com.obrevel.xy.modules.activitys.boss.data.BossGradeReward) into Protobuf class BossGradeReward.
			/// </summary>    
			public static void fillInto(com.obrevel.xy.modules.activitys.boss.data.BossGradeReward source, BossGradeReward target)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				target.id = source.id;
				// A null memo leaves the target's memo unchanged.
				if(source.memo != null) {
					target.memo = source.memo;
				}
				target.fallItemId = source.fallItemId;
			}
		}
    
		/// <summary>
		/// Converts a guild title notification whose parent is a TitleNotify. TitleNotifyConverter
		/// handles the inherited title fields, and guildId, guildName and position are copied here.
		/// </summary>
		public static class GuildTitleNofityConverter
		{
			/// <summary>
			/// Copy fields from Protobuf class GuildTitleNofity into C# class GuildTitleNofity (com.obrevel.xy.modules.player.dto.GuildTitleNofity).
			/// </summary>    
			public static void fillFrom(com.obrevel.xy.modules.player.dto.GuildTitleNofity target, GuildTitleNofity source)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// The inherited title fields are merged into the same C# object only when the
				// Protobuf parent is present.
				if(source.parentGuildTitleNofity != null) {
					TitleNotifyConverter.fillFrom(target, source.parentGuildTitleNofity);
				}
				target.guildId = source.guildId;
				target.guildName = source.guildName;
				target.position = source.position;
			}
        
			/// <summary>
			/// Copy fields from C# class GuildTitleNofity (com.obrevel.xy.modules.player.dto.GuildTitleNofity) into Protobuf class GuildTitleNofity.
			/// </summary>    
			public static void fillInto(com.obrevel.xy.modules.player.dto.GuildTitleNofity source, GuildTitleNofity target)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// A TitleNotify parent is created on demand and always filled.
				if(target.parentGuildTitleNofity == null) {
					target.parentGuildTitleNofity = new TitleNotify();
				}
				TitleNotifyConverter.fillInto(source, target.parentGuildTitleNofity);
				// guildId is null-checked like the strings, so a null value leaves the target's
				// guildId unchanged.
				if(source.guildId != null) {
					target.guildId = source.guildId;
				}
				if(source.guildName != null) {
					target.guildName = source.guildName;
				}
				target.position = source.position;
			}
		}
    
		/// <summary>
		/// Converts a system notice carrying a scene name and id on top of the SystemNotify parent
		/// fields.
		/// </summary>
		public static class SystemNoticeNotify_18Converter
		{
			/// <summary>
			/// Copy fields from Protobuf class SystemNoticeNotify_18 into C# class SystemNoticeNotify_18 (com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_18).
			/// </summary>    
			public static void fillFrom(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_18 target, SystemNoticeNotify_18 source)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// The SystemNotify fields are merged into the C# object only when the Protobuf
				// parent exists.
				if(source.parentSystemNoticeNotify_18 != null) {
					SystemNotifyConverter.fillFrom(target, source.parentSystemNoticeNotify_18);
				}
				// sceneName is copied even when null, while sceneId is always copied.
				target.sceneName = source.sceneName;
				target.sceneId = source.sceneId;
			}
        
			/// <summary>
			/// Copy fields from C# class SystemNoticeNotify_18 (com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_18) into Protobuf class SystemNoticeNotify_18.
			/// </summary>    
			public static void fillInto(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_18 source, SystemNoticeNotify_18 target)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// The SystemNotify parent is created if missing and then filled from the C#
				// object.
				if(target.parentSystemNoticeNotify_18 == null) {
					target.parentSystemNoticeNotify_18 = new SystemNotify();
				}
				SystemNotifyConverter.fillInto(source, target.parentSystemNoticeNotify_18);
				// A null sceneName keeps the target's existing value.
				if(source.sceneName != null) {
					target.sceneName = source.sceneName;
				}
				target.sceneId = source.sceneId;
			}
		}
    
		/// <summary>
		/// Converts a system notice naming an npcMonsterId, an item and its count, and an optional
		/// player, on top of the SystemNotify parent.
		/// </summary>
		public static class SystemNoticeNotify_19Converter
		{
			/// <summary>
			/// Copy fields from Protobuf class SystemNoticeNotify_19 into C# class SystemNoticeNotify_19 (com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_19).
			/// </summary>    
			public static void fillFrom(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_19 target, SystemNoticeNotify_19 source)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				if(source.parentSystemNoticeNotify_19 != null) {
					SystemNotifyConverter.fillFrom(target, source.parentSystemNoticeNotify_19);
				}
				target.npcMonsterId = source.npcMonsterId;
				target.itemId = source.itemId;
				// The player is converted into a new PlayerInfoNotify only when present, and a
				// null source leaves target.playerInfo untouched.
				if(source.playerInfo != null) {
					com.obrevel.xy.modules.notice.dto.PlayerInfoNotify targetPlayerInfo = new com.obrevel.xy.modules.notice.dto.PlayerInfoNotify();
					PlayerInfoNotifyConverter.fillFrom(targetPlayerInfo, source.playerInfo);
					target.playerInfo = targetPlayerInfo;
				}
				target.itemCount = source.itemCount;
			}
        
			/// <summary>
			/// Copy fields from C# class SystemNoticeNotify_19 (com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_19) into Protobuf class SystemNoticeNotify_19.
			/// </summary>    
			public static void fillInto(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_19 source, SystemNoticeNotify_19 target)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// The parent is created on demand and always filled.
				if(target.parentSystemNoticeNotify_19 == null) {
					target.parentSystemNoticeNotify_19 = new SystemNotify();
				}
				SystemNotifyConverter.fillInto(source, target.parentSystemNoticeNotify_19);
				target.npcMonsterId = source.npcMonsterId;
				target.itemId = source.itemId;
				// Same rule as in fillFrom: a new Protobuf PlayerInfoNotify is assigned only when
				// the C# object has a player.
				if(source.playerInfo != null) {
					PlayerInfoNotify targetPlayerInfo = new PlayerInfoNotify();
					PlayerInfoNotifyConverter.fillInto(source.playerInfo, targetPlayerInfo);
					target.playerInfo = targetPlayerInfo;
				}
				target.itemCount = source.itemCount;
			}
		}
    
		/// <summary>
		/// Converts a system notice with an optional player plus bossGrade, npcMonsterId, itemId
		/// and itemCount, on top of the SystemNotify parent.
		/// </summary>
		public static class SystemNoticeNotify_20Converter
		{
			/// <summary>
			/// Copy fields from Protobuf class SystemNoticeNotify_20 into C# class SystemNoticeNotify_20 (com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_20).
			/// </summary>    
			public static void fillFrom(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_20 target, SystemNoticeNotify_20 source)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				if(source.parentSystemNoticeNotify_20 != null) {
					SystemNotifyConverter.fillFrom(target, source.parentSystemNoticeNotify_20);
				}
				// A null player leaves target.playerInfo as it was. Otherwise a newly converted
				// object replaces it.
				if(source.playerInfo != null) {
					com.obrevel.xy.modules.notice.dto.PlayerInfoNotify targetPlayerInfo = new com.obrevel.xy.modules.notice.dto.PlayerInfoNotify();
					PlayerInfoNotifyConverter.fillFrom(targetPlayerInfo, source.playerInfo);
					target.playerInfo = targetPlayerInfo;
				}
				target.bossGrade = source.bossGrade;
				target.npcMonsterId = source.npcMonsterId;
				target.itemId = source.itemId;
				target.itemCount = source.itemCount;
			}
        
			/// <summary>
			/// Copy fields from C# class SystemNoticeNotify_20 (com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_20) into Protobuf class SystemNoticeNotify_20.
			/// </summary>    
			public static void fillInto(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_20 source, SystemNoticeNotify_20 target)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// The SystemNotify parent is created if missing, so the inherited notice fields
				// are always written.
				if(target.parentSystemNoticeNotify_20 == null) {
					target.parentSystemNoticeNotify_20 = new SystemNotify();
				}
				SystemNotifyConverter.fillInto(source, target.parentSystemNoticeNotify_20);
				// The player is converted through PlayerInfoNotifyConverter only when present.
				if(source.playerInfo != null) {
					PlayerInfoNotify targetPlayerInfo = new PlayerInfoNotify();
					PlayerInfoNotifyConverter.fillInto(source.playerInfo, targetPlayerInfo);
					target.playerInfo = targetPlayerInfo;
				}
				target.bossGrade = source.bossGrade;
				target.npcMonsterId = source.npcMonsterId;
				target.itemId = source.itemId;
				target.itemCount = source.itemCount;
			}
		}
    
		/// <summary>
		/// Converts a system notice with an optional player, an item id and an item count, on top
		/// of the SystemNotify parent.
		/// </summary>
		public static class SystemNoticeNotify_21Converter
		{
			/// <summary>
			/// Copy fields from Protobuf class SystemNoticeNotify_21 into C# class SystemNoticeNotify_21 (com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_21).
			/// </summary>    
			public static void fillFrom(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_21 target, SystemNoticeNotify_21 source)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// Inherited notice fields are merged into the C# object only when the Protobuf
				// parent is present.
				if(source.parentSystemNoticeNotify_21 != null) {
					SystemNotifyConverter.fillFrom(target, source.parentSystemNoticeNotify_21);
				}
				// A new C# PlayerInfoNotify replaces target.playerInfo only when the source has
				// one.
				if(source.playerInfo != null) {
					com.obrevel.xy.modules.notice.dto.PlayerInfoNotify targetPlayerInfo = new com.obrevel.xy.modules.notice.dto.PlayerInfoNotify();
					PlayerInfoNotifyConverter.fillFrom(targetPlayerInfo, source.playerInfo);
					target.playerInfo = targetPlayerInfo;
				}
				target.itemId = source.itemId;
				target.itemCount = source.itemCount;
			}
        
			/// <summary>
			/// Copy fields from C# class SystemNoticeNotify_21 (com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_21) into Protobuf class SystemNoticeNotify_21.
			/// </summary>    
			public static void fillInto(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_21 source, SystemNoticeNotify_21 target)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// The parent is created on demand and always filled from the C# object.
				if(target.parentSystemNoticeNotify_21 == null) {
					target.parentSystemNoticeNotify_21 = new SystemNotify();
				}
				SystemNotifyConverter.fillInto(source, target.parentSystemNoticeNotify_21);
				// A null C# player leaves target.playerInfo unchanged.
				if(source.playerInfo != null) {
					PlayerInfoNotify targetPlayerInfo = new PlayerInfoNotify();
					PlayerInfoNotifyConverter.fillInto(source.playerInfo, targetPlayerInfo);
					target.playerInfo = targetPlayerInfo;
				}
				target.itemId = source.itemId;
				target.itemCount = source.itemCount;
			}
		}
    
		/// <summary>
		/// Converts a system notice with the same field set and rules as
		/// SystemNoticeNotify_21Converter: an optional player, an item id and an item count over
		/// the SystemNotify parent.
		/// </summary>
		public static class SystemNoticeNotify_22Converter
		{
			/// <summary>
			/// Copy fields from Protobuf class SystemNoticeNotify_22 into C# class SystemNoticeNotify_22 (com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_22).
			/// </summary>    
			public static void fillFrom(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_22 target, SystemNoticeNotify_22 source)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// Inherited notice fields are merged only when the Protobuf parent is present.
				if(source.parentSystemNoticeNotify_22 != null) {
					SystemNotifyConverter.fillFrom(target, source.parentSystemNoticeNotify_22);
				}
				// The player is converted into a new object and assigned only when the source
				// carries one.
				if(source.playerInfo != null) {
					com.obrevel.xy.modules.notice.dto.PlayerInfoNotify targetPlayerInfo = new com.obrevel.xy.modules.notice.dto.PlayerInfoNotify();
					PlayerInfoNotifyConverter.fillFrom(targetPlayerInfo, source.playerInfo);
					target.playerInfo = targetPlayerInfo;
				}
				target.itemId = source.itemId;
				target.itemCount = source.itemCount;
			}
        
			/// <summary>
			/// Copy fields from C# class SystemNoticeNotify_22 (com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_22) into Protobuf class SystemNoticeNotify_22.
			/// </summary>    
			public static void fillInto(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_22 source, SystemNoticeNotify_22 target)
			{
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// The SystemNotify parent is created if missing and then always filled.
				if(target.parentSystemNoticeNotify_22 == null) {
					target.parentSystemNoticeNotify_22 = new SystemNotify();
				}
				SystemNotifyConverter.fillInto(source, target.parentSystemNoticeNotify_22);
				// A null C# player leaves target.playerInfo unchanged.
				if(source.playerInfo != null) {
					PlayerInfoNotify targetPlayerInfo = new PlayerInfoNotify();
					PlayerInfoNotifyConverter.fillInto(source.playerInfo, targetPlayerInfo);
					target.playerInfo = targetPlayerInfo;
				}
				target.itemId = source.itemId;
				target.itemCount = source.itemCount;
			}
		}
    
		public static partial class SystemNoticeNotify_23Converter
		{
			/// <summary>
			/// Copy fields from Protobuf class SystemNoticeNotify_23 into C# class SystemNoticeNotify_23 (com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_23).
			/// </summary>    
			public static void fillFrom(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_23 target, SystemNoticeNotify_23 source)
			{
				// Copies a SystemNoticeNotify_23 message from Protobuf into C#. It checks both
				// arguments before writing anything, so a call that throws leaves target
				// unchanged.
				if(source == null) {
					throw new System.ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new System.ArgumentNullException("target == null");
				}
				// The SystemNotify parent fields are merged into the same C# object only when the
				// Protobuf parent exists. Otherwise the inherited fields keep their values.
				if(source.parentSystemNoticeNotify_23 != null) {
					SystemNotifyConverter.fillFrom(target, source.parentSystemNoticeNotify_23);
				}
				// A new C# PlayerInfoNotify is built and assigned only when the source has a
				// player, and a null one leaves target.playerInfo untouched.
				if(source.playerInfo != null) {
					com.obrevel.xy.modules.notice.dto.PlayerInfoNotify targetPlayerInfo = new com.obrevel.xy.modules.notice.dto.PlayerInfoNotify();
					PlayerInfoNotifyConverter.fillFrom(targetPlayerInfo, source.playerInfo);
					target.playerInfo = targetPlayerInfo;
				}
				// itemId and itemCount are copied unconditionally, overwriting whatever target
				// held.
				target.itemId = source.itemId;
				target.itemCount = source.itemCount;
			}
		}
	}
}

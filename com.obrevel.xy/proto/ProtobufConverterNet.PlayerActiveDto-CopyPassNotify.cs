/*
 * Copies data in both directions between the game's module-side objects and their protobuf message
 * types, with one nested static converter per message type. fillInto goes from module object to
 * message, and fillFrom goes from message to module object; fillFrom takes the target first and
 * the source second. Both directions throw ArgumentNullException for a null source or target
 * before any write. Converters call one another for nested and inherited parts: a message with a
 * parent part (mostly GeneralResponse) has that part created when missing and filled by its
 * converter in fillInto, while fillFrom reads it only when present. Lists are handled differently
 * in the two directions: fillFrom always installs a fresh list on the target, empty when the
 * message list is null, while fillInto appends converted elements to the list the target message
 * already holds.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static partial class PlayerActiveDtoConverter
		{
			/// <summary>
			/// Converts a module PlayerActiveDto into its message in this order: the
			/// GeneralResponse parent part, then point, then every active event and process through
			/// their own converters. target.activeEvents and target.activeProcesses must already be
			/// non-null lists, because elements are added to them rather than assigned.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.active.dto.PlayerActiveDto source, PlayerActiveDto target)
			{
				// Both null checks run before any write, so a rejected call leaves target
				// untouched; the string passed becomes the exception's parameter name.
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				//填充父接口
				if (target.parentPlayerActiveDto == null)
				{
					// A parent already attached to the target is reused rather than replaced, and
					// the next call fills it in place.
					target.parentPlayerActiveDto = new proto.GeneralResponse();
				}
				// The whole module DTO is handed to the GeneralResponse converter, and the fields
				// it fills live on the parent message, not on target itself.
				ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentPlayerActiveDto);
				target.point = source.point;
				// A null event collection is skipped and target.activeEvents stays as it was.
				// Example: a source with two events and a target list already holding one ends
				// with three entries, because nothing clears the list first.
				if (source.activeEvents != null)
				{
					foreach (com.obrevel.xy.modules.active.dto.ActiveEventNotify _ActiveEventNotify in source.activeEvents)

					{
						// A new message per element keeps each converted entry a separate object
						// in the target list.
						ActiveEventNotify _activeEventNotify = new ActiveEventNotify();
						proto.ProtobufConverterNet.ActiveEventNotifyConverter.fillInto (
						_ActiveEventNotify,_activeEventNotify);
						target.activeEvents.Add(_activeEventNotify);
					}
				}
				// Processes follow the same append rule as events, each converted into a new
				// message by ActiveProcessNotifyConverter.
				if (source.activeProcesses != null)
				{
					foreach (com.obrevel.xy.modules.active.dto.ActiveProcessNotify _ActiveProcessNotify in source.activeProcesses)

					{
						ActiveProcessNotify _activeProcessNotify = new ActiveProcessNotify();
						proto.ProtobufConverterNet.ActiveProcessNotifyConverter.fillInto (
						_ActiveProcessNotify,_activeProcessNotify);
						target.activeProcesses.Add(_activeProcessNotify);
					}
				}
			}

		}
		public static class PlayerActiveResetNotifyConverter
		{
			public static void fillInto(com.obrevel.xy.modules.active.dto.PlayerActiveResetNotify source, PlayerActiveResetNotify target)
			{
			}
			public static void fillFrom(com.obrevel.xy.modules.active.dto.PlayerActiveResetNotify target, PlayerActiveResetNotify source)
			{
			}

		}

		/// <summary>
		/// Converts buff definitions. fillFrom assigns every field as it is, while fillInto skips
		/// null name, description, icon, effect and mount values.
		/// </summary>
		public static class BufferConverter
		{
			/// <summary>
			/// Field-for-field copy from message to module object with no null filtering, so
			/// whatever the message holds, null included, is assigned to target.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.buff.data.Buffer target, Buffer source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.name = source.name;
				target.description = source.description;
				target.type = source.type;
				target.skillAiType = source.skillAiType;
				target.icon = source.icon;
				target.mutexType = source.mutexType;
				target.effect = source.effect;
				target.mount = source.mount;
				target.hide = source.hide;
				target.clear = source.clear;
			}
			/// <summary>
			/// id, type, skillAiType, mutexType, hide and clear are always copied; the five
			/// reference fields are copied only when non-null.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.buff.data.Buffer source, Buffer target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.id = source.id;
				// A null name leaves target.name at whatever it held, so a reused target message
				// keeps the name from its earlier fill.
				if(source.name != null){

					target.name = source.name;
				}
				if(source.description != null){

					target.description = source.description;
				}
				target.type = source.type;
				target.skillAiType = source.skillAiType;
				if(source.icon != null){

					target.icon = source.icon;
				}
				target.mutexType = source.mutexType;
				if(source.effect != null){

					target.effect = source.effect;
				}
				if(source.mount != null){

					target.mount = source.mount;
				}
				target.hide = source.hide;
				target.clear = source.clear;
			}

		}
		/// <summary>
		/// Copies numberEffectId and value the same way in both directions, with no parent part and
		/// no null filtering.
		/// </summary>
		public static class NumberEffectDtoConverter
		{
			public static void fillInto(com.obrevel.xy.modules.buff.dto.NumberEffectDto source, NumberEffectDto target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.numberEffectId = source.numberEffectId;
				target.value = source.value;
			}
			public static void fillFrom(com.obrevel.xy.modules.buff.dto.NumberEffectDto target, NumberEffectDto source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.numberEffectId = source.numberEffectId;
				target.value = source.value;
			}

		}
		/// <summary>
		/// Converts a round buff state whose message parent is GameVideoTargetState rather than
		/// GeneralResponse.
		/// </summary>
		public static class RoundBuffStateConverter
		{
			public static void fillInto(com.obrevel.xy.modules.buff.dto.RoundBuffState source, RoundBuffState target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				//填充父接口
				if (target.parentRoundBuffState == null)
				{
					// Created only when absent, so a target reused across calls keeps a single
					// parent object that is refilled each time.
					target.parentRoundBuffState = new proto.GameVideoTargetState();
				}
				// The module state itself is passed as the source of the parent part, so its
				// inherited fields land in parentRoundBuffState.
				ProtobufConverterNet.GameVideoTargetStateConverter.fillInto(source, target.parentRoundBuffState);
				target.round = source.round;
				target.orderNo = source.orderNo;
				target.buffId = source.buffId;
				target.effect = source.effect;
			}
			/// <summary>
			/// When the message has no parent part, the target's inherited fields are left as they
			/// were rather than reset; round, orderNo, buffId and effect are copied either way.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.buff.dto.RoundBuffState target, RoundBuffState source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				//填充父接口
				if (source.parentRoundBuffState != null)
				{
					// target serves as the module-side destination for the parent converter, which
					// writes the fields target inherits.
					ProtobufConverterNet.GameVideoTargetStateConverter.fillFrom(target, source.parentRoundBuffState);
				}
				target.round = source.round;
				target.orderNo = source.orderNo;
				target.buffId = source.buffId;
				target.effect = source.effect;
			}

		}
		/// <summary>
		/// fillFrom copies all four fields directly; fillInto differs only in that it skips a null
		/// description.
		/// </summary>
		public static class ChallengeRankIntervalConverter
		{

			public static void fillFrom(com.obrevel.xy.modules.challenge.data.ChallengeRankInterval target, ChallengeRankInterval source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.description = source.description;
				target.maxRank = source.maxRank;
				target.interval = source.interval;
			}
			public static void fillInto(com.obrevel.xy.modules.challenge.data.ChallengeRankInterval source, ChallengeRankInterval target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.id = source.id;
				if(source.description != null){

					target.description = source.description;
				}
				target.maxRank = source.maxRank;
				target.interval = source.interval;
			}

		}
		/// <summary>
		/// The parent part is handled between maxCount and buyCount rather than first; the three
		/// counts are copied whether or not the message carries a parent part.
		/// </summary>
		public static class ChallengeCountNotifyConverter
		{

			public static void fillFrom(com.obrevel.xy.modules.challenge.dto.ChallengeCountNotify target, ChallengeCountNotify source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.remainCount = source.remainCount;
				target.maxCount = source.maxCount;
				//填充父接口
				if (source.parentChallengeCountNotify != null)
				{
					// Skipped when the message has no parent part, and the target's inherited
					// fields then keep their earlier values.
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentChallengeCountNotify);
				}
				target.buyCount = source.buyCount;
			}
			public static void fillInto(com.obrevel.xy.modules.challenge.dto.ChallengeCountNotify source, ChallengeCountNotify target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.remainCount = source.remainCount;
				target.maxCount = source.maxCount;
				//填充父接口
				if (target.parentChallengeCountNotify == null)
				{
					target.parentChallengeCountNotify = new proto.GeneralResponse();
				}
				ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentChallengeCountNotify);
				target.buyCount = source.buyCount;
			}

		}
		public static class ChallengeHeroRankConverter
		{

			/// <summary>
			/// heroRanks is rebuilt as a new list on every call, so the target never keeps entries
			/// from an earlier list. A message with no heroRanks gives an empty list rather than
			/// null.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.challenge.dto.ChallengeHeroRank target, ChallengeHeroRank source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				//填充父接口
				if (source.parentChallengeHeroRank != null)
				{
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentChallengeHeroRank);
				}
				if (source.heroRanks != null)
				{
					// The list is attached to target before it is filled, so if an element
					// conversion throws, target keeps a partly filled list.
					List<com.obrevel.xy.modules.challenge.dto.ChallengePlayerDto> heroRankss = new List<com.obrevel.xy.modules.challenge.dto.ChallengePlayerDto>();
					target.heroRanks = heroRankss;
					// Each message element gets a new module ChallengePlayerDto, and
					// ChallengePlayerDtoConverter.fillFrom takes that destination as its first
					// argument.
					foreach (proto.ChallengePlayerDto _ChallengePlayerDto in source.heroRanks)
					{
						com.obrevel.xy.modules.challenge.dto.ChallengePlayerDto _challengePlayerDto = new com.obrevel.xy.modules.challenge.dto.ChallengePlayerDto();
						proto.ProtobufConverterNet.ChallengePlayerDtoConverter.fillFrom (
						_challengePlayerDto,_ChallengePlayerDto);
						heroRankss.Add(_challengePlayerDto);
					}
				}
				else
				{
					// Example: a message whose heroRanks is null gives target.heroRanks a list
					// with Count 0, so callers can iterate it without a null check.
					List<com.obrevel.xy.modules.challenge.dto.ChallengePlayerDto> heroRankss = new List<com.obrevel.xy.modules.challenge.dto.ChallengePlayerDto>();
					target.heroRanks = heroRankss;
				}
			}
			/// <summary>
			/// Appends to target.heroRanks, which must already exist. A null module list adds
			/// nothing, and entries already in the target stay in front of the new ones.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.challenge.dto.ChallengeHeroRank source, ChallengeHeroRank target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				//填充父接口
				if (target.parentChallengeHeroRank == null)
				{
					target.parentChallengeHeroRank = new proto.GeneralResponse();
				}
				ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentChallengeHeroRank);
				if (source.heroRanks != null)
				{
					foreach (com.obrevel.xy.modules.challenge.dto.ChallengePlayerDto _ChallengePlayerDto in source.heroRanks)

					{
						ChallengePlayerDto _challengePlayerDto = new ChallengePlayerDto();
						proto.ProtobufConverterNet.ChallengePlayerDtoConverter.fillInto (
						_ChallengePlayerDto,_challengePlayerDto);
						target.heroRanks.Add(_challengePlayerDto);
					}
				}
			}

		}
		public static class ChallengeInfoConverter
		{

			/// <summary>
			/// Copies the counters, cooldown, rank and status fields, and rebuilds recordDtos
			/// through ChallengeRecordDtoConverter. As in the other fillFrom methods, the parent
			/// part is optional.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.challenge.dto.ChallengeInfo target, ChallengeInfo source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				//填充父接口
				if (source.parentChallengeInfo != null)
				{
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentChallengeInfo);
				}
				target.maxCount = source.maxCount;
				target.remainCount = source.remainCount;
				target.coolTime = source.coolTime;
				if (source.recordDtos != null)
				{
					// A new list replaces whatever recordDtos held. Example: a message with three
					// records gives a three-element list even if target held five before.
					List<com.obrevel.xy.modules.challenge.dto.ChallengeRecordDto> recordDtoss = new List<com.obrevel.xy.modules.challenge.dto.ChallengeRecordDto>();
					target.recordDtos = recordDtoss;
					foreach (proto.ChallengeRecordDto _ChallengeRecordDto in source.recordDtos)
					{
						com.obrevel.xy.modules.challenge.dto.ChallengeRecordDto _challengeRecordDto = new com.obrevel.xy.modules.challenge.dto.ChallengeRecordDto();
						proto.ProtobufConverterNet.ChallengeRecordDtoConverter.fillFrom (
						_challengeRecordDto,_ChallengeRecordDto);
						recordDtoss.Add(_challengeRecordDto);
					}
				}
				else
				{
					List<com.obrevel.xy.modules.challenge.dto.ChallengeRecordDto> recordDtoss = new List<com.obrevel.xy.modules.challenge.dto.ChallengeRecordDto>();
					target.recordDtos = recordDtoss;
				}
				target.rank = source.rank;
				target.rankAwardsId = source.rankAwardsId;
				target.status = source.status;
				target.buyCount = source.buyCount;
				target.winStreak = source.winStreak;
				target.fighting = source.fighting;
				target.onOff = source.onOff;
			}
			/// <summary>
			/// Works like fillFrom in the other direction, except that records are appended to
			/// target.recordDtos and the parent part is always written, created first if the target
			/// lacks it.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.challenge.dto.ChallengeInfo source, ChallengeInfo target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				//填充父接口
				if (target.parentChallengeInfo == null)
				{
					target.parentChallengeInfo = new proto.GeneralResponse();
				}
				ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentChallengeInfo);
				target.maxCount = source.maxCount;
				target.remainCount = source.remainCount;
				target.coolTime = source.coolTime;
				// Example: module recordDtos with two entries, converted into a target whose list
				// already holds one record, leaves three records on the target.
				if (source.recordDtos != null)
				{
					foreach (com.obrevel.xy.modules.challenge.dto.ChallengeRecordDto _ChallengeRecordDto in source.recordDtos)

					{
						ChallengeRecordDto _challengeRecordDto = new ChallengeRecordDto();
						proto.ProtobufConverterNet.ChallengeRecordDtoConverter.fillInto (
						_ChallengeRecordDto,_challengeRecordDto);
						target.recordDtos.Add(_challengeRecordDto);
					}
				}
				target.rank = source.rank;
				target.rankAwardsId = source.rankAwardsId;
				target.status = source.status;
				target.buyCount = source.buyCount;
				target.winStreak = source.winStreak;
				target.fighting = source.fighting;
				target.onOff = source.onOff;
			}

		}
		public static class ChallengeListConverter
		{

			/// <summary>
			/// Follows the same pattern as ChallengeHeroRank over playerDtos: a fresh module list
			/// that is empty when the message list is null.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.challenge.dto.ChallengeList target, ChallengeList source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				//填充父接口
				if (source.parentChallengeList != null)
				{
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentChallengeList);
				}
				if (source.playerDtos != null)
				{
					List<com.obrevel.xy.modules.challenge.dto.ChallengePlayerDto> playerDtoss = new List<com.obrevel.xy.modules.challenge.dto.ChallengePlayerDto>();
					target.playerDtos = playerDtoss;
					foreach (proto.ChallengePlayerDto _ChallengePlayerDto in source.playerDtos)
					{
						com.obrevel.xy.modules.challenge.dto.ChallengePlayerDto _challengePlayerDto = new com.obrevel.xy.modules.challenge.dto.ChallengePlayerDto();
						proto.ProtobufConverterNet.ChallengePlayerDtoConverter.fillFrom (
						_challengePlayerDto,_ChallengePlayerDto);
						playerDtoss.Add(_challengePlayerDto);
					}
				}
				else
				{
					List<com.obrevel.xy.modules.challenge.dto.ChallengePlayerDto> playerDtoss = new List<com.obrevel.xy.modules.challenge.dto.ChallengePlayerDto>();
					target.playerDtos = playerDtoss;
				}
			}
			/// <summary>
			/// target.playerDtos must be non-null before the call, because converted players are
			/// added to it rather than assigned.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.challenge.dto.ChallengeList source, ChallengeList target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				//填充父接口
				if (target.parentChallengeList == null)
				{
					target.parentChallengeList = new proto.GeneralResponse();
				}
				// The parent part is filled before the players, so it is written even when
				// playerDtos is null.
				ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentChallengeList);
				if (source.playerDtos != null)
				{
					foreach (com.obrevel.xy.modules.challenge.dto.ChallengePlayerDto _ChallengePlayerDto in source.playerDtos)

					{
						ChallengePlayerDto _challengePlayerDto = new ChallengePlayerDto();
						proto.ProtobufConverterNet.ChallengePlayerDtoConverter.fillInto (
						_ChallengePlayerDto,_challengePlayerDto);
						target.playerDtos.Add(_challengePlayerDto);
					}
				}
			}

		}
		public static class ChallengeLobbyConverter
		{

			/// <summary>
			/// Builds the lobby from three optional nested messages, each converted into a newly
			/// created module object by its own converter, plus the two top win-streak fields.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.challenge.dto.ChallengeLobby target, ChallengeLobby source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				//填充父接口
				if (source.parentChallengeLobby != null)
				{
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentChallengeLobby);
				}
				// A missing nested message leaves the matching target field as it was instead of
				// setting it to null, so a reused target keeps its earlier hero rank.
				if (source.heroRank != null)
				{
					// The nested object is filled completely before it is assigned. If its
					// conversion throws, target.heroRank keeps its previous value, unlike the list
					// fields elsewhere, which are attached before filling.
					com.obrevel.xy.modules.challenge.dto.ChallengeHeroRank heroRankcom_obrevel_xy_modules_challenge_dto_ChallengeHeroRanks107 = new com.obrevel.xy.modules.challenge.dto.ChallengeHeroRank();
					proto.ProtobufConverterNet.ChallengeHeroRankConverter.fillFrom (
					heroRankcom_obrevel_xy_modules_challenge_dto_ChallengeHeroRanks107,
					source.heroRank);
					target.heroRank = heroRankcom_obrevel_xy_modules_challenge_dto_ChallengeHeroRanks107;
				}
				if (source.challengeInfo != null)
				{
					com.obrevel.xy.modules.challenge.dto.ChallengeInfo challengeInfocom_obrevel_xy_modules_challenge_dto_ChallengeInfos108 = new com.obrevel.xy.modules.challenge.dto.ChallengeInfo();
					// ChallengeInfoConverter.fillFrom rebuilds recordDtos on this new object, so
					// its record list is never null after this step.
					proto.ProtobufConverterNet.ChallengeInfoConverter.fillFrom (
					challengeInfocom_obrevel_xy_modules_challenge_dto_ChallengeInfos108,
					source.challengeInfo);
					target.challengeInfo = challengeInfocom_obrevel_xy_modules_challenge_dto_ChallengeInfos108;
				}
				if (source.challengeList != null)
				{
					com.obrevel.xy.modules.challenge.dto.ChallengeList challengeListcom_obrevel_xy_modules_challenge_dto_ChallengeLists109 = new com.obrevel.xy.modules.challenge.dto.ChallengeList();
					// The new ChallengeList always gets a non-null playerDtos list from its
					// converter, even when the message list is empty or absent.
					proto.ProtobufConverterNet.ChallengeListConverter.fillFrom (
					challengeListcom_obrevel_xy_modules_challenge_dto_ChallengeLists109,
					source.challengeList);
					target.challengeList = challengeListcom_obrevel_xy_modules_challenge_dto_ChallengeLists109;
				}
				target.topWinStreak = source.topWinStreak;
				target.topWinStreakPlayerNickName = source.topWinStreakPlayerNickName;
			}
			/// <summary>
			/// Each nested message is built fresh and assigned, which replaces any nested message
			/// the target already had; the nested lists inside these new messages start from
			/// whatever their constructors provide.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.challenge.dto.ChallengeLobby source, ChallengeLobby target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				//填充父接口
				if (target.parentChallengeLobby == null)
				{
					target.parentChallengeLobby = new proto.GeneralResponse();
				}
				ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentChallengeLobby);
				if (source.heroRank != null)
				{
					ChallengeHeroRank heroRankcom_obrevel_xy_modules_challenge_dto_ChallengeHeroRanks110 = new ChallengeHeroRank();
					proto.ProtobufConverterNet.ChallengeHeroRankConverter.fillInto (
					source.heroRank,
					heroRankcom_obrevel_xy_modules_challenge_dto_ChallengeHeroRanks110);
					target.heroRank = heroRankcom_obrevel_xy_modules_challenge_dto_ChallengeHeroRanks110;
				}
				if (source.challengeInfo != null)
				{
					ChallengeInfo challengeInfocom_obrevel_xy_modules_challenge_dto_ChallengeInfos111 = new ChallengeInfo();
					// Records are appended to the recordDtos list of the newly created
					// ChallengeInfo message, so that list must exist right after construction.
					proto.ProtobufConverterNet.ChallengeInfoConverter.fillInto (
					source.challengeInfo,
					challengeInfocom_obrevel_xy_modules_challenge_dto_ChallengeInfos111);
					target.challengeInfo = challengeInfocom_obrevel_xy_modules_challenge_dto_ChallengeInfos111;
				}
				if (source.challengeList != null)
				{
					ChallengeList challengeListcom_obrevel_xy_modules_challenge_dto_ChallengeLists112 = new ChallengeList();
					proto.ProtobufConverterNet.ChallengeListConverter.fillInto (
					source.challengeList,
					challengeListcom_obrevel_xy_modules_challenge_dto_ChallengeLists112);
					target.challengeList = challengeListcom_obrevel_xy_modules_challenge_dto_ChallengeLists112;
				}
				target.topWinStreak = source.topWinStreak;
				// A null nickname keeps the target's earlier nickname, while topWinStreak, a plain
				// value copy, is always overwritten.
				if(source.topWinStreakPlayerNickName != null){

					target.topWinStreakPlayerNickName = source.topWinStreakPlayerNickName;
				}
			}

		}
		/// <summary>
		/// Carries only rank, copied the same way in both directions with no parent part and no
		/// null checks on fields.
		/// </summary>
		public static class ChallengeNotifyConverter
		{

			public static void fillFrom(com.obrevel.xy.modules.challenge.dto.ChallengeNotify target, ChallengeNotify source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.rank = source.rank;
			}
			public static void fillInto(com.obrevel.xy.modules.challenge.dto.ChallengeNotify source, ChallengeNotify target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.rank = source.rank;
			}

		}
		public static class ChallengePlayerDtoConverter
		{

			/// <summary>
			/// Builds the module player entry used by the hero-rank and list converters: the parent
			/// part when present, rank, protectTime, fighting, and a new ShortXYPlayerDto when the
			/// message has a player.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.challenge.dto.ChallengePlayerDto target, ChallengePlayerDto source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				//填充父接口
				if (source.parentChallengePlayerDto != null)
				{
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentChallengePlayerDto);
				}
				target.rank = source.rank;
				target.protectTime = source.protectTime;
				// With no player message, target.player is not assigned at all.
				if (source.player != null)
				{
					com.obrevel.xy.modules.player.dto.ShortXYPlayerDto playercom_obrevel_xy_modules_player_dto_ShortXYPlayerDtos113 = new com.obrevel.xy.modules.player.dto.ShortXYPlayerDto();
					proto.ProtobufConverterNet.ShortXYPlayerDtoConverter.fillFrom (
					playercom_obrevel_xy_modules_player_dto_ShortXYPlayerDtos113,
					source.player);
					target.player = playercom_obrevel_xy_modules_player_dto_ShortXYPlayerDtos113;
				}
				target.fighting = source.fighting;
			}
			/// <summary>
			/// The player summary is wrapped in a new ShortXYPlayerDto message on each call,
			/// replacing any the target held. With a null module player, the target's player stays
			/// as it was.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.challenge.dto.ChallengePlayerDto source, ChallengePlayerDto target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				//填充父接口
				if (target.parentChallengePlayerDto == null)
				{
					target.parentChallengePlayerDto = new proto.GeneralResponse();
				}
				ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentChallengePlayerDto);
				target.rank = source.rank;
				target.protectTime = source.protectTime;
				if (source.player != null)
				{
					ShortXYPlayerDto playercom_obrevel_xy_modules_player_dto_ShortXYPlayerDtos114 = new ShortXYPlayerDto();
					// The module player is converted by ShortXYPlayerDtoConverter.fillInto, which
					// takes the source first, the reverse of the fillFrom argument order.
					proto.ProtobufConverterNet.ShortXYPlayerDtoConverter.fillInto (
					source.player,
					playercom_obrevel_xy_modules_player_dto_ShortXYPlayerDtos114);
					target.player = playercom_obrevel_xy_modules_player_dto_ShortXYPlayerDtos114;
				}
				target.fighting = source.fighting;
			}

		}
		public static class ChallengeRecordDtoConverter
		{

			/// <summary>
			/// Copies a single challenge record and rebuilds bonusList from ItemDto messages
			/// through ItemDtoConverter, giving an empty list when the message has none.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.challenge.dto.ChallengeRecordDto target, ChallengeRecordDto source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.time = source.time;
				target.type = source.type;
				target.result = source.result;
				target.playerId = source.playerId;
				target.nickname = source.nickname;
				if (source.bonusList != null)
				{
					List<com.obrevel.xy.modules.player.dto.ItemDto> bonusLists = new List<com.obrevel.xy.modules.player.dto.ItemDto>();
					target.bonusList = bonusLists;
					foreach (proto.ItemDto _ItemDto in source.bonusList)
					{
						com.obrevel.xy.modules.player.dto.ItemDto _itemDto = new com.obrevel.xy.modules.player.dto.ItemDto();
						// Each bonus item becomes a new module ItemDto, destination passed first,
						// so no module item shares state with another.
						proto.ProtobufConverterNet.ItemDtoConverter.fillFrom (
						_itemDto,_ItemDto);
						bonusLists.Add(_itemDto);
					}
				}
				else
				{
					List<com.obrevel.xy.modules.player.dto.ItemDto> bonusLists = new List<com.obrevel.xy.modules.player.dto.ItemDto>();
					target.bonusList = bonusLists;
				}
			}
			/// <summary>
			/// time, type and result are always copied, playerId and nickname only when non-null,
			/// and bonus items are appended to target.bonusList, which must already exist.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.challenge.dto.ChallengeRecordDto source, ChallengeRecordDto target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.time = source.time;
				target.type = source.type;
				target.result = source.result;
				// A null playerId leaves target.playerId at its earlier value instead of clearing
				// it.
				if(source.playerId != null){

					target.playerId = source.playerId;
				}
				if(source.nickname != null){

					target.nickname = source.nickname;
				}
				if (source.bonusList != null)
				{
					foreach (com.obrevel.xy.modules.player.dto.ItemDto _ItemDto in source.bonusList)

					{
						ItemDto _itemDto = new ItemDto();
						// A fresh ItemDto message per module item is filled and then appended, so
						// the target list grows by one per bonus item.
						proto.ProtobufConverterNet.ItemDtoConverter.fillInto (
						_ItemDto,_itemDto);
						target.bonusList.Add(_itemDto);
					}
				}
			}

		}
		/// <summary>
		/// Has no fields of its own: both directions convert only the PvpGameVideo parent part, so
		/// fillFrom does nothing past the null checks when the message lacks that parent.
		/// </summary>
		public static class ChallengeGameVideoConverter
		{

			public static void fillFrom(com.obrevel.xy.modules.challenge.model.ChallengeGameVideo target, ChallengeGameVideo source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				//填充父接口
				if (source.parentChallengeGameVideo != null)
				{
					ProtobufConverterNet.PvpGameVideoConverter.fillFrom(target, source.parentChallengeGameVideo);
				}
			}
			public static void fillInto(com.obrevel.xy.modules.challenge.model.ChallengeGameVideo source, ChallengeGameVideo target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				//填充父接口
				if (target.parentChallengeGameVideo == null)
				{
					// The parent part here is a PvpGameVideo message, created when missing and
					// filled from the module video itself.
					target.parentChallengeGameVideo = new proto.PvpGameVideo();
				}
				ProtobufConverterNet.PvpGameVideoConverter.fillInto(source, target.parentChallengeGameVideo);
			}

		}
		public static class CopyConverter
		{

			/// <summary>
			/// Copies the scalar fields and eight integer lists of a copy definition. Each list is
			/// rebuilt element by element into a new List&lt;int&gt;, so the target never shares a
			/// list object with the message.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.copy.data.Copy target, Copy source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.name = source.name;
				target.description = source.description;
				target.minGrade = source.minGrade;
				target.maxCount = source.maxCount;
				if (source.easy != null)
				{
					// Example: easy = [3, 5] on the message gives target.easy a new list [3, 5],
					// and later changes to the message's list do not show in target.
					List<int> easys = new List<int>();
					target.easy = easys;
					foreach (int _easy in source.easy)
					{
						easys.Add(_easy);
					}
				}
				else
				{
					// A null message list still yields an empty list, so every one of the eight
					// list fields on target is non-null after this call.
					List<int> easys = new List<int>();
					target.easy = easys;
				}
				if (source.hard != null)
				{
					List<int> hards = new List<int>();
					target.hard = hards;
					foreach (int _hard in source.hard)
					{
						hards.Add(_hard);
					}
				}
				else
				{
					List<int> hards = new List<int>();
					target.hard = hards;
				}
				target.exitSceneId = source.exitSceneId;
				target.x = source.x;
				target.y = source.y;
				target.radius = source.radius;
				if (source.easyTeleport != null)
				{
					List<int> easyTeleports = new List<int>();
					target.easyTeleport = easyTeleports;
					foreach (int _easyTeleport in source.easyTeleport)
					{
						easyTeleports.Add(_easyTeleport);
					}
				}
				else
				{
					List<int> easyTeleports = new List<int>();
					target.easyTeleport = easyTeleports;
				}
				if (source.hardTeleport != null)
				{
					List<int> hardTeleports = new List<int>();
					target.hardTeleport = hardTeleports;
					foreach (int _hardTeleport in source.hardTeleport)
					{
						hardTeleports.Add(_hardTeleport);
					}
				}
				else
				{
					List<int> hardTeleports = new List<int>();
					target.hardTeleport = hardTeleports;
				}
				if (source.passPets != null)
				{
					List<int> passPetss = new List<int>();
					target.passPets = passPetss;
					foreach (int _passPets in source.passPets)
					{
						passPetss.Add(_passPets);
					}
				}
				else
				{
					List<int> passPetss = new List<int>();
					target.passPets = passPetss;
				}
				target.toSceneId = source.toSceneId;
				target.easyFallGroupId = source.easyFallGroupId;
				target.hardFallGroupId = source.hardFallGroupId;
				if (source.easyItemIdShowcase != null)
				{
					List<int> easyItemIdShowcases = new List<int>();
					target.easyItemIdShowcase = easyItemIdShowcases;
					foreach (int _easyItemIdShowcase in source.easyItemIdShowcase)
					{
						easyItemIdShowcases.Add(_easyItemIdShowcase);
					}
				}
				else
				{
					List<int> easyItemIdShowcases = new List<int>();
					target.easyItemIdShowcase = easyItemIdShowcases;
				}
				if (source.hardItemIdShowcase != null)
				{
					List<int> hardItemIdShowcases = new List<int>();
					target.hardItemIdShowcase = hardItemIdShowcases;
					foreach (int _hardItemIdShowcase in source.hardItemIdShowcase)
					{
						hardItemIdShowcases.Add(_hardItemIdShowcase);
					}
				}
				else
				{
					List<int> hardItemIdShowcases = new List<int>();
					target.hardItemIdShowcase = hardItemIdShowcases;
				}
				target.minHardGrade = source.minHardGrade;
				if (source.hardPassPets != null)
				{
					List<int> hardPassPetss = new List<int>();
					target.hardPassPets = hardPassPetss;
					foreach (int _hardPassPets in source.hardPassPets)
					{
						hardPassPetss.Add(_hardPassPets);
					}
				}
				else
				{
					List<int> hardPassPetss = new List<int>();
					target.hardPassPets = hardPassPetss;
				}
			}
			/// <summary>
			/// Appends the ints from each non-null module list to the matching target list without
			/// clearing it, so each target list must exist beforehand. name and description are
			/// copied only when non-null.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.copy.data.Copy source, Copy target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.id = source.id;
				if(source.name != null){

					target.name = source.name;
				}
				if(source.description != null){

					target.description = source.description;
				}
				target.minGrade = source.minGrade;
				target.maxCount = source.maxCount;
				if (source.easy != null)
				{
					foreach (int _easy in source.easy)
					{
						// Example: target.easy holding [1] and source.easy [3, 5] ends as [1, 3,
						// 5]; a second call with the same source makes it [1, 3, 5, 3, 5].
						target.easy.Add(_easy);
					}
				}
				if (source.hard != null)
				{
					foreach (int _hard in source.hard)
					{
						target.hard.Add(_hard);
					}
				}
				target.exitSceneId = source.exitSceneId;
				target.x = source.x;
				target.y = source.y;
				target.radius = source.radius;
				if (source.easyTeleport != null)
				{
					foreach (int _easyTeleport in source.easyTeleport)
					{
						target.easyTeleport.Add(_easyTeleport);
					}
				}
				if (source.hardTeleport != null)
				{
					foreach (int _hardTeleport in source.hardTeleport)
					{
						target.hardTeleport.Add(_hardTeleport);
					}
				}
				if (source.passPets != null)
				{
					foreach (int _passPets in source.passPets)
					{
						target.passPets.Add(_passPets);
					}
				}
				target.toSceneId = source.toSceneId;
				target.easyFallGroupId = source.easyFallGroupId;
				target.hardFallGroupId = source.hardFallGroupId;
				if (source.easyItemIdShowcase != null)
				{
					foreach (int _easyItemIdShowcase in source.easyItemIdShowcase)
					{
						target.easyItemIdShowcase.Add(_easyItemIdShowcase);
					}
				}
				if (source.hardItemIdShowcase != null)
				{
					foreach (int _hardItemIdShowcase in source.hardItemIdShowcase)
					{
						target.hardItemIdShowcase.Add(_hardItemIdShowcase);
					}
				}
				target.minHardGrade = source.minHardGrade;
				if (source.hardPassPets != null)
				{
					foreach (int _hardPassPets in source.hardPassPets)
					{
						target.hardPassPets.Add(_hardPassPets);
					}
				}
			}

		}
		public static class CopyPassNotifyConverter
		{
			/// <summary>
			/// Converts the reward items of a passed copy. Like the other fillFrom methods, it
			/// always assigns a new items list, empty when the message has none.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.copy.dto.CopyPassNotify target, CopyPassNotify source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (source.items != null)
				{
					List<com.obrevel.xy.modules.player.dto.ItemDto> itemss = new List<com.obrevel.xy.modules.player.dto.ItemDto>();
					target.items = itemss;
					foreach (proto.ItemDto _ItemDto in source.items)
					{
						// Each item becomes a new module ItemDto filled by
						// ItemDtoConverter.fillFrom, with the destination as the first argument.
						com.obrevel.xy.modules.player.dto.ItemDto _itemDto = new com.obrevel.xy.modules.player.dto.ItemDto();
						proto.ProtobufConverterNet.ItemDtoConverter.fillFrom (
						_itemDto,_ItemDto);
						itemss.Add(_itemDto);
					}
				}
				else
				{
					List<com.obrevel.xy.modules.player.dto.ItemDto> itemss = new List<com.obrevel.xy.modules.player.dto.ItemDto>();
					target.items = itemss;
				}
			}
			/// <summary>
			/// Appends one new ItemDto message per module item to target.items, which must already
			/// be non-null. A null module list adds nothing and leaves existing items in place.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.copy.dto.CopyPassNotify source, CopyPassNotify target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (source.items != null)
				{
					foreach (com.obrevel.xy.modules.player.dto.ItemDto _ItemDto in source.items)

					{
						ItemDto _itemDto = new ItemDto();
						// The item converter takes the module item first here, the reverse of the
						// fillFrom argument order.
						proto.ProtobufConverterNet.ItemDtoConverter.fillInto (
						_ItemDto,_itemDto);
						target.items.Add(_itemDto);
					}
				}
			}

		}
	}

}

/*
 * Copies data between module objects and their protobuf wire messages, with one nested static
 * class per type. fillFrom reads a wire message into a module object, and fillInto writes a module
 * object into a wire message. Inherited fields are not flattened: they travel in a parentX wire
 * field, which fillFrom reads only when present and fillInto creates when absent, in both cases
 * through the base type's converter. Nested messages and list elements go through their own
 * converters. fillInto skips null strings and null nested objects, leaving the target's existing
 * value.
 */
using System;
using System.Collections.Generic;
namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static partial class NewGuyBenefitGoldConfigConverter
		{
			/// <summary>
			/// Writes the config into its wire message. Both fields are copied directly, and there
			/// is no parent message because this module type declares no base class.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.player.data.NewGuyBenefitGoldConfig source, NewGuyBenefitGoldConfig target)
			{
				// The string given to ArgumentNullException is its parameter-name argument, so
				// ParamName reads "source == null". Source is checked before target, so when both
				// are null the source error is the one thrown.
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.gold = source.gold;
			}
		}

		public static class NewGuyBenefitDtoConverter
		{
			/// <summary>
			/// Reads a wire message into the module object. The unqualified parameter type here is
			/// the wire class from this namespace, while module types are written out in full. Base
			/// response fields are filled first, then the six counters.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.player.dto.NewGuyBenefitDto target, NewGuyBenefitDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Without a parent message the inherited fields are not reset; they keep whatever
				// the target already held.
				if (source.parentNewGuyBenefitDto != null)
				{
					// The derived target is passed where the base converter takes its base type,
					// so the base converter writes straight into the inherited members.
					GeneralResponseConverter.fillFrom(target, source.parentNewGuyBenefitDto);
				}
				target.remainTime = source.remainTime;
				target.remainPointTimes = source.remainPointTimes;
				target.pointCd = source.pointCd;
				target.goldTimes = source.goldTimes;
				target.goldCd = source.goldCd;
				target.maxGoldTimes = source.maxGoldTimes;
			}

			/// <summary>
			/// Writes the module object into a wire message. It makes sure the parent message
			/// exists before filling it, then copies the six counters one to one.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.player.dto.NewGuyBenefitDto source, NewGuyBenefitDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// An existing parent message is reused and overwritten in place rather than
				// replaced.
				if (target.parentNewGuyBenefitDto == null)
				{
					target.parentNewGuyBenefitDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentNewGuyBenefitDto);
				target.remainTime = source.remainTime;
				target.remainPointTimes = source.remainPointTimes;
				target.pointCd = source.pointCd;
				target.goldTimes = source.goldTimes;
				target.goldCd = source.goldCd;
				target.maxGoldTimes = source.maxGoldTimes;
			}
		}

		public static class LogonNotifyConverter
		{
			/// <summary>
			/// Logon notify conversion moves a single list reference in each direction.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.player.dto.LogonNotify target, LogonNotify source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// This is a plain reference assignment, so afterwards both objects point to the
				// same list: adding to one shows in the other, and a null list stays null.
				target.challengeRankReward = source.challengeRankReward;
			}

			public static void fillInto(com.obrevel.xy.modules.player.dto.LogonNotify source, LogonNotify target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The same sharing applies toward the wire. Unlike the string fields elsewhere in
				// this file, a null list is assigned here rather than skipped.
				target.challengeRankReward = source.challengeRankReward;
			}
		}

		/// <summary>
		/// Guild contribution conversion; the three counters copy directly in both directions.
		/// </summary>
		public static class GuildPlayerContributionNotifyConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.guild.dto.GuildPlayerContributionNotify target, GuildPlayerContributionNotify source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.dayContribution = source.dayContribution;
				target.weekContribution = source.weekContribution;
				target.contributionTotal = source.contributionTotal;
				// Reading copies playerId even when it is null, which clears the target's previous
				// value.
				target.playerId = source.playerId;
			}

			public static void fillInto(com.obrevel.xy.modules.guild.dto.GuildPlayerContributionNotify source, GuildPlayerContributionNotify target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.dayContribution = source.dayContribution;
				target.weekContribution = source.weekContribution;
				target.contributionTotal = source.contributionTotal;
				// Writing skips a null playerId, so the wire message keeps whatever id it held
				// before.
				if (source.playerId != null)
				{
					target.playerId = source.playerId;
				}
			}
		}

		/// <summary>
		/// The logon and logout notifies follow the same string rule: fillFrom copies null,
		/// fillInto skips it.
		/// </summary>
		public static class PlayerLogonNotifyConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.player.dto.PlayerLogonNotify target, PlayerLogonNotify source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.logonPlayerId = source.logonPlayerId;
			}

			public static void fillInto(com.obrevel.xy.modules.player.dto.PlayerLogonNotify source, PlayerLogonNotify target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A null logonPlayerId leaves the target's field untouched.
				if (source.logonPlayerId != null)
				{
					target.logonPlayerId = source.logonPlayerId;
				}
			}
		}

		public static class PlayerLogoutNotifyConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.player.dto.PlayerLogoutNotify target, PlayerLogoutNotify source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.logoutPlayerId = source.logoutPlayerId;
			}

			public static void fillInto(com.obrevel.xy.modules.player.dto.PlayerLogoutNotify source, PlayerLogoutNotify target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A null logoutPlayerId leaves the target's field untouched.
				if (source.logoutPlayerId != null)
				{
					target.logoutPlayerId = source.logoutPlayerId;
				}
			}
		}

		/// <summary>
		/// The title unlock condition converters for types 10, 4, 5, 6, 7, 8 and 9 share one shape:
		/// base condition fields go through a parent message, then the subclass's single field is
		/// copied.
		/// </summary>
		public static class TitleUnlockCondition_10Converter
		{
			/// <summary>
			/// The module target's type field comes from its constructor; it changes here only if
			/// the base converter writes it from the parent message.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_10 target, TitleUnlockCondition_10 source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A wire message without a parent leaves every inherited field, including the
				// constructor-set type, as it was.
				if (source.parentTitleUnlockCondition_10 != null)
				{
					TitleUnlockConditionConverter.fillFrom(target, source.parentTitleUnlockCondition_10);
				}
				target.propId = source.propId;
			}

			public static void fillInto(com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_10 source, TitleUnlockCondition_10 target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The parent is created on demand so the base converter always has a message to
				// fill; the derived source supplies the inherited fields.
				if (target.parentTitleUnlockCondition_10 == null)
				{
					target.parentTitleUnlockCondition_10 = new TitleUnlockCondition();
				}
				TitleUnlockConditionConverter.fillInto(source, target.parentTitleUnlockCondition_10);
				target.propId = source.propId;
			}
		}

		/// <summary>
		/// Mission condition (type 4): same pattern, copying missionId after the base fields.
		/// </summary>
		public static class TitleUnlockCondition_4Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_4 target, TitleUnlockCondition_4 source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.parentTitleUnlockCondition_4 != null)
				{
					TitleUnlockConditionConverter.fillFrom(target, source.parentTitleUnlockCondition_4);
				}
				target.missionId = source.missionId;
			}

			public static void fillInto(com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_4 source, TitleUnlockCondition_4 target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentTitleUnlockCondition_4 == null)
				{
					target.parentTitleUnlockCondition_4 = new TitleUnlockCondition();
				}
				TitleUnlockConditionConverter.fillInto(source, target.parentTitleUnlockCondition_4);
				target.missionId = source.missionId;
			}
		}

		/// <summary>
		/// Win streak condition (type 5): winStreak is copied after the base fields.
		/// </summary>
		public static class TitleUnlockCondition_5Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_5 target, TitleUnlockCondition_5 source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.parentTitleUnlockCondition_5 != null)
				{
					TitleUnlockConditionConverter.fillFrom(target, source.parentTitleUnlockCondition_5);
				}
				target.winStreak = source.winStreak;
			}

			public static void fillInto(com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_5 source, TitleUnlockCondition_5 target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentTitleUnlockCondition_5 == null)
				{
					target.parentTitleUnlockCondition_5 = new TitleUnlockCondition();
				}
				TitleUnlockConditionConverter.fillInto(source, target.parentTitleUnlockCondition_5);
				target.winStreak = source.winStreak;
			}
		}

		/// <summary>
		/// Type 6 condition: winTimes is copied after the base fields.
		/// </summary>
		public static class TitleUnlockCondition_6Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_6 target, TitleUnlockCondition_6 source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.parentTitleUnlockCondition_6 != null)
				{
					TitleUnlockConditionConverter.fillFrom(target, source.parentTitleUnlockCondition_6);
				}
				target.winTimes = source.winTimes;
			}

			public static void fillInto(com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_6 source, TitleUnlockCondition_6 target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentTitleUnlockCondition_6 == null)
				{
					target.parentTitleUnlockCondition_6 = new TitleUnlockCondition();
				}
				TitleUnlockConditionConverter.fillInto(source, target.parentTitleUnlockCondition_6);
				target.winTimes = source.winTimes;
			}
		}

		/// <summary>
		/// Type 7 condition: times is copied after the base fields.
		/// </summary>
		public static class TitleUnlockCondition_7Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_7 target, TitleUnlockCondition_7 source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.parentTitleUnlockCondition_7 != null)
				{
					TitleUnlockConditionConverter.fillFrom(target, source.parentTitleUnlockCondition_7);
				}
				target.times = source.times;
			}

			public static void fillInto(com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_7 source, TitleUnlockCondition_7 target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentTitleUnlockCondition_7 == null)
				{
					target.parentTitleUnlockCondition_7 = new TitleUnlockCondition();
				}
				TitleUnlockConditionConverter.fillInto(source, target.parentTitleUnlockCondition_7);
				target.times = source.times;
			}
		}

		/// <summary>
		/// Type 8 condition: continueCheckInTimes is copied after the base fields.
		/// </summary>
		public static class TitleUnlockCondition_8Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_8 target, TitleUnlockCondition_8 source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.parentTitleUnlockCondition_8 != null)
				{
					TitleUnlockConditionConverter.fillFrom(target, source.parentTitleUnlockCondition_8);
				}
				target.continueCheckInTimes = source.continueCheckInTimes;
			}

			public static void fillInto(com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_8 source, TitleUnlockCondition_8 target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentTitleUnlockCondition_8 == null)
				{
					target.parentTitleUnlockCondition_8 = new TitleUnlockCondition();
				}
				TitleUnlockConditionConverter.fillInto(source, target.parentTitleUnlockCondition_8);
				target.continueCheckInTimes = source.continueCheckInTimes;
			}
		}

		/// <summary>
		/// Type 9 condition: level is copied after the base fields.
		/// </summary>
		public static class TitleUnlockCondition_9Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_9 target, TitleUnlockCondition_9 source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.parentTitleUnlockCondition_9 != null)
				{
					TitleUnlockConditionConverter.fillFrom(target, source.parentTitleUnlockCondition_9);
				}
				target.level = source.level;
			}

			public static void fillInto(com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_9 source, TitleUnlockCondition_9 target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentTitleUnlockCondition_9 == null)
				{
					target.parentTitleUnlockCondition_9 = new TitleUnlockCondition();
				}
				TitleUnlockConditionConverter.fillInto(source, target.parentTitleUnlockCondition_9);
				target.level = source.level;
			}
		}

		/// <summary>
		/// Notice 14 conversion: base notice fields go through the parent message, the two ids copy
		/// directly, and the player info block goes through its own converter.
		/// </summary>
		public static class SystemNoticeNotify_14Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_14 target, SystemNoticeNotify_14 source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// With no parent message, the target keeps its constructor-set noticeType and its
				// other inherited values.
				if (source.parentSystemNoticeNotify_14 != null)
				{
					SystemNotifyConverter.fillFrom(target, source.parentSystemNoticeNotify_14);
				}
				target.petId = source.petId;
				target.propId = source.propId;
				// Each call builds a new module PlayerInfoNotify, so the target never holds the
				// wire object itself. When the wire has no block, the target's existing playerInfo
				// is left in place.
				if (source.playerInfo != null)
				{
					com.obrevel.xy.modules.notice.dto.PlayerInfoNotify playerInfo = new com.obrevel.xy.modules.notice.dto.PlayerInfoNotify();
					PlayerInfoNotifyConverter.fillFrom(playerInfo, source.playerInfo);
					target.playerInfo = playerInfo;
				}
			}

			public static void fillInto(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_14 source, SystemNoticeNotify_14 target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentSystemNoticeNotify_14 == null)
				{
					target.parentSystemNoticeNotify_14 = new SystemNotify();
				}
				SystemNotifyConverter.fillInto(source, target.parentSystemNoticeNotify_14);
				target.petId = source.petId;
				target.propId = source.propId;
				// Toward the wire, a fresh PlayerInfoNotify replaces any block the target held; a
				// null source block leaves the target's block untouched.
				if (source.playerInfo != null)
				{
					PlayerInfoNotify playerInfo = new PlayerInfoNotify();
					PlayerInfoNotifyConverter.fillInto(source.playerInfo, playerInfo);
					target.playerInfo = playerInfo;
				}
			}
		}

		/// <summary>
		/// Prop parameter 39 conversion: base prop parameters go through the parent message, then
		/// fallPetId is copied.
		/// </summary>
		public static class PropsParam_39Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.player.data.props.PropsParam_39 target, PropsParam_39 source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.parentPropsParam_39 != null)
				{
					PropsParamConverter.fillFrom(target, source.parentPropsParam_39);
				}
				target.fallPetId = source.fallPetId;
			}

			public static void fillInto(com.obrevel.xy.modules.player.data.props.PropsParam_39 source, PropsParam_39 target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentPropsParam_39 == null)
				{
					target.parentPropsParam_39 = new PropsParam();
				}
				PropsParamConverter.fillInto(source, target.parentPropsParam_39);
				target.fallPetId = source.fallPetId;
			}
		}

		/// <summary>
		/// Absorb damage state has no fields of its own, so each direction moves only base video
		/// target state.
		/// </summary>
		public static class AbsorbDamageStateConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.game.dto.AbsorbDamageState target, AbsorbDamageState source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// When the wire lacks a parent, nothing is written, so a freshly built target
				// keeps videoTargetStatus at 32 from its constructor.
				if (source.parentAbsorbDamageState != null)
				{
					GameVideoTargetStateConverter.fillFrom(target, source.parentAbsorbDamageState);
				}
			}

			public static void fillInto(com.obrevel.xy.modules.game.dto.AbsorbDamageState source, AbsorbDamageState target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The parent is always created or reused, so even this field-less type sends a
				// parent message.
				if (target.parentAbsorbDamageState == null)
				{
					target.parentAbsorbDamageState = new GameVideoTargetState();
				}
				GameVideoTargetStateConverter.fillInto(source, target.parentAbsorbDamageState);
			}
		}

		/// <summary>
		/// Timing notice conversion: id copies directly, and desc follows the string null rule.
		/// </summary>
		public static class TimingSystemNoticeConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.notice.data.TimingSystemNotice target, TimingSystemNotice source)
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
				// Reading copies desc even when it is null.
				target.desc = source.desc;
			}

			public static void fillInto(com.obrevel.xy.modules.notice.data.TimingSystemNotice source, TimingSystemNotice target)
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
				// Writing skips a null desc, keeping the wire message's previous text.
				if (source.desc != null)
				{
					target.desc = source.desc;
				}
			}
		}

		/// <summary>
		/// Notice 15 conversion moves only base notice fields, through the parent message.
		/// </summary>
		public static class SystemNoticeNotify_15Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_15 target, SystemNoticeNotify_15 source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.parentSystemNoticeNotify_15 != null)
				{
					SystemNotifyConverter.fillFrom(target, source.parentSystemNoticeNotify_15);
				}
			}

			public static void fillInto(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_15 source, SystemNoticeNotify_15 target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentSystemNoticeNotify_15 == null)
				{
					target.parentSystemNoticeNotify_15 = new SystemNotify();
				}
				SystemNotifyConverter.fillInto(source, target.parentSystemNoticeNotify_15);
			}
		}

		/// <summary>
		/// Challenge bonus conversion copies the id plus eight experience amounts and four copper
		/// amounts, identically in both directions, with no parent message.
		/// </summary>
		public static class ChallengeBonusConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.challenge.data.ChallengeBonus target, ChallengeBonus source)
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
				target.manualWinPlayerExp = source.manualWinPlayerExp;
				target.manualWinPetExp = source.manualWinPetExp;
				target.manualLosePlayerExp = source.manualLosePlayerExp;
				target.manualLosePetExp = source.manualLosePetExp;
				target.autoWinPlayerExp = source.autoWinPlayerExp;
				target.autoWinPetExp = source.autoWinPetExp;
				target.autoLosePlayerExp = source.autoLosePlayerExp;
				target.autoLosePetExp = source.autoLosePetExp;
				target.manualWinCopper = source.manualWinCopper;
				target.manualLoseCopper = source.manualLoseCopper;
				target.autoWinCopper = source.autoWinCopper;
				target.autoLoseCopper = source.autoLoseCopper;
			}

			public static void fillInto(com.obrevel.xy.modules.challenge.data.ChallengeBonus source, ChallengeBonus target)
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
				target.manualWinPlayerExp = source.manualWinPlayerExp;
				target.manualWinPetExp = source.manualWinPetExp;
				target.manualLosePlayerExp = source.manualLosePlayerExp;
				target.manualLosePetExp = source.manualLosePetExp;
				target.autoWinPlayerExp = source.autoWinPlayerExp;
				target.autoWinPetExp = source.autoWinPetExp;
				target.autoLosePlayerExp = source.autoLosePlayerExp;
				target.autoLosePetExp = source.autoLosePetExp;
				target.manualWinCopper = source.manualWinCopper;
				target.manualLoseCopper = source.manualLoseCopper;
				target.autoWinCopper = source.autoWinCopper;
				target.autoLoseCopper = source.autoLoseCopper;
			}
		}

		/// <summary>
		/// Pet draw refresh conversion: base response fields go through the parent, the draw id and
		/// two counters copy directly, and the pet item goes through PetItemConverter.
		/// </summary>
		public static class PetDrawAdvanceRefreshResultDtoConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.pet.dto.PetDrawAdvanceRefreshResultDto target, PetDrawAdvanceRefreshResultDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A missing parent leaves the inherited response fields of the target unchanged.
				if (source.parentPetDrawAdvanceRefreshResultDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentPetDrawAdvanceRefreshResultDto);
				}
				target.petDrawId = source.petDrawId;
				// Each call builds a new module PetItem. A missing wire item leaves the target's
				// petItem unchanged rather than nulling it.
				if (source.petItem != null)
				{
					com.obrevel.xy.modules.pet.dto.PetItem petItem = new com.obrevel.xy.modules.pet.dto.PetItem();
					PetItemConverter.fillFrom(petItem, source.petItem);
					target.petItem = petItem;
				}
				target.freeTimesCd = source.freeTimesCd;
				target.remainFreeTimes = source.remainFreeTimes;
			}

			public static void fillInto(com.obrevel.xy.modules.pet.dto.PetDrawAdvanceRefreshResultDto source, PetDrawAdvanceRefreshResultDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The parent message is reused when present, otherwise created, before the base
				// converter fills it.
				if (target.parentPetDrawAdvanceRefreshResultDto == null)
				{
					target.parentPetDrawAdvanceRefreshResultDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentPetDrawAdvanceRefreshResultDto);
				target.petDrawId = source.petDrawId;
				// A fresh wire PetItem replaces the target's item; a null source item leaves it as
				// it was.
				if (source.petItem != null)
				{
					PetItem petItem = new PetItem();
					PetItemConverter.fillInto(source.petItem, petItem);
					target.petItem = petItem;
				}
				target.freeTimesCd = source.freeTimesCd;
				target.remainFreeTimes = source.remainFreeTimes;
			}
		}

		/// <summary>
		/// Pet draw result list conversion; the two directions treat the list differently.
		/// </summary>
		public static class PetDrawResultListDtoConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.pet.dto.PetDrawResultListDto target, PetDrawResultListDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.parentPetDrawResultListDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentPetDrawResultListDto);
				}
				// Reading always replaces target.results with a new list, so it is never null
				// afterwards. For example, a wire list of 3 results becomes a new list of 3
				// converted module results in the same order.
				if (source.results != null)
				{
					List<com.obrevel.xy.modules.pet.dto.PetDrawResultDto> results = new List<com.obrevel.xy.modules.pet.dto.PetDrawResultDto>();
					// The list is attached before the loop, so if a nested conversion throws, the
					// target keeps the partly filled list.
					target.results = results;
					foreach (PetDrawResultDto result in source.results)
					{
						com.obrevel.xy.modules.pet.dto.PetDrawResultDto converted = new com.obrevel.xy.modules.pet.dto.PetDrawResultDto();
						PetDrawResultDtoConverter.fillFrom(converted, result);
						results.Add(converted);
					}
				}
				else
				{
					// A null wire list becomes an empty module list, not null.
					target.results = new List<com.obrevel.xy.modules.pet.dto.PetDrawResultDto>();
				}
			}

			public static void fillInto(com.obrevel.xy.modules.pet.dto.PetDrawResultListDto source, PetDrawResultListDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentPetDrawResultListDto == null)
				{
					target.parentPetDrawResultListDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentPetDrawResultListDto);
				// Writing does not replace target.results; converted entries are appended to the
				// list the wire object already holds, which its field initializer creates empty. A
				// target filled twice therefore holds both sets: 2 results written twice give 4.
				if (source.results != null)
				{
					foreach (com.obrevel.xy.modules.pet.dto.PetDrawResultDto result in source.results)
					{
						PetDrawResultDto converted = new PetDrawResultDto();
						PetDrawResultDtoConverter.fillInto(result, converted);
						target.results.Add(converted);
					}
				}
			}
		}

		/// <summary>
		/// Province map conversion: name follows the string null rule, and the other four fields
		/// copy directly.
		/// </summary>
		public static class ProvinceMapConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.data.ProvinceMap target, ProvinceMap source)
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
				target.name = source.name;
				target.areaMapId = source.areaMapId;
				target.entranceSceneId = source.entranceSceneId;
				target.showable = source.showable;
			}

			public static void fillInto(com.obrevel.xy.modules.scene.data.ProvinceMap source, ProvinceMap target)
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
				// A null name is skipped, so the wire message keeps its previous name.
				if (source.name != null)
				{
					target.name = source.name;
				}
				target.areaMapId = source.areaMapId;
				target.entranceSceneId = source.entranceSceneId;
				target.showable = source.showable;
			}
		}

		/// <summary>
		/// Random shop item conversion: base shop item fields go through the parent, then rate,
		/// maxBuyTimes and valueable are copied.
		/// </summary>
		public static class RandomShopItemConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.player.data.RandomShopItem target, RandomShopItem source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Without a parent message, the inherited shop item fields of the target stay as
				// they were.
				if (source.parentRandomShopItem != null)
				{
					ShopItemConverter.fillFrom(target, source.parentRandomShopItem);
				}
				target.rate = source.rate;
				target.maxBuyTimes = source.maxBuyTimes;
				target.valueable = source.valueable;
			}

			public static void fillInto(com.obrevel.xy.modules.player.data.RandomShopItem source, RandomShopItem target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The parent shop item message is reused or created before the base converter
				// fills it from the derived source.
				if (target.parentRandomShopItem == null)
				{
					target.parentRandomShopItem = new ShopItem();
				}
				ShopItemConverter.fillInto(source, target.parentRandomShopItem);
				target.rate = source.rate;
				target.maxBuyTimes = source.maxBuyTimes;
				target.valueable = source.valueable;
			}
		}

		/// <summary>
		/// Random shop response conversion. Unlike the other response converters here, it handles
		/// the base fields after its own fields in both directions.
		/// </summary>
		public static class RandomShopDtoConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.player.dto.RandomShopDto target, RandomShopDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.shopId = source.shopId;
				target.refreshRemainTime = source.refreshRemainTime;
				// As with the pet draw list, reading always installs a new list. For example, 4
				// wire items give 4 newly built module items in the same order.
				if (source.items != null)
				{
					List<com.obrevel.xy.modules.player.dto.RandomShopItemDto> items = new List<com.obrevel.xy.modules.player.dto.RandomShopItemDto>();
					target.items = items;
					foreach (RandomShopItemDto item in source.items)
					{
						com.obrevel.xy.modules.player.dto.RandomShopItemDto converted = new com.obrevel.xy.modules.player.dto.RandomShopItemDto();
						RandomShopItemDtoConverter.fillFrom(converted, item);
						items.Add(converted);
					}
				}
				else
				{
					// A null wire list becomes an empty module list, so target.items is never null
					// after reading.
					target.items = new List<com.obrevel.xy.modules.player.dto.RandomShopItemDto>();
				}
				// The base response fields are filled last, after shopId, refreshRemainTime and
				// items.
				if (source.parentRandomShopDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentRandomShopDto);
				}
			}

			public static void fillInto(com.obrevel.xy.modules.player.dto.RandomShopDto source, RandomShopDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.shopId = source.shopId;
				target.refreshRemainTime = source.refreshRemainTime;
				// Items are appended to target.items as it already stands; this method does not
				// create that list.
				if (source.items != null)
				{
					foreach (com.obrevel.xy.modules.player.dto.RandomShopItemDto item in source.items)
					{
						RandomShopItemDto converted = new RandomShopItemDto();
						RandomShopItemDtoConverter.fillInto(item, converted);
						target.items.Add(converted);
					}
				}
				// The parent is created or reused only after the items have been written, then
				// filled from the derived source.
				if (target.parentRandomShopDto == null)
				{
					target.parentRandomShopDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentRandomShopDto);
			}
		}
	}
}

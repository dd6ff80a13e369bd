/*
 * Copies field values between the game's model and DTO classes and the matching protobuf message
 * classes, with one nested static converter per type pair. fillFrom reads a proto message into an
 * existing model object, and fillInto writes a model object into an existing proto message. The
 * proto side holds a base type's fields in a "parent…" message field, and each converter hands
 * that field to the base type's converter. Nested message fields are built as new objects and
 * filled by their own converter before they are assigned. Every method throws
 * ArgumentNullException before writing anything if either argument is null.
 */
namespace com.obrevel.xy.proto
{
	using System;
	using System.Collections.Generic;
	using com.obrevel.xy.modules.player.data;
	using com.obrevel.xy.modules.player.dto;
	using com.obrevel.xy.modules.game.dto;
	using com.obrevel.xy.modules.scene.data;
	using com.obrevel.xy.modules.player.data.skill;
	using com.obrevel.xy.modules.pet.dto;
	using com.obrevel.xy.modules.player.data.props;
	using com.obrevel.xy.modules.notice.data;
	using com.obrevel.xy.modules.notice.dto;

	public partial class ProtobufConverterNet
	{
		public static partial class CheckInSpecialConverter
		{
			/// <summary>
			/// Writes a CheckInSpecial model into its proto message. The id and item config fields
			/// are copied unconditionally, but the two description strings are copied only when
			/// present.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.player.data.CheckInSpecial source, com.obrevel.xy.proto.CheckInSpecial target)
			{
				// Both arguments are checked before any field is touched, so a null argument
				// leaves the other object unchanged. The string literal is passed as the
				// exception's parameter name.
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.itemConfigId = source.itemConfigId;
				// A null description is skipped rather than assigned, so the target keeps whatever
				// rewardDesc it already had. The same rule applies to vipRewardDesc below.
				if (source.rewardDesc != null)
				{
					target.rewardDesc = source.rewardDesc;
				}
				target.vipItemConfigId = source.vipItemConfigId;
				if (source.vipRewardDesc != null)
				{
					target.vipRewardDesc = source.vipRewardDesc;
				}
			}
		}

		public static class LoginQueuePlayerDtoConverter
		{
			/// <summary>
			/// Reads a login-queue proto into the model. Its own three fields come first, and the
			/// inherited GeneralResponse fields come second, written into the same target object.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.player.dto.LoginQueuePlayerDto target, com.obrevel.xy.proto.LoginQueuePlayerDto source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				// The token is assigned even when it is null. This differs from fillInto, which
				// skips a null token, so a round trip can clear a model token but cannot clear a
				// proto token.
				target.token = source.token;
				target.waitCd = source.waitCd;
				target.waitCount = source.waitCount;
				// When the proto carries no parent message, the base-class fields on the model are
				// left untouched instead of being reset.
				if (source.parentLoginQueuePlayerDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentLoginQueuePlayerDto);
				}
			}

			/// <summary>
			/// Writes the model into the proto message. After this call the target always has a
			/// parent GeneralResponse, whether the source's base fields were set or not.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.player.dto.LoginQueuePlayerDto source, com.obrevel.xy.proto.LoginQueuePlayerDto target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				// A null token leaves the target's existing token in place.
				if (source.token != null)
				{
					target.token = source.token;
				}
				target.waitCd = source.waitCd;
				target.waitCount = source.waitCount;
				// An existing parent message is reused and overwritten field by field. A new one
				// is created only when none is attached yet, so the base converter below never
				// receives null.
				if (target.parentLoginQueuePlayerDto == null)
				{
					target.parentLoginQueuePlayerDto = new com.obrevel.xy.proto.GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentLoginQueuePlayerDto);
			}
		}

		public static class MpRevertStateConverter
		{
			/// <summary>
			/// Copies mp, then delegates the inherited fields to the GameVideoTargetState
			/// converter. Both calls operate on the same model object.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.game.dto.MpRevertState target, com.obrevel.xy.proto.MpRevertState source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.mp = source.mp;
				// A missing parent message means the base fields on the target keep their previous
				// values.
				if (source.parentMpRevertState != null)
				{
					GameVideoTargetStateConverter.fillFrom(target, source.parentMpRevertState);
				}
			}

			public static void fillInto(com.obrevel.xy.modules.game.dto.MpRevertState source, com.obrevel.xy.proto.MpRevertState target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.mp = source.mp;
				// A parent GameVideoTargetState is created only if absent. The base converter then
				// fills it from the same source object, because the source is also a
				// GameVideoTargetState model.
				if (target.parentMpRevertState == null)
				{
					target.parentMpRevertState = new com.obrevel.xy.proto.GameVideoTargetState();
				}
				GameVideoTargetStateConverter.fillInto(source, target.parentMpRevertState);
			}
		}

		public static class NpcMazeConverter
		{
			/// <summary>
			/// Reads an NPC maze proto into the model. Each of the four number lists is replaced
			/// with a new list, and the inherited Npc fields are filled between the third and
			/// fourth list.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.scene.data.NpcMaze target, com.obrevel.xy.proto.NpcMaze source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				// The target gets its own list, and elements are copied one by one, so later
				// changes to the proto's list do not show in the model. Example: a source toX of
				// [1.5, 3] becomes a new two-element list on the target.
				if (source.toX != null)
				{
					List<float> toXList = new List<float>();
					target.toX = toXList;
					foreach (float toXItem in source.toX)
					{
						toXList.Add(toXItem);
					}
				}
				else
				{
					// A null source list becomes an empty list rather than null. After fillFrom,
					// toX, toY, toRadius and toShotId are always non-null on the target.
					List<float> toXList = new List<float>();
					target.toX = toXList;
				}
				if (source.toY != null)
				{
					List<float> toYList = new List<float>();
					target.toY = toYList;
					foreach (float toYItem in source.toY)
					{
						toYList.Add(toYItem);
					}
				}
				else
				{
					List<float> toYList = new List<float>();
					target.toY = toYList;
				}
				if (source.toRadius != null)
				{
					List<float> toRadiusList = new List<float>();
					target.toRadius = toRadiusList;
					foreach (float toRadiusItem in source.toRadius)
					{
						toRadiusList.Add(toRadiusItem);
					}
				}
				else
				{
					List<float> toRadiusList = new List<float>();
					target.toRadius = toRadiusList;
				}
				// The base Npc fields are filled after the three coordinate lists and before
				// toShotId. If the parent message is absent, the Npc fields are left as they were.
				if (source.parentNpcMaze != null)
				{
					NpcConverter.fillFrom(target, source.parentNpcMaze);
				}
				if (source.toShotId != null)
				{
					List<System.Int32> toShotIdList = new List<System.Int32>();
					target.toShotId = toShotIdList;
					foreach (System.Int32 toShotIdItem in source.toShotId)
					{
						toShotIdList.Add(toShotIdItem);
					}
				}
				else
				{
					List<System.Int32> toShotIdList = new List<System.Int32>();
					target.toShotId = toShotIdList;
				}
			}

			/// <summary>
			/// Writes the model into the proto message. Unlike fillFrom, it appends to the target's
			/// existing lists instead of replacing them, and it relies on those lists already being
			/// allocated.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.scene.data.NpcMaze source, com.obrevel.xy.proto.NpcMaze target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				// Entries are added after any the target already holds. Filling the same message
				// twice from a toX of [1, 2] gives [1, 2, 1, 2]. A null source list adds nothing
				// and leaves the target list as it was.
				if (source.toX != null)
				{
					foreach (float toXItem in source.toX)
					{
						target.toX.Add(toXItem);
					}
				}
				if (source.toY != null)
				{
					foreach (float toYItem in source.toY)
					{
						target.toY.Add(toYItem);
					}
				}
				if (source.toRadius != null)
				{
					foreach (float toRadiusItem in source.toRadius)
					{
						target.toRadius.Add(toRadiusItem);
					}
				}
				// A parent Npc message is created if missing, so the base fields are always
				// written. This step comes before toShotId, matching the order in fillFrom.
				if (target.parentNpcMaze == null)
				{
					target.parentNpcMaze = new com.obrevel.xy.proto.Npc();
				}
				NpcConverter.fillInto(source, target.parentNpcMaze);
				if (source.toShotId != null)
				{
					foreach (System.Int32 toShotIdItem in source.toShotId)
					{
						target.toShotId.Add(toShotIdItem);
					}
				}
			}
		}

		public static class SkillParam_13Converter
		{
			/// <summary>
			/// Copies rate, then delegates the inherited SkillParam fields to SkillParamConverter
			/// on the same target object.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.player.data.skill.SkillParam_13 target, com.obrevel.xy.proto.SkillParam_13 source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.rate = source.rate;
				// The base SkillParam fields are filled only when the proto carries its parent
				// message. Otherwise they keep their prior values.
				if (source.parentSkillParam_13 != null)
				{
					SkillParamConverter.fillFrom(target, source.parentSkillParam_13);
				}
			}

			public static void fillInto(com.obrevel.xy.modules.player.data.skill.SkillParam_13 source, com.obrevel.xy.proto.SkillParam_13 target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.rate = source.rate;
				// An existing parent SkillParam is reused, and a new one is created only when none
				// is attached.
				if (target.parentSkillParam_13 == null)
				{
					target.parentSkillParam_13 = new com.obrevel.xy.proto.SkillParam();
				}
				SkillParamConverter.fillInto(source, target.parentSkillParam_13);
			}
		}

		public static class SkillParam_14Converter
		{
			/// <summary>
			/// Reads skill parameter type 14. formula and round are scalars copied directly, while
			/// buffId and effect are rebuilt as new integer lists.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.player.data.skill.SkillParam_14 target, com.obrevel.xy.proto.SkillParam_14 source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				// formula is assigned even when null. fillInto, by contrast, skips a null formula.
				target.formula = source.formula;
				if (source.parentSkillParam_14 != null)
				{
					SkillParamConverter.fillFrom(target, source.parentSkillParam_14);
				}
				// A null buffId on the proto still yields an empty list on the model, so callers
				// can iterate buffId without a null check. effect below follows the same rule.
				if (source.buffId != null)
				{
					List<System.Int32> buffIdList = new List<System.Int32>();
					target.buffId = buffIdList;
					foreach (System.Int32 buffIdItem in source.buffId)
					{
						buffIdList.Add(buffIdItem);
					}
				}
				else
				{
					List<System.Int32> buffIdList = new List<System.Int32>();
					target.buffId = buffIdList;
				}
				// round is copied after the base fields have been filled.
				target.round = source.round;
				if (source.effect != null)
				{
					List<System.Int32> effectList = new List<System.Int32>();
					target.effect = effectList;
					foreach (System.Int32 effectItem in source.effect)
					{
						effectList.Add(effectItem);
					}
				}
				else
				{
					List<System.Int32> effectList = new List<System.Int32>();
					target.effect = effectList;
				}
			}

			/// <summary>
			/// Writes skill parameter type 14. The base SkillParam is filled before the lists, and
			/// both lists are appended to rather than replaced.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.player.data.skill.SkillParam_14 source, com.obrevel.xy.proto.SkillParam_14 target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				// A null formula leaves the proto's current formula in place.
				if (source.formula != null)
				{
					target.formula = source.formula;
				}
				if (target.parentSkillParam_14 == null)
				{
					target.parentSkillParam_14 = new com.obrevel.xy.proto.SkillParam();
				}
				SkillParamConverter.fillInto(source, target.parentSkillParam_14);
				// Appends each buff id to the target's list. Any entries the target already holds
				// remain in front of them. Example: an existing [7] plus a source [3, 4] gives [7,
				// 3, 4].
				if (source.buffId != null)
				{
					foreach (System.Int32 buffIdItem in source.buffId)
					{
						target.buffId.Add(buffIdItem);
					}
				}
				target.round = source.round;
				if (source.effect != null)
				{
					foreach (System.Int32 effectItem in source.effect)
					{
						target.effect.Add(effectItem);
					}
				}
			}
		}

		public static class SkillParam_15Converter
		{
			/// <summary>
			/// Copies the two rate fields and then the inherited SkillParam fields. There are no
			/// lists or nullable strings here, so every field is assigned unconditionally.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.player.data.skill.SkillParam_15 target, com.obrevel.xy.proto.SkillParam_15 source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.rate1 = source.rate1;
				target.rate2 = source.rate2;
				if (source.parentSkillParam_15 != null)
				{
					SkillParamConverter.fillFrom(target, source.parentSkillParam_15);
				}
			}

			/// <summary>
			/// Writes both rates, then fills the parent SkillParam. The parent is created first if
			/// absent.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.player.data.skill.SkillParam_15 source, com.obrevel.xy.proto.SkillParam_15 target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.rate1 = source.rate1;
				target.rate2 = source.rate2;
				if (target.parentSkillParam_15 == null)
				{
					target.parentSkillParam_15 = new com.obrevel.xy.proto.SkillParam();
				}
				SkillParamConverter.fillInto(source, target.parentSkillParam_15);
			}
		}

		public static class SkillParam_16Converter
		{
			/// <summary>
			/// Copies buffId and round by plain assignment, with no per-element loop or null
			/// handling. Then it copies the inherited SkillParam fields when the parent message is
			/// present.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.player.data.skill.SkillParam_16 target, com.obrevel.xy.proto.SkillParam_16 source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.buffId = source.buffId;
				target.round = source.round;
				if (source.parentSkillParam_16 != null)
				{
					SkillParamConverter.fillFrom(target, source.parentSkillParam_16);
				}
			}

			public static void fillInto(com.obrevel.xy.modules.player.data.skill.SkillParam_16 source, com.obrevel.xy.proto.SkillParam_16 target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				// buffId is assigned directly here, unlike the element-by-element list copies in
				// the type 14 and 19 converters.
				target.buffId = source.buffId;
				target.round = source.round;
				if (target.parentSkillParam_16 == null)
				{
					target.parentSkillParam_16 = new com.obrevel.xy.proto.SkillParam();
				}
				SkillParamConverter.fillInto(source, target.parentSkillParam_16);
			}
		}

		public static class SkillParam_17Converter
		{
			/// <summary>
			/// Has the same shape as the type 16 converter: buffId and round are assigned directly,
			/// then the base SkillParam fields are filled from the optional parent message.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.player.data.skill.SkillParam_17 target, com.obrevel.xy.proto.SkillParam_17 source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.buffId = source.buffId;
				target.round = source.round;
				if (source.parentSkillParam_17 != null)
				{
					SkillParamConverter.fillFrom(target, source.parentSkillParam_17);
				}
			}

			/// <summary>
			/// Writes buffId and round, then guarantees a parent SkillParam exists and fills it
			/// from the same source object.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.player.data.skill.SkillParam_17 source, com.obrevel.xy.proto.SkillParam_17 target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.buffId = source.buffId;
				target.round = source.round;
				if (target.parentSkillParam_17 == null)
				{
					target.parentSkillParam_17 = new com.obrevel.xy.proto.SkillParam();
				}
				SkillParamConverter.fillInto(source, target.parentSkillParam_17);
			}
		}

		public static class SkillParam_18Converter
		{
			/// <summary>
			/// Reads skill parameter type 18. formula and rate are assigned directly, race is
			/// rebuilt as a new list, and the base fields come last.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.player.data.skill.SkillParam_18 target, com.obrevel.xy.proto.SkillParam_18 source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.formula = source.formula;
				target.rate = source.rate;
				// A null race list on the proto becomes an empty list on the model, so race is
				// never null after this call.
				if (source.race != null)
				{
					List<System.Int32> raceList = new List<System.Int32>();
					target.race = raceList;
					foreach (System.Int32 raceItem in source.race)
					{
						raceList.Add(raceItem);
					}
				}
				else
				{
					List<System.Int32> raceList = new List<System.Int32>();
					target.race = raceList;
				}
				if (source.parentSkillParam_18 != null)
				{
					SkillParamConverter.fillFrom(target, source.parentSkillParam_18);
				}
			}

			/// <summary>
			/// Writes skill parameter type 18. A null formula is skipped, and race entries are
			/// appended to the target's existing list before the parent SkillParam is filled.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.player.data.skill.SkillParam_18 source, com.obrevel.xy.proto.SkillParam_18 target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (source.formula != null)
				{
					target.formula = source.formula;
				}
				target.rate = source.rate;
				// Nothing is added when the source race list is null. The target list keeps
				// whatever it held.
				if (source.race != null)
				{
					foreach (System.Int32 raceItem in source.race)
					{
						target.race.Add(raceItem);
					}
				}
				if (target.parentSkillParam_18 == null)
				{
					target.parentSkillParam_18 = new com.obrevel.xy.proto.SkillParam();
				}
				SkillParamConverter.fillInto(source, target.parentSkillParam_18);
			}
		}

		public static class SkillParam_19Converter
		{
			/// <summary>
			/// Reads skill parameter type 19, which has four integer lists: buffId, round, effect
			/// and skillAiType. Each list is rebuilt on the target, and a null in the proto gives
			/// an empty list.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.player.data.skill.SkillParam_19 target, com.obrevel.xy.proto.SkillParam_19 source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.formula = source.formula;
				if (source.buffId != null)
				{
					List<System.Int32> buffIdList = new List<System.Int32>();
					target.buffId = buffIdList;
					foreach (System.Int32 buffIdItem in source.buffId)
					{
						buffIdList.Add(buffIdItem);
					}
				}
				else
				{
					List<System.Int32> buffIdList = new List<System.Int32>();
					target.buffId = buffIdList;
				}
				// round is a list in this type, unlike the scalar round of types 14, 16 and 17, so
				// it is copied element by element.
				if (source.round != null)
				{
					List<System.Int32> roundList = new List<System.Int32>();
					target.round = roundList;
					foreach (System.Int32 roundItem in source.round)
					{
						roundList.Add(roundItem);
					}
				}
				else
				{
					List<System.Int32> roundList = new List<System.Int32>();
					target.round = roundList;
				}
				if (source.parentSkillParam_19 != null)
				{
					SkillParamConverter.fillFrom(target, source.parentSkillParam_19);
				}
				if (source.effect != null)
				{
					List<System.Int32> effectList = new List<System.Int32>();
					target.effect = effectList;
					foreach (System.Int32 effectItem in source.effect)
					{
						effectList.Add(effectItem);
					}
				}
				else
				{
					List<System.Int32> effectList = new List<System.Int32>();
					target.effect = effectList;
				}
				// skillAiType follows the same rule as the other lists. Example: a source of null
				// leaves target.skillAiType as a new empty list.
				if (source.skillAiType != null)
				{
					List<System.Int32> skillAiTypeList = new List<System.Int32>();
					target.skillAiType = skillAiTypeList;
					foreach (System.Int32 skillAiTypeItem in source.skillAiType)
					{
						skillAiTypeList.Add(skillAiTypeItem);
					}
				}
				else
				{
					List<System.Int32> skillAiTypeList = new List<System.Int32>();
					target.skillAiType = skillAiTypeList;
				}
			}

			/// <summary>
			/// Writes skill parameter type 19. Lists are appended to the target's existing lists,
			/// and the parent SkillParam is filled between round and effect.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.player.data.skill.SkillParam_19 source, com.obrevel.xy.proto.SkillParam_19 target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (source.formula != null)
				{
					target.formula = source.formula;
				}
				if (source.buffId != null)
				{
					foreach (System.Int32 buffIdItem in source.buffId)
					{
						target.buffId.Add(buffIdItem);
					}
				}
				// round entries are appended, so a target already holding [2] and a source of [5]
				// ends with [2, 5].
				if (source.round != null)
				{
					foreach (System.Int32 roundItem in source.round)
					{
						target.round.Add(roundItem);
					}
				}
				if (target.parentSkillParam_19 == null)
				{
					target.parentSkillParam_19 = new com.obrevel.xy.proto.SkillParam();
				}
				SkillParamConverter.fillInto(source, target.parentSkillParam_19);
				if (source.effect != null)
				{
					foreach (System.Int32 effectItem in source.effect)
					{
						target.effect.Add(effectItem);
					}
				}
				if (source.skillAiType != null)
				{
					foreach (System.Int32 skillAiTypeItem in source.skillAiType)
					{
						target.skillAiType.Add(skillAiTypeItem);
					}
				}
			}
		}

		public static class SkillParam_20Converter
		{
			/// <summary>
			/// Copies formula, even when null, then the inherited SkillParam fields if the parent
			/// message is present.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.player.data.skill.SkillParam_20 target, com.obrevel.xy.proto.SkillParam_20 source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.formula = source.formula;
				if (source.parentSkillParam_20 != null)
				{
					SkillParamConverter.fillFrom(target, source.parentSkillParam_20);
				}
			}

			public static void fillInto(com.obrevel.xy.modules.player.data.skill.SkillParam_20 source, com.obrevel.xy.proto.SkillParam_20 target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				// A null formula is skipped, so the proto keeps its previous formula. The parent
				// SkillParam is still created and filled afterwards.
				if (source.formula != null)
				{
					target.formula = source.formula;
				}
				if (target.parentSkillParam_20 == null)
				{
					target.parentSkillParam_20 = new com.obrevel.xy.proto.SkillParam();
				}
				SkillParamConverter.fillInto(source, target.parentSkillParam_20);
			}
		}

		public static class SkillParam_21Converter
		{
			/// <summary>
			/// Copies both formula strings unconditionally, then the base SkillParam fields from
			/// the optional parent message.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.player.data.skill.SkillParam_21 target, com.obrevel.xy.proto.SkillParam_21 source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.formula1 = source.formula1;
				target.formula2 = source.formula2;
				if (source.parentSkillParam_21 != null)
				{
					SkillParamConverter.fillFrom(target, source.parentSkillParam_21);
				}
			}

			public static void fillInto(com.obrevel.xy.modules.player.data.skill.SkillParam_21 source, com.obrevel.xy.proto.SkillParam_21 target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				// Each formula is checked separately. If formula1 is null but formula2 is set,
				// only formula2 changes on the target.
				if (source.formula1 != null)
				{
					target.formula1 = source.formula1;
				}
				if (source.formula2 != null)
				{
					target.formula2 = source.formula2;
				}
				if (target.parentSkillParam_21 == null)
				{
					target.parentSkillParam_21 = new com.obrevel.xy.proto.SkillParam();
				}
				SkillParamConverter.fillInto(source, target.parentSkillParam_21);
			}
		}

		public static class GemMixResultDtoConverter
		{
			/// <summary>
			/// Copies the success flag, then the inherited GeneralResponse fields when the proto
			/// carries them.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.pet.dto.GemMixResultDto target, com.obrevel.xy.proto.GemMixResultDto source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.success = source.success;
				if (source.parentGemMixResultDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentGemMixResultDto);
				}
			}

			/// <summary>
			/// Writes success, then makes sure a parent GeneralResponse exists and fills it from
			/// the same DTO.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.pet.dto.GemMixResultDto source, com.obrevel.xy.proto.GemMixResultDto target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.success = source.success;
				if (target.parentGemMixResultDto == null)
				{
					target.parentGemMixResultDto = new com.obrevel.xy.proto.GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentGemMixResultDto);
			}
		}

		public static class PropsParam_35Converter
		{
			/// <summary>
			/// Reads props parameter type 35. plotId is copied first, then the base PropsParam
			/// fields, then the scene and position fields sceneId, x, y and radius.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.player.data.props.PropsParam_35 target, com.obrevel.xy.proto.PropsParam_35 source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.plotId = source.plotId;
				if (source.parentPropsParam_35 != null)
				{
					// The base fields are filled in the middle of the copy. Without a parent
					// message they are left as they were, while the position fields below are
					// still copied.
					PropsParamConverter.fillFrom(target, source.parentPropsParam_35);
				}
				target.sceneId = source.sceneId;
				target.x = source.x;
				target.y = source.y;
				target.radius = source.radius;
			}

			/// <summary>
			/// Writes props parameter type 35. The parent PropsParam is created if missing and
			/// filled before the scene and position fields are written.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.player.data.props.PropsParam_35 source, com.obrevel.xy.proto.PropsParam_35 target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.plotId = source.plotId;
				if (target.parentPropsParam_35 == null)
				{
					target.parentPropsParam_35 = new com.obrevel.xy.proto.PropsParam();
				}
				PropsParamConverter.fillInto(source, target.parentPropsParam_35);
				target.sceneId = source.sceneId;
				target.x = source.x;
				target.y = source.y;
				target.radius = source.radius;
			}
		}

		public static class SystemNoticeConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.notice.data.SystemNotice target, com.obrevel.xy.proto.SystemNotice source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				// Reads a system notice. It has no parent message, so all fields are copied here;
				// the strings are assigned even when null.
				target.id = source.id;
				target.desc = source.desc;
				target.channelType = source.channelType;
				target.showContent = source.showContent;
				target.remark = source.remark;
				// param is rebuilt as a new list, and a null source gives an empty list, so the
				// model's param is never null after this call.
				if (source.param != null)
				{
					List<System.Int32> paramList = new List<System.Int32>();
					target.param = paramList;
					foreach (System.Int32 paramItem in source.param)
					{
						paramList.Add(paramItem);
					}
				}
				else
				{
					List<System.Int32> paramList = new List<System.Int32>();
					target.param = paramList;
				}
			}

			/// <summary>
			/// Writes a system notice. id and channelType are always copied, the three strings only
			/// when non-null, and param entries are appended to the target's existing list.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.notice.data.SystemNotice source, com.obrevel.xy.proto.SystemNotice target)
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
				if (source.desc != null)
				{
					target.desc = source.desc;
				}
				target.channelType = source.channelType;
				if (source.showContent != null)
				{
					target.showContent = source.showContent;
				}
				if (source.remark != null)
				{
					target.remark = source.remark;
				}
				// Appending means a target that already holds param values keeps them ahead of the
				// new ones. A null source param adds nothing.
				if (source.param != null)
				{
					foreach (System.Int32 paramItem in source.param)
					{
						target.param.Add(paramItem);
					}
				}
			}
		}

		public static class PlayerInfoNotifyConverter
		{
			/// <summary>
			/// Copies the player id and nickname. The nickname is assigned even when null.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.notice.dto.PlayerInfoNotify target, com.obrevel.xy.proto.PlayerInfoNotify source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.playerId = source.playerId;
				target.nickName = source.nickName;
			}

			public static void fillInto(com.obrevel.xy.modules.notice.dto.PlayerInfoNotify source, com.obrevel.xy.proto.PlayerInfoNotify target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				target.playerId = source.playerId;
				// A null nickname leaves the proto's current nickname unchanged.
				if (source.nickName != null)
				{
					target.nickName = source.nickName;
				}
			}
		}

		public static class SystemNoticeNotify_1Converter
		{
			/// <summary>
			/// Reads a notice notification of type 1. It fills the inherited SystemNotify fields,
			/// then builds the optional equipment and player-info sub-objects.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_1 target, com.obrevel.xy.proto.SystemNoticeNotify_1 source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				// The base SystemNotify fields come from the parent message only when it is
				// present.
				if (source.parentSystemNoticeNotify_1 != null)
				{
					SystemNotifyConverter.fillFrom(target, source.parentSystemNoticeNotify_1);
				}
				// A new EquipmentDto model is built and filled before being assigned, so the
				// target never shares an object with the proto. When the proto has no
				// equipmentDto, the target's existing value is kept, not cleared.
				if (source.equipmentDto != null)
				{
					com.obrevel.xy.modules.player.dto.EquipmentDto tmpValue_equipmentDto = new com.obrevel.xy.modules.player.dto.EquipmentDto();
					EquipmentDtoConverter.fillFrom(tmpValue_equipmentDto, source.equipmentDto);
					target.equipmentDto = tmpValue_equipmentDto;
				}
				if (source.playerInfo != null)
				{
					com.obrevel.xy.modules.notice.dto.PlayerInfoNotify tmpValue_playerInfo = new com.obrevel.xy.modules.notice.dto.PlayerInfoNotify();
					PlayerInfoNotifyConverter.fillFrom(tmpValue_playerInfo, source.playerInfo);
					target.playerInfo = tmpValue_playerInfo;
				}
			}

			/// <summary>
			/// Writes a type 1 notification. The parent SystemNotify is reused or created, while
			/// the two nested messages are always freshly built.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_1 source, com.obrevel.xy.proto.SystemNoticeNotify_1 target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				// The parent message is created only if absent and is then overwritten in place.
				if (target.parentSystemNoticeNotify_1 == null)
				{
					target.parentSystemNoticeNotify_1 = new com.obrevel.xy.proto.SystemNotify();
				}
				SystemNotifyConverter.fillInto(source, target.parentSystemNoticeNotify_1);
				// A new proto EquipmentDto replaces any the target already had, in contrast to the
				// parent message, which is reused. When the source has no equipment, the target's
				// field is left alone.
				if (source.equipmentDto != null)
				{
					com.obrevel.xy.proto.EquipmentDto tmpValue_equipmentDto = new com.obrevel.xy.proto.EquipmentDto();
					EquipmentDtoConverter.fillInto(source.equipmentDto, tmpValue_equipmentDto);
					target.equipmentDto = tmpValue_equipmentDto;
				}
				if (source.playerInfo != null)
				{
					com.obrevel.xy.proto.PlayerInfoNotify tmpValue_playerInfo = new com.obrevel.xy.proto.PlayerInfoNotify();
					PlayerInfoNotifyConverter.fillInto(source.playerInfo, tmpValue_playerInfo);
					target.playerInfo = tmpValue_playerInfo;
				}
			}
		}

		public static class SystemNoticeNotify_2Converter
		{
			/// <summary>
			/// Has the same steps as the type 1 converter, applied to type 2: base SystemNotify
			/// fields first, then new equipment and player-info objects when the proto has them.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_2 target, com.obrevel.xy.proto.SystemNoticeNotify_2 source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (source.parentSystemNoticeNotify_2 != null)
				{
					SystemNotifyConverter.fillFrom(target, source.parentSystemNoticeNotify_2);
				}
				// A missing equipmentDto in the proto leaves the model's equipmentDto as it was.
				// The same holds for playerInfo.
				if (source.equipmentDto != null)
				{
					com.obrevel.xy.modules.player.dto.EquipmentDto tmpValue_equipmentDto = new com.obrevel.xy.modules.player.dto.EquipmentDto();
					EquipmentDtoConverter.fillFrom(tmpValue_equipmentDto, source.equipmentDto);
					target.equipmentDto = tmpValue_equipmentDto;
				}
				if (source.playerInfo != null)
				{
					com.obrevel.xy.modules.notice.dto.PlayerInfoNotify tmpValue_playerInfo = new com.obrevel.xy.modules.notice.dto.PlayerInfoNotify();
					PlayerInfoNotifyConverter.fillFrom(tmpValue_playerInfo, source.playerInfo);
					target.playerInfo = tmpValue_playerInfo;
				}
			}

			/// <summary>
			/// Writes a type 2 notification. The parent is ensured and filled first, then equipment
			/// and player-info messages are built anew and assigned.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_2 source, com.obrevel.xy.proto.SystemNoticeNotify_2 target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (target.parentSystemNoticeNotify_2 == null)
				{
					target.parentSystemNoticeNotify_2 = new com.obrevel.xy.proto.SystemNotify();
				}
				SystemNotifyConverter.fillInto(source, target.parentSystemNoticeNotify_2);
				if (source.equipmentDto != null)
				{
					com.obrevel.xy.proto.EquipmentDto tmpValue_equipmentDto = new com.obrevel.xy.proto.EquipmentDto();
					EquipmentDtoConverter.fillInto(source.equipmentDto, tmpValue_equipmentDto);
					target.equipmentDto = tmpValue_equipmentDto;
				}
				if (source.playerInfo != null)
				{
					com.obrevel.xy.proto.PlayerInfoNotify tmpValue_playerInfo = new com.obrevel.xy.proto.PlayerInfoNotify();
					PlayerInfoNotifyConverter.fillInto(source.playerInfo, tmpValue_playerInfo);
					target.playerInfo = tmpValue_playerInfo;
				}
			}
		}

		public static class SystemNoticeNotify_3Converter
		{
			/// <summary>
			/// Reads a type 3 notification, filling the base SystemNotify fields and then the
			/// optional equipment and player-info sub-objects.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_3 target, com.obrevel.xy.proto.SystemNoticeNotify_3 source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (source.parentSystemNoticeNotify_3 != null)
				{
					SystemNotifyConverter.fillFrom(target, source.parentSystemNoticeNotify_3);
				}
				if (source.equipmentDto != null)
				{
					com.obrevel.xy.modules.player.dto.EquipmentDto tmpValue_equipmentDto = new com.obrevel.xy.modules.player.dto.EquipmentDto();
					EquipmentDtoConverter.fillFrom(tmpValue_equipmentDto, source.equipmentDto);
					target.equipmentDto = tmpValue_equipmentDto;
				}
				// The player info is copied into a new PlayerInfoNotify model through
				// PlayerInfoNotifyConverter, so the nickname null rule of that converter applies
				// here too.
				if (source.playerInfo != null)
				{
					com.obrevel.xy.modules.notice.dto.PlayerInfoNotify tmpValue_playerInfo = new com.obrevel.xy.modules.notice.dto.PlayerInfoNotify();
					PlayerInfoNotifyConverter.fillFrom(tmpValue_playerInfo, source.playerInfo);
					target.playerInfo = tmpValue_playerInfo;
				}
			}

			/// <summary>
			/// Writes a type 3 notification. The parent SystemNotify is reused or created, and the
			/// nested equipment and player-info messages are always new objects.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_3 source, com.obrevel.xy.proto.SystemNoticeNotify_3 target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (target.parentSystemNoticeNotify_3 == null)
				{
					target.parentSystemNoticeNotify_3 = new com.obrevel.xy.proto.SystemNotify();
				}
				SystemNotifyConverter.fillInto(source, target.parentSystemNoticeNotify_3);
				// Equipment is converted into a new proto EquipmentDto only when the source has
				// one. Otherwise the target keeps its current equipmentDto.
				if (source.equipmentDto != null)
				{
					com.obrevel.xy.proto.EquipmentDto tmpValue_equipmentDto = new com.obrevel.xy.proto.EquipmentDto();
					EquipmentDtoConverter.fillInto(source.equipmentDto, tmpValue_equipmentDto);
					target.equipmentDto = tmpValue_equipmentDto;
				}
				if (source.playerInfo != null)
				{
					com.obrevel.xy.proto.PlayerInfoNotify tmpValue_playerInfo = new com.obrevel.xy.proto.PlayerInfoNotify();
					PlayerInfoNotifyConverter.fillInto(source.playerInfo, tmpValue_playerInfo);
					target.playerInfo = tmpValue_playerInfo;
				}
			}
		}

	}
}

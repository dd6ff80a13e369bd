/*
 * Copies a Skill between the domain object and its wire message. Most fields are plain
 * assignments. The six buff lists and skillAiType become new lists on the way in and are appended
 * on the way out. skillParam crosses as a typed message through ProtobufUtilsNet. fillInto also
 * skips null-valued fields, keeping the message's earlier values, while fillFrom assigns every
 * scalar as-is.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.data.Skill
		/// to and from its wire message, field by field.
		/// </summary>
		public static class SkillConverter
		{
			/// <summary>
			/// Fills a domain Skill from a decoded message. It throws ArgumentNullException for a
			/// null source or target, and IOException when skillParam cannot be parsed.
			/// </summary>
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.Skill target, Skill source)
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
				target.description = source.description;
				target.type = source.type;
				target.targetType = source.targetType;
				target.targetCount = source.targetCount;
				target.mp = source.mp;
				target.logicId = source.logicId;
				target.targetSelectType = source.targetSelectType;
				target.coolRound = source.coolRound;
				target.mood = source.mood;
				target.targetSelectId = source.targetSelectId;
				target.flowId = source.flowId;
				target.selfType = source.selfType;
				// skillParam arrives as a type id plus raw data, which parseFrom turns into an
				// object. A null result aborts the fill with IOException, and the cast throws
				// InvalidCastException if the object is not a SkillParam.
				if (source.skillParam != null)
				{
					object data = ProtobufUtilsNet.parseFrom(source.skillParam.message_type_id, source.skillParam.message_data);
					if (data == null)
					{
						// Fields assigned before this point are already on target when the
						// exception is thrown, so a failed parse leaves a partly filled Skill.
						throw new IOException("parse data error");
					}
					target.skillParam = (global::com.obrevel.xy.modules.player.data.SkillParam)data;
				}
				target.triggerHp = source.triggerHp;
				target.triggerMp = source.triggerMp;
				target.triggerBuffRate = source.triggerBuffRate;
				// Each list gets its own new copy, or an empty list when the message's list is
				// null. The domain Skill therefore never shares a list with the message and never
				// holds a null one.
				if (source.triggerBuffId != null)
				{
					target.triggerBuffId = new List<int>(source.triggerBuffId);
				}
				else
				{
					target.triggerBuffId = new List<int>();
				}
				if (source.triggerBuffEffect != null)
				{
					target.triggerBuffEffect = new List<string>(source.triggerBuffEffect);
				}
				else
				{
					target.triggerBuffEffect = new List<string>();
				}
				if (source.triggerBuffRound != null)
				{
					target.triggerBuffRound = new List<int>(source.triggerBuffRound);
				}
				else
				{
					target.triggerBuffRound = new List<int>();
				}
				// The target-side scalars and lists mirror the trigger-side ones just above, field
				// for field.
				target.targetHp = source.targetHp;
				target.targetMp = source.targetMp;
				target.targetBuffRate = source.targetBuffRate;
				if (source.targetBuffId != null)
				{
					target.targetBuffId = new List<int>(source.targetBuffId);
				}
				else
				{
					target.targetBuffId = new List<int>();
				}
				if (source.targetBuffEffect != null)
				{
					target.targetBuffEffect = new List<string>(source.targetBuffEffect);
				}
				else
				{
					target.targetBuffEffect = new List<string>();
				}
				if (source.targetBuffRound != null)
				{
					target.targetBuffRound = new List<int>(source.targetBuffRound);
				}
				else
				{
					target.targetBuffRound = new List<int>();
				}
				target.triggerHpRate = source.triggerHpRate;
				target.triggerMpRate = source.triggerMpRate;
				target.targetHpRate = source.targetHpRate;
				target.targetMpRate = source.targetMpRate;
				target.effectType = source.effectType;
				// skillAiType follows the same copy-or-empty rule as the six buff lists.
				if (source.skillAiType != null)
				{
					target.skillAiType = new List<int>(source.skillAiType);
				}
				else
				{
					target.skillAiType = new List<int>();
				}
				// The remaining fields are copied as they are, whatever their value.
				target.icon = source.icon;
				target.category = source.category;
				target.effectPosition = source.effectPosition;
				target.hitEffectPosition = source.hitEffectPosition;
				target.hitEffectScope = source.hitEffectScope;
				target.targetExtraHp = source.targetExtraHp;
				target.clientSelectType = source.clientSelectType;
				target.hitRecoverMp = source.hitRecoverMp;
				target.clientSelectTip = source.clientSelectTip;
				target.vocationType = source.vocationType;
				target.triggerTrickType = source.triggerTrickType;
				target.elementType = source.elementType;
			}

			/// <summary>
			/// Fills a wire message from a domain Skill. Null-checked fields are copied only when
			/// non-null, so a null leaves the message's prior value, and lists are appended to
			/// rather than replaced.
			/// </summary>
			public static void fillInto(global::com.obrevel.xy.modules.player.data.Skill source, Skill target)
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
				if (source.name != null)
				{
					target.name = source.name;
				}
				if (source.description != null)
				{
					target.description = source.description;
				}
				target.type = source.type;
				target.targetType = source.targetType;
				target.targetCount = source.targetCount;
				target.mp = source.mp;
				target.logicId = source.logicId;
				target.targetSelectType = source.targetSelectType;
				target.coolRound = source.coolRound;
				target.mood = source.mood;
				// targetSelectId is assigned as-is in both directions, with no null check or copy.
				target.targetSelectId = source.targetSelectId;
				target.flowId = source.flowId;
				target.selfType = source.selfType;
				// packInto turns the domain skillParam into a typed message. A null result throws
				// IOException after the earlier fields have already been written.
				if (source.skillParam != null)
				{
					GameObjectTypedMessage msg = ProtobufUtilsNet.packInto(source.skillParam);
					if (msg == null)
					{
						throw new IOException("pack data error");
					}
					target.skillParam = msg;
				}
				// triggerHp and the other values guarded this way are copied only when non-null;
				// otherwise the message keeps the value it already had.
				if (source.triggerHp != null)
				{
					target.triggerHp = source.triggerHp;
				}
				if (source.triggerMp != null)
				{
					target.triggerMp = source.triggerMp;
				}
				if (source.triggerBuffRate != null)
				{
					target.triggerBuffRate = source.triggerBuffRate;
				}
				// AddRange appends rather than replaces, and the message's lists must be non-null
				// before this runs. A fresh message's list grows from empty to the domain entries,
				// but filling the same message twice with ids [5, 9] gives [5, 9, 5, 9].
				if (source.triggerBuffId != null)
				{
					target.triggerBuffId.AddRange(source.triggerBuffId);
				}
				if (source.triggerBuffEffect != null)
				{
					target.triggerBuffEffect.AddRange(source.triggerBuffEffect);
				}
				if (source.triggerBuffRound != null)
				{
					target.triggerBuffRound.AddRange(source.triggerBuffRound);
				}
				if (source.targetHp != null)
				{
					target.targetHp = source.targetHp;
				}
				if (source.targetMp != null)
				{
					target.targetMp = source.targetMp;
				}
				if (source.targetBuffRate != null)
				{
					target.targetBuffRate = source.targetBuffRate;
				}
				if (source.targetBuffId != null)
				{
					target.targetBuffId.AddRange(source.targetBuffId);
				}
				if (source.targetBuffEffect != null)
				{
					target.targetBuffEffect.AddRange(source.targetBuffEffect);
				}
				if (source.targetBuffRound != null)
				{
					target.targetBuffRound.AddRange(source.targetBuffRound);
				}
				if (source.triggerHpRate != null)
				{
					target.triggerHpRate = source.triggerHpRate;
				}
				if (source.triggerMpRate != null)
				{
					target.triggerMpRate = source.triggerMpRate;
				}
				if (source.targetHpRate != null)
				{
					target.targetHpRate = source.targetHpRate;
				}
				if (source.targetMpRate != null)
				{
					target.targetMpRate = source.targetMpRate;
				}
				// effectType and the other unguarded fields are overwritten on every call.
				target.effectType = source.effectType;
				// skillAiType is appended under the same rule as the buff lists.
				if (source.skillAiType != null)
				{
					target.skillAiType.AddRange(source.skillAiType);
				}
				if (source.icon != null)
				{
					target.icon = source.icon;
				}
				target.category = source.category;
				target.effectPosition = source.effectPosition;
				target.hitEffectPosition = source.hitEffectPosition;
				target.hitEffectScope = source.hitEffectScope;
				if (source.targetExtraHp != null)
				{
					target.targetExtraHp = source.targetExtraHp;
				}
				target.clientSelectType = source.clientSelectType;
				target.hitRecoverMp = source.hitRecoverMp;
				// clientSelectTip is guarded like icon and targetExtraHp, so a null keeps the
				// message's earlier tip.
				if (source.clientSelectTip != null)
				{
					target.clientSelectTip = source.clientSelectTip;
				}
				target.vocationType = source.vocationType;
				target.triggerTrickType = source.triggerTrickType;
				target.elementType = source.elementType;
			}
		}
	}
}

/*
 * Converts a talent grade between the domain TalentGrade and its wire message. fillFrom copies
 * scalars, rebuilds talentParam from a typed message via ProtobufUtilsNet.parseFrom and gives
 * every domain list a fresh copy. fillInto copies scalars, packs talentParam via
 * ProtobufUtilsNet.packInto and appends domain lists onto the wire message's lists. Either method
 * can throw IOException partway through, leaving earlier fields already written.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.data.TalentGrade
		/// to and from its wire message, field by field.
		/// </summary>
		public static class TalentGradeConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.TalentGrade target, TalentGrade source)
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
				target.nextId = source.nextId;
				target.needPoint = source.needPoint;
				target.logicId = source.logicId;
				target.talentId = source.talentId;
				target.grade = source.grade;
				target.talentGradeType = source.talentGradeType;
				target.targetCount = source.targetCount;
				target.targetSelectType = source.targetSelectType;
				target.targetType = source.targetType;
				target.selfType = source.selfType;
				// With no talentParam on the wire, the domain field is left as it was, not
				// cleared.
				if (source.talentParam != null)
				{
					// The wire form carries the parameter as a message type id plus data;
					// parseFrom receives both and returns an object.
					object data = ProtobufUtilsNet.parseFrom(source.talentParam.message_type_id, source.talentParam.message_data);
					if (data == null)
					{
						// A null parse result stops the copy, and every field assigned above has
						// already been written into target.
						throw new IOException("parse data error");
					}
					// If parseFrom returns an object of some other type, this cast throws
					// InvalidCastException.
					target.talentParam = (global::com.obrevel.xy.modules.player.data.TalentGradeParam)data;
				}
				target.triggerHpRate = source.triggerHpRate;
				target.triggerHp = source.triggerHp;
				target.triggerMpRate = source.triggerMpRate;
				target.triggerMp = source.triggerMp;
				target.triggerBuffRate = source.triggerBuffRate;
				// Each list is copied into a new List, so later edits to the wire message do not
				// reach the domain object; a null wire list becomes an empty list, never null.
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
				target.targetHpRate = source.targetHpRate;
				target.targetHp = source.targetHp;
				target.targetMpRate = source.targetMpRate;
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
				target.targetSelectId = source.targetSelectId;
				// description is copied even when null, unlike fillInto below, which skips a null
				// description.
				target.description = source.description;
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.data.TalentGrade source, TalentGrade target)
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
				target.nextId = source.nextId;
				target.needPoint = source.needPoint;
				target.logicId = source.logicId;
				target.talentId = source.talentId;
				target.grade = source.grade;
				target.talentGradeType = source.talentGradeType;
				target.targetCount = source.targetCount;
				target.targetSelectType = source.targetSelectType;
				target.targetType = source.targetType;
				target.selfType = source.selfType;
				// A null talentParam leaves target.talentParam unchanged.
				if (source.talentParam != null)
				{
					GameObjectTypedMessage msg = ProtobufUtilsNet.packInto(source.talentParam);
					if (msg == null)
					{
						// Packing failure aborts after the scalar fields above are already set on
						// target.
						throw new IOException("pack data error");
					}
					target.talentParam = msg;
				}
				target.triggerHpRate = source.triggerHpRate;
				// triggerHp, triggerMp, triggerBuffRate and their target counterparts are copied
				// only when non-null; the Hp and Mp rate fields are copied unconditionally.
				if (source.triggerHp != null)
				{
					target.triggerHp = source.triggerHp;
				}
				target.triggerMpRate = source.triggerMpRate;
				if (source.triggerMp != null)
				{
					target.triggerMp = source.triggerMp;
				}
				if (source.triggerBuffRate != null)
				{
					target.triggerBuffRate = source.triggerBuffRate;
				}
				if (source.triggerBuffId != null)
				{
					// AddRange appends to the list already on the wire message rather than
					// replacing it, so entries there stay ahead of the copied ones, and a second
					// fillInto on the same target repeats them.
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
				target.targetHpRate = source.targetHpRate;
				if (source.targetHp != null)
				{
					target.targetHp = source.targetHp;
				}
				target.targetMpRate = source.targetMpRate;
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
				target.targetSelectId = source.targetSelectId;
				// A null description is skipped, so the target keeps any text it already had.
				if (source.description != null)
				{
					target.description = source.description;
				}
			}
		}
	}
}

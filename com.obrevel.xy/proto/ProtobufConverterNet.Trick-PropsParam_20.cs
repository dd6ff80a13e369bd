/*
 * Copies game data between the message types in this namespace and the domain types under
 * com.obrevel.xy.modules.player.data, with one nested static converter per type. Each converter
 * has a fillFrom that reads a message into an existing domain object and a fillInto that writes a
 * domain object into an existing message, and both reject a null source or target before writing
 * anything. Inherited fields go through delegation: the message keeps them in a nested parent
 * message, while the domain object is passed whole to the base type's converter. Polymorphic and
 * map values travel as GameObjectTypedMessage entries, which are turned into objects with
 * ProtobufUtilsNet.parseFrom and back with ProtobufUtilsNet.packInto; a null result from either
 * stops the conversion with an IOException. fillFrom builds fresh collections for the target,
 * whereas fillInto appends to the collections the target message already holds.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
    public partial class ProtobufConverterNet
    {
        /// <summary>
        /// Converts a trick record in both directions, including a trickParam field whose concrete
        /// type is only known at run time, and seven int lists.
        /// </summary>
        public static class TrickConverter
        {
            /// <summary>
            /// Overwrites every mapped field of the domain target with the message's values. After
            /// it returns, each list field of the target is a new list owned by the target, never
            /// one shared with the message. The trickParam field is the exception: it is only
            /// replaced when the message carries a typed payload.
            /// </summary>
            public static void fillFrom(com.obrevel.xy.modules.player.data.Trick target, Trick source)
            {
                // Source is checked before target, so a call with both null reports the source;
                // neither check writes anything, so a rejected call leaves the target as it was.
                if (source == null)
                {
                    // The string given to ArgumentNullException(string) becomes the exception's
                    // ParamName, so "source == null" appears there rather than as the message
                    // text.
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // Plain fields are copied without any null test in this direction, so a null name
                // or description in the message replaces whatever the target held.
                target.id = source.id;
                target.name = source.name;
                target.description = source.description;
                target.logicId = source.logicId;
                // The field is read as a typed payload only when it holds a
                // GameObjectTypedMessage; when it is null or some other object, target.trickParam
                // keeps its previous value instead of being cleared.
                if (source.trickParam != null && source.trickParam is GameObjectTypedMessage)
                {
                    GameObjectTypedMessage fieldMessage = (GameObjectTypedMessage)source.trickParam;
                    // The payload is decoded from its message_type_id and message_data pair, so
                    // the resulting object's class depends on the id carried in the message, not
                    // on the field's declared type.
                    object fieldTrickParam = ProtobufUtilsNet.parseFrom(fieldMessage.message_type_id, fieldMessage.message_data);
                    // When this throws, id, name, description and logicId have already been
                    // written, so a caller that catches the IOException is left holding a partly
                    // updated target.
                    if (fieldTrickParam == null)
                        throw new IOException("parse data error");
                    // The cast throws InvalidCastException if the type id decodes to an object
                    // that is not a domain TrickParam, again after the earlier fields have been
                    // assigned.
                    target.trickParam = (com.obrevel.xy.modules.player.data.TrickParam)fieldTrickParam;
                }
                target.trickType = source.trickType;
                target.targetSelectType = source.targetSelectType;
                target.icon = source.icon;
                // The new list is attached to the target before it is filled, and it is filled
                // element by element, so later changes to the message's list do not show in the
                // target. For example, a source carryId of [4, 9] gives the target a new list [4,
                // 9].
                if (source.carryId != null)
                {
                    List<int> fieldCarryId = new List<int>();
                    target.carryId = fieldCarryId;
                    foreach (int fieldCarryIdItem in source.carryId)
                    {
                        fieldCarryId.Add(fieldCarryIdItem);
                    }
                }
                else
                {
                    // A null list in the message still gives the target an empty list rather than
                    // null, so code reading the domain object can enumerate carryId without a null
                    // check.
                    List<int> fieldCarryId = new List<int>();
                    target.carryId = fieldCarryId;
                }
                // skillTypeId follows the same rule as carryId: an element-by-element copy into a
                // new list, or an empty list when the message has none.
                if (source.skillTypeId != null)
                {
                    List<int> fieldSkillTypeId = new List<int>();
                    target.skillTypeId = fieldSkillTypeId;
                    foreach (int fieldSkillTypeIdItem in source.skillTypeId)
                    {
                        fieldSkillTypeId.Add(fieldSkillTypeIdItem);
                    }
                }
                else
                {
                    List<int> fieldSkillTypeId = new List<int>();
                    target.skillTypeId = fieldSkillTypeId;
                }
                // skillId is copied the same way, with a null source list giving an empty target
                // list.
                if (source.skillId != null)
                {
                    List<int> fieldSkillId = new List<int>();
                    target.skillId = fieldSkillId;
                    foreach (int fieldSkillIdItem in source.skillId)
                    {
                        fieldSkillId.Add(fieldSkillIdItem);
                    }
                }
                else
                {
                    List<int> fieldSkillId = new List<int>();
                    target.skillId = fieldSkillId;
                }
                // These fields, including probability, buffEffect and specialEffect, are assigned
                // directly with no null test, unlike fillInto, which skips the null reference
                // ones.
                target.probability = source.probability;
                target.triggerConditionParam = source.triggerConditionParam;
                target.buffId = source.buffId;
                target.buffRound = source.buffRound;
                target.buffEffect = source.buffEffect;
                target.propertyId = source.propertyId;
                target.propertyEffect = source.propertyEffect;
                target.specialEffectType = source.specialEffectType;
                target.specialEffect = source.specialEffect;
                // triggerRace, targetRace, triggerPetId and targetPetId below each get their own
                // new list, in the same way as carryId.
                if (source.triggerRace != null)
                {
                    List<int> fieldTriggerRace = new List<int>();
                    target.triggerRace = fieldTriggerRace;
                    foreach (int fieldTriggerRaceItem in source.triggerRace)
                    {
                        fieldTriggerRace.Add(fieldTriggerRaceItem);
                    }
                }
                else
                {
                    List<int> fieldTriggerRace = new List<int>();
                    target.triggerRace = fieldTriggerRace;
                }
                target.triggerType = source.triggerType;
                if (source.targetRace != null)
                {
                    List<int> fieldTargetRace = new List<int>();
                    target.targetRace = fieldTargetRace;
                    foreach (int fieldTargetRaceItem in source.targetRace)
                    {
                        fieldTargetRace.Add(fieldTargetRaceItem);
                    }
                }
                else
                {
                    List<int> fieldTargetRace = new List<int>();
                    target.targetRace = fieldTargetRace;
                }
                target.hpEffect = source.hpEffect;
                target.mpEffect = source.mpEffect;
                if (source.triggerPetId != null)
                {
                    List<int> fieldTriggerPetId = new List<int>();
                    target.triggerPetId = fieldTriggerPetId;
                    foreach (int fieldTriggerPetIdItem in source.triggerPetId)
                    {
                        fieldTriggerPetId.Add(fieldTriggerPetIdItem);
                    }
                }
                else
                {
                    List<int> fieldTriggerPetId = new List<int>();
                    target.triggerPetId = fieldTriggerPetId;
                }
                if (source.targetPetId != null)
                {
                    List<int> fieldTargetPetId = new List<int>();
                    target.targetPetId = fieldTargetPetId;
                    foreach (int fieldTargetPetIdItem in source.targetPetId)
                    {
                        fieldTargetPetId.Add(fieldTargetPetIdItem);
                    }
                }
                else
                {
                    List<int> fieldTargetPetId = new List<int>();
                    target.targetPetId = fieldTargetPetId;
                }
                // The last two fields are plain assignments, so the method ends with every field
                // of the target written, apart from trickParam when no typed payload was present.
                target.triggerTip = source.triggerTip;
                target.targetExistenceType = source.targetExistenceType;
            }

            /// <summary>
            /// Writes a domain trick into an existing message. Value fields are always copied,
            /// reference fields only when non-null, and list elements are appended to the lists the
            /// message already has. Because nothing is cleared first, reusing one target message
            /// for two calls accumulates list elements; a fresh target message gives a faithful
            /// copy.
            /// </summary>
            public static void fillInto(com.obrevel.xy.modules.player.data.Trick source, Trick target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // id, logicId, trickType and the other fields assigned without a test are copied
                // even when they hold default values.
                target.id = source.id;
                // A null name in the domain object leaves the message's current name in place
                // instead of writing null into it.
                if (source.name != null)
                {
                    target.name = source.name;
                }
                if (source.description != null)
                {
                    target.description = source.description;
                }
                target.logicId = source.logicId;
                // With no trickParam on the domain object, target.trickParam is left as it was.
                // Otherwise the object is packed into a GameObjectTypedMessage that carries its
                // type id, which is what fillFrom later uses to decode the right class.
                if (source.trickParam != null)
                {
                    GameObjectTypedMessage fieldMessage = ProtobufUtilsNet.packInto(source.trickParam);
                    // By this point id, name, description and logicId have already been written to
                    // the target, so a failure here leaves a partly filled message.
                    if (fieldMessage == null)
                        throw new IOException("pack data error");
                    target.trickParam = fieldMessage;
                }
                target.trickType = source.trickType;
                target.targetSelectType = source.targetSelectType;
                if (source.icon != null)
                {
                    target.icon = source.icon;
                }
                // Elements are added to target.carryId as it stands, so that list must already
                // exist on the message or Add throws NullReferenceException. For example, a target
                // already holding [1] and a source of [2, 3] ends with [1, 2, 3].
                if (source.carryId != null)
                {
                    foreach (int fieldCarryIdItem in source.carryId)
                    {
                        target.carryId.Add(fieldCarryIdItem);
                    }
                }
                // skillTypeId, skillId and the remaining int lists are appended in the same way; a
                // null list on the domain side adds nothing and leaves the target's list
                // untouched.
                if (source.skillTypeId != null)
                {
                    foreach (int fieldSkillTypeIdItem in source.skillTypeId)
                    {
                        target.skillTypeId.Add(fieldSkillTypeIdItem);
                    }
                }
                if (source.skillId != null)
                {
                    foreach (int fieldSkillIdItem in source.skillId)
                    {
                        target.skillId.Add(fieldSkillIdItem);
                    }
                }
                // probability is only copied when non-null, so a null on the domain side keeps
                // whatever value the message already had.
                if (source.probability != null)
                {
                    target.probability = source.probability;
                }
                if (source.triggerConditionParam != null)
                {
                    target.triggerConditionParam = source.triggerConditionParam;
                }
                // buffId and buffRound are copied with no test, between the tested buffEffect and
                // the surrounding fields.
                target.buffId = source.buffId;
                target.buffRound = source.buffRound;
                if (source.buffEffect != null)
                {
                    target.buffEffect = source.buffEffect;
                }
                target.propertyId = source.propertyId;
                if (source.propertyEffect != null)
                {
                    target.propertyEffect = source.propertyEffect;
                }
                target.specialEffectType = source.specialEffectType;
                if (source.specialEffect != null)
                {
                    target.specialEffect = source.specialEffect;
                }
                // triggerRace is appended like carryId, so its target list must already exist.
                if (source.triggerRace != null)
                {
                    foreach (int fieldTriggerRaceItem in source.triggerRace)
                    {
                        target.triggerRace.Add(fieldTriggerRaceItem);
                    }
                }
                target.triggerType = source.triggerType;
                if (source.targetRace != null)
                {
                    foreach (int fieldTargetRaceItem in source.targetRace)
                    {
                        target.targetRace.Add(fieldTargetRaceItem);
                    }
                }
                // hpEffect and mpEffect are each copied only when non-null, keeping the message's
                // value otherwise.
                if (source.hpEffect != null)
                {
                    target.hpEffect = source.hpEffect;
                }
                if (source.mpEffect != null)
                {
                    target.mpEffect = source.mpEffect;
                }
                // triggerPetId and targetPetId are appended in the same way as the other lists, in
                // source order.
                if (source.triggerPetId != null)
                {
                    foreach (int fieldTriggerPetIdItem in source.triggerPetId)
                    {
                        target.triggerPetId.Add(fieldTriggerPetIdItem);
                    }
                }
                if (source.targetPetId != null)
                {
                    foreach (int fieldTargetPetIdItem in source.targetPetId)
                    {
                        target.targetPetId.Add(fieldTargetPetIdItem);
                    }
                }
                // triggerTip and targetExistenceType are copied with no null test, so the message
                // receives them even when they are null.
                target.triggerTip = source.triggerTip;
                target.targetExistenceType = source.targetExistenceType;
            }
        }

        /// <summary>
        /// Converts a trick parameter that has no fields of its own; all of its data lives in its
        /// LogicParamAdapter base, whose converter does the work.
        /// </summary>
        public static class TrickParamConverter
        {
            /// <summary>
            /// The domain target is passed as itself, because it holds the base fields directly,
            /// while the message keeps them in parentTrickParam.
            /// </summary>
            public static void fillFrom(com.obrevel.xy.modules.player.data.TrickParam target, TrickParam source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // With no parent message, nothing is copied and the target keeps all its values;
                // the method then does no more than the two null checks.
                if (source.parentTrickParam != null)
                {
                    ProtobufConverterNet.LogicParamAdapterConverter.fillFrom(target, source.parentTrickParam);
                }
            }

            /// <summary>
            /// Writes the base part of a domain trick parameter into the message's
            /// parentTrickParam.
            /// </summary>
            public static void fillInto(com.obrevel.xy.modules.player.data.TrickParam source, TrickParam target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // The parent message is created on demand, so a fresh target without one still
                // receives the base fields. A parent that already exists is reused and filled in
                // place, not replaced.
                if (target.parentTrickParam == null)
                {
                    target.parentTrickParam = new LogicParamAdapter();
                }
                // The whole domain object is handed to the base converter, which reads the
                // LogicParamAdapter fields from it.
                ProtobufConverterNet.LogicParamAdapterConverter.fillInto(source, target.parentTrickParam);
            }
        }

        /// <summary>
        /// Converts a VIP record: a long run of plain fields plus one bool list, cornucopia.
        /// </summary>
        public static class VipConverter
        {
            /// <summary>
            /// Overwrites each mapped field of the domain target, including name and description,
            /// even when they are null in the message.
            /// </summary>
            public static void fillFrom(com.obrevel.xy.modules.player.data.Vip target, Vip source)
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
                target.gold = source.gold;
                target.appendPlayerPoint = source.appendPlayerPoint;
                target.buyCopyChallengeTime = source.buyCopyChallengeTime;
                target.buyPointTime = source.buyPointTime;
                target.buyAddPoint = source.buyAddPoint;
                target.buyTowerChallengeTime = source.buyTowerChallengeTime;
                target.challengeCd = source.challengeCd;
                target.pvePlayerExpRate = source.pvePlayerExpRate;
                target.pvePetExpRate = source.pvePetExpRate;
                target.freeTransmitTimes = source.freeTransmitTimes;
                target.gameOnHookTime = source.gameOnHookTime;
                target.gameOverTime = source.gameOverTime;
                target.description = source.description;
                target.towerChallengeTime = source.towerChallengeTime;
                target.catchPetRate = source.catchPetRate;
                target.gemMixRate = source.gemMixRate;
                target.openVipHole = source.openVipHole;
                target.pact = source.pact;
                target.extraRewardTaskCount = source.extraRewardTaskCount;
                // cornucopia gets a new list, copied element by element, so the target never
                // shares the message's list.
                if (source.cornucopia != null)
                {
                    List<bool> fieldCornucopia = new List<bool>();
                    target.cornucopia = fieldCornucopia;
                    foreach (bool fieldCornucopiaItem in source.cornucopia)
                    {
                        fieldCornucopia.Add(fieldCornucopiaItem);
                    }
                }
                else
                {
                    // A null cornucopia in the message still leaves the target with an empty list,
                    // not null.
                    List<bool> fieldCornucopia = new List<bool>();
                    target.cornucopia = fieldCornucopia;
                }
                target.openVipMall = source.openVipMall;
                target.openTowerGlod = source.openTowerGlod;
                target.ingoreStair = source.ingoreStair;
                target.refineCritRate = source.refineCritRate;
                target.maxStarId = source.maxStarId;
                target.maxRefineCount = source.maxRefineCount;
                target.maxWaterCount = source.maxWaterCount;
                target.restoreWaterCount = source.restoreWaterCount;
            }

            /// <summary>
            /// Writes a domain VIP into an existing message. Only name and description are tested
            /// for null; every other field, including cornucopia's elements, is written as it is.
            /// </summary>
            public static void fillInto(com.obrevel.xy.modules.player.data.Vip source, Vip target)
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
                // A null name keeps the message's existing name; the fields that follow, from gold
                // to extraRewardTaskCount, apart from description, are assigned with no test.
                if (source.name != null)
                {
                    target.name = source.name;
                }
                target.gold = source.gold;
                target.appendPlayerPoint = source.appendPlayerPoint;
                target.buyCopyChallengeTime = source.buyCopyChallengeTime;
                target.buyPointTime = source.buyPointTime;
                target.buyAddPoint = source.buyAddPoint;
                target.buyTowerChallengeTime = source.buyTowerChallengeTime;
                target.challengeCd = source.challengeCd;
                target.pvePlayerExpRate = source.pvePlayerExpRate;
                target.pvePetExpRate = source.pvePetExpRate;
                target.freeTransmitTimes = source.freeTransmitTimes;
                target.gameOnHookTime = source.gameOnHookTime;
                target.gameOverTime = source.gameOverTime;
                if (source.description != null)
                {
                    target.description = source.description;
                }
                target.towerChallengeTime = source.towerChallengeTime;
                target.catchPetRate = source.catchPetRate;
                target.gemMixRate = source.gemMixRate;
                target.openVipHole = source.openVipHole;
                target.pact = source.pact;
                target.extraRewardTaskCount = source.extraRewardTaskCount;
                // The bool elements are appended to target.cornucopia, which must already exist;
                // for example, a target holding [true] and a source of [false] ends with [true,
                // false].
                if (source.cornucopia != null)
                {
                    foreach (bool fieldCornucopiaItem in source.cornucopia)
                    {
                        target.cornucopia.Add(fieldCornucopiaItem);
                    }
                }
                // The remaining fields, openVipMall to restoreWaterCount, are plain assignments
                // with no null test.
                target.openVipMall = source.openVipMall;
                target.openTowerGlod = source.openTowerGlod;
                target.ingoreStair = source.ingoreStair;
                target.refineCritRate = source.refineCritRate;
                target.maxStarId = source.maxStarId;
                target.maxRefineCount = source.maxRefineCount;
                target.maxWaterCount = source.maxWaterCount;
                target.restoreWaterCount = source.restoreWaterCount;
            }
        }

        /// <summary>
        /// Converts an item type whose base part is a RealItem; the base fields go through
        /// RealItemConverter, and the six fields of its own are copied here.
        /// </summary>
        public static class XYItemConverter
        {
            /// <summary>
            /// The base part is read first, then the six fields of this type are overwritten
            /// unconditionally.
            /// </summary>
            public static void fillFrom(com.obrevel.xy.modules.player.data.XYItem target, XYItem source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // Without parentXYItem, only tabType to levelUpperLimit are written, and the
                // target keeps its inherited values.
                if (source.parentXYItem != null)
                {
                    ProtobufConverterNet.RealItemConverter.fillFrom(target, source.parentXYItem);
                }
                // These six fields are copied whether or not the parent was present.
                target.tabType = source.tabType;
                target.useScope = source.useScope;
                target.batchUseable = source.batchUseable;
                target.quality = source.quality;
                target.levelLowerLimit = source.levelLowerLimit;
                target.levelUpperLimit = source.levelUpperLimit;
            }

            /// <summary>
            /// Writes a domain item into the message, building the RealItem parent when it is
            /// missing and then the fields of its own.
            /// </summary>
            public static void fillInto(com.obrevel.xy.modules.player.data.XYItem source, XYItem target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // An existing parentXYItem is reused and filled in place, so fields that the
                // RealItem converter leaves unwritten keep their earlier values.
                if (target.parentXYItem == null)
                {
                    target.parentXYItem = new RealItem();
                }
                // The base part is written before the own fields; a failure inside the base
                // converter stops the call before tabType is reached.
                ProtobufConverterNet.RealItemConverter.fillInto(source, target.parentXYItem);
                target.tabType = source.tabType;
                target.useScope = source.useScope;
                target.batchUseable = source.batchUseable;
                target.quality = source.quality;
                target.levelLowerLimit = source.levelLowerLimit;
                target.levelUpperLimit = source.levelUpperLimit;
            }
        }

        /// <summary>
        /// Converts a property definition made of five plain fields and no nested or collection
        /// values.
        /// </summary>
        public static class XYPropertyConverter
        {
            /// <summary>
            /// Every field is overwritten, including name and description when they are null in the
            /// message.
            /// </summary>
            public static void fillFrom(com.obrevel.xy.modules.player.data.XYProperty target, XYProperty source)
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
                target.percent = source.percent;
            }

            /// <summary>
            /// Writes a domain property into the message; id, type and percent are always copied,
            /// while name and description are copied only when non-null.
            /// </summary>
            public static void fillInto(com.obrevel.xy.modules.player.data.XYProperty source, XYProperty target)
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
                // A null name or description on the domain side leaves the message's value as it
                // was.
                if (source.name != null)
                {
                    target.name = source.name;
                }
                if (source.description != null)
                {
                    target.description = source.description;
                }
                target.type = source.type;
                target.percent = source.percent;
            }
        }

        /// <summary>
        /// Converts a virtual item whose data all lives in its VirtualItem base, so both directions
        /// just delegate to VirtualItemConverter.
        /// </summary>
        public static class XYVirtualItemConverter
        {
            /// <summary>
            /// The domain object is passed to the base converter as itself; the message side
            /// supplies parentXYVirtualItem.
            /// </summary>
            public static void fillFrom(com.obrevel.xy.modules.player.data.XYVirtualItem target, XYVirtualItem source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // When the message has no parent part, the method returns without changing the
                // target.
                if (source.parentXYVirtualItem != null)
                {
                    ProtobufConverterNet.VirtualItemConverter.fillFrom(target, source.parentXYVirtualItem);
                }
            }

            /// <summary>
            /// Writes the VirtualItem part of a domain object into the message's parent field,
            /// creating that field if needed.
            /// </summary>
            public static void fillInto(com.obrevel.xy.modules.player.data.XYVirtualItem source, XYVirtualItem target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // Creating the parent on demand means the base converter always receives a
                // non-null target, so its own null check does not fire here.
                if (target.parentXYVirtualItem == null)
                {
                    target.parentXYVirtualItem = new VirtualItem();
                }
                ProtobufConverterNet.VirtualItemConverter.fillInto(source, target.parentXYVirtualItem);
            }
        }

        /// <summary>
        /// The PropsParam_ converters below all follow one shape: the base PropsParam part goes
        /// through PropsParamConverter via a parentPropsParam_ field, and any fields of their own
        /// are copied directly. This one adds a single field, hp.
        /// </summary>
        public static class PropsParam_1Converter
        {
            /// <summary>
            /// Fills the inherited fields first, when the parent message is present, and then hp.
            /// </summary>
            public static void fillFrom(com.obrevel.xy.modules.player.data.props.PropsParam_1 target, PropsParam_1 source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // If parentPropsParam_1 is null, the inherited fields keep their old values, but
                // hp is still overwritten.
                if (source.parentPropsParam_1 != null)
                {
                    ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_1);
                }
                target.hp = source.hp;
            }

            /// <summary>
            /// Writes the base part into parentPropsParam_1, creating it if it is absent, and then
            /// copies hp.
            /// </summary>
            public static void fillInto(com.obrevel.xy.modules.player.data.props.PropsParam_1 source, PropsParam_1 target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // The parent is only created when missing; an existing one is filled in place by
                // PropsParamConverter.fillInto.
                if (target.parentPropsParam_1 == null)
                {
                    target.parentPropsParam_1 = new PropsParam();
                }
                ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_1);
                target.hp = source.hp;
            }
        }

        /// <summary>
        /// Adds rate, round and buffId to the base PropsParam fields; PropsParam_11, PropsParam_12
        /// and PropsParam_13 have the same three fields and the same handling.
        /// </summary>
        public static class PropsParam_10Converter
        {
            /// <summary>
            /// The inherited part is read only when parentPropsParam_10 is present, while rate,
            /// round and buffId are always overwritten.
            /// </summary>
            public static void fillFrom(com.obrevel.xy.modules.player.data.props.PropsParam_10 target, PropsParam_10 source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                if (source.parentPropsParam_10 != null)
                {
                    ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_10);
                }
                target.rate = source.rate;
                target.round = source.round;
                target.buffId = source.buffId;
            }

            /// <summary>
            /// Ensures the parent message exists, writes the base part into it, and then copies the
            /// three fields of this type.
            /// </summary>
            public static void fillInto(com.obrevel.xy.modules.player.data.props.PropsParam_10 source, PropsParam_10 target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                if (target.parentPropsParam_10 == null)
                {
                    target.parentPropsParam_10 = new PropsParam();
                }
                ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_10);
                target.rate = source.rate;
                target.round = source.round;
                target.buffId = source.buffId;
            }
        }

        /// <summary>
        /// Same layout as PropsParam_10: base part via parentPropsParam_11, then rate, round and
        /// buffId.
        /// </summary>
        public static class PropsParam_11Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.data.props.PropsParam_11 target, PropsParam_11 source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // A missing parent skips only the inherited fields; the three fields below are
                // still written.
                if (source.parentPropsParam_11 != null)
                {
                    ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_11);
                }
                target.rate = source.rate;
                target.round = source.round;
                target.buffId = source.buffId;
            }

            public static void fillInto(com.obrevel.xy.modules.player.data.props.PropsParam_11 source, PropsParam_11 target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // The parent is created on demand, so a new target gets the base part too.
                if (target.parentPropsParam_11 == null)
                {
                    target.parentPropsParam_11 = new PropsParam();
                }
                ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_11);
                target.rate = source.rate;
                target.round = source.round;
                target.buffId = source.buffId;
            }
        }

        /// <summary>
        /// Same layout as PropsParam_10, with the base part held in parentPropsParam_12.
        /// </summary>
        public static class PropsParam_12Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.data.props.PropsParam_12 target, PropsParam_12 source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                if (source.parentPropsParam_12 != null)
                {
                    ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_12);
                }
                target.rate = source.rate;
                target.round = source.round;
                target.buffId = source.buffId;
            }

            public static void fillInto(com.obrevel.xy.modules.player.data.props.PropsParam_12 source, PropsParam_12 target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // An existing parentPropsParam_12 is kept and overwritten field by field by the
                // base converter.
                if (target.parentPropsParam_12 == null)
                {
                    target.parentPropsParam_12 = new PropsParam();
                }
                ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_12);
                target.rate = source.rate;
                target.round = source.round;
                target.buffId = source.buffId;
            }
        }

        /// <summary>
        /// Same layout as PropsParam_10, with the base part held in parentPropsParam_13.
        /// </summary>
        public static class PropsParam_13Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.data.props.PropsParam_13 target, PropsParam_13 source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // With no parent message, only rate, round and buffId change on the target.
                if (source.parentPropsParam_13 != null)
                {
                    ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_13);
                }
                target.rate = source.rate;
                target.round = source.round;
                target.buffId = source.buffId;
            }

            public static void fillInto(com.obrevel.xy.modules.player.data.props.PropsParam_13 source, PropsParam_13 target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                if (target.parentPropsParam_13 == null)
                {
                    target.parentPropsParam_13 = new PropsParam();
                }
                ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_13);
                target.rate = source.rate;
                target.round = source.round;
                target.buffId = source.buffId;
            }
        }

        /// <summary>
        /// Like PropsParam_1, this adds a single hp field to the base part, which is kept in
        /// parentPropsParam_14.
        /// </summary>
        public static class PropsParam_14Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.data.props.PropsParam_14 target, PropsParam_14 source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // A null parent skips the base fields, but hp is overwritten regardless.
                if (source.parentPropsParam_14 != null)
                {
                    ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_14);
                }
                target.hp = source.hp;
            }

            public static void fillInto(com.obrevel.xy.modules.player.data.props.PropsParam_14 source, PropsParam_14 target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                if (target.parentPropsParam_14 == null)
                {
                    target.parentPropsParam_14 = new PropsParam();
                }
                ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_14);
                target.hp = source.hp;
            }
        }

        /// <summary>
        /// Adds a single mp field to the base part, which is kept in parentPropsParam_15;
        /// PropsParam_2 has the same shape.
        /// </summary>
        public static class PropsParam_15Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.data.props.PropsParam_15 target, PropsParam_15 source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                if (source.parentPropsParam_15 != null)
                {
                    ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_15);
                }
                target.mp = source.mp;
            }

            public static void fillInto(com.obrevel.xy.modules.player.data.props.PropsParam_15 source, PropsParam_15 target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // The parent is built on demand before the base converter writes into it, and mp
                // is copied afterwards.
                if (target.parentPropsParam_15 == null)
                {
                    target.parentPropsParam_15 = new PropsParam();
                }
                ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_15);
                target.mp = source.mp;
            }
        }

        /// <summary>
        /// Adds only buffId to the base part, which is kept in parentPropsParam_16.
        /// </summary>
        public static class PropsParam_16Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.data.props.PropsParam_16 target, PropsParam_16 source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                if (source.parentPropsParam_16 != null)
                {
                    ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_16);
                }
                // buffId is copied even when the parent part was absent.
                target.buffId = source.buffId;
            }

            public static void fillInto(com.obrevel.xy.modules.player.data.props.PropsParam_16 source, PropsParam_16 target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                if (target.parentPropsParam_16 == null)
                {
                    target.parentPropsParam_16 = new PropsParam();
                }
                ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_16);
                target.buffId = source.buffId;
            }
        }

        /// <summary>
        /// Has no fields of its own, so each direction only moves the base PropsParam part.
        /// </summary>
        public static class PropsParam_17Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.data.props.PropsParam_17 target, PropsParam_17 source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // With no parentPropsParam_17, this call leaves the target unchanged.
                if (source.parentPropsParam_17 != null)
                {
                    ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_17);
                }
            }

            public static void fillInto(com.obrevel.xy.modules.player.data.props.PropsParam_17 source, PropsParam_17 target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // A fresh target gets an empty parent created here, which the base converter then
                // fills.
                if (target.parentPropsParam_17 == null)
                {
                    target.parentPropsParam_17 = new PropsParam();
                }
                ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_17);
            }
        }

        /// <summary>
        /// Adds itemConfigId to the base part, which is kept in parentPropsParam_18.
        /// </summary>
        public static class PropsParam_18Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.data.props.PropsParam_18 target, PropsParam_18 source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                if (source.parentPropsParam_18 != null)
                {
                    ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_18);
                }
                // itemConfigId is overwritten whether or not the parent part was present.
                target.itemConfigId = source.itemConfigId;
            }

            public static void fillInto(com.obrevel.xy.modules.player.data.props.PropsParam_18 source, PropsParam_18 target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                if (target.parentPropsParam_18 == null)
                {
                    target.parentPropsParam_18 = new PropsParam();
                }
                ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_18);
                target.itemConfigId = source.itemConfigId;
            }
        }

        /// <summary>
        /// Adds fallItemId to the base part, which is kept in parentPropsParam_19.
        /// </summary>
        public static class PropsParam_19Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.data.props.PropsParam_19 target, PropsParam_19 source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                if (source.parentPropsParam_19 != null)
                {
                    ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_19);
                }
                target.fallItemId = source.fallItemId;
            }

            public static void fillInto(com.obrevel.xy.modules.player.data.props.PropsParam_19 source, PropsParam_19 target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // Ensures parentPropsParam_19 exists before the base converter fills it, then
                // copies fallItemId.
                if (target.parentPropsParam_19 == null)
                {
                    target.parentPropsParam_19 = new PropsParam();
                }
                ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_19);
                target.fallItemId = source.fallItemId;
            }
        }

        /// <summary>
        /// Same shape as PropsParam_15: the base part via parentPropsParam_2, then mp.
        /// </summary>
        public static class PropsParam_2Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.data.props.PropsParam_2 target, PropsParam_2 source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // Without the parent, only mp is written to the target.
                if (source.parentPropsParam_2 != null)
                {
                    ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_2);
                }
                target.mp = source.mp;
            }

            public static void fillInto(com.obrevel.xy.modules.player.data.props.PropsParam_2 source, PropsParam_2 target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                if (target.parentPropsParam_2 == null)
                {
                    target.parentPropsParam_2 = new PropsParam();
                }
                ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_2);
                target.mp = source.mp;
            }
        }

        /// <summary>
        /// Adds an int-to-int map, gradeMap, to the base part. On the message side the map is a
        /// list of MapObjectMessage entries, and each entry holds its key and its value as
        /// separately typed messages.
        /// </summary>
        public static class PropsParam_20Converter
        {
            /// <summary>
            /// Reads the base part, then rebuilds gradeMap as a new Dictionary. The map is only
            /// assigned after every entry has been decoded, so a failing entry leaves the target's
            /// previous gradeMap untouched, even though the base fields have already been written.
            /// </summary>
            public static void fillFrom(com.obrevel.xy.modules.player.data.props.PropsParam_20 target, PropsParam_20 source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                if (source.parentPropsParam_20 != null)
                {
                    ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_20);
                }
                // When the message has no gradeMap, the target keeps its existing map; it is
                // neither cleared nor set to an empty map.
                if (source.gradeMap != null)
                {
                    Dictionary<int, int> fieldGradeMap = new Dictionary<int, int>();
                    // Entries are processed in list order, which decides the outcome when two of
                    // them carry the same key.
                    foreach (MapObjectMessage fieldGradeMapItem in source.gradeMap)
                    {
                        object key = null;
                        object value = null;
                        if (fieldGradeMapItem.key != null)
                        {
                            GameObjectTypedMessage fieldMessage = fieldGradeMapItem.key;
                            // The key is decoded from its type id and data; the unboxing cast
                            // below only succeeds if this yields a boxed int.
                            key = ProtobufUtilsNet.parseFrom(fieldMessage.message_type_id, fieldMessage.message_data);
                        }
                        if (fieldGradeMapItem.value != null)
                        {
                            GameObjectTypedMessage fieldMessage = fieldGradeMapItem.value;
                            // The value is decoded here before the key is checked, so an entry
                            // with a missing key still has its value parsed before the exception
                            // is thrown.
                            value = ProtobufUtilsNet.parseFrom(fieldMessage.message_type_id, fieldMessage.message_data);
                        }
                        // An entry without a usable key cannot be stored, so the whole conversion
                        // stops; entries already decoded are dropped because the local map is
                        // never assigned.
                        if (key == null)
                            throw new IOException("parse data error");
                        // A missing value becomes 0, and the indexer lets a later entry with the
                        // same key overwrite an earlier one. For example, entries (3, 5), (3, 7)
                        // and (4, no value) give {3: 7, 4: 0}.
                        fieldGradeMap[(int)key] = value == null ? 0 : (int)value;
                    }
                    // The target receives the new Dictionary itself, not a copy of one it already
                    // held.
                    target.gradeMap = fieldGradeMap;
                }
            }

            /// <summary>
            /// Writes the base part into parentPropsParam_20, then turns each gradeMap pair into a
            /// MapObjectMessage with packed key and value messages, appended to the message's list.
            /// </summary>
            public static void fillInto(com.obrevel.xy.modules.player.data.props.PropsParam_20 source, PropsParam_20 target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // The parent message is created on demand and filled in place, as in the other
                // PropsParam_ converters.
                if (target.parentPropsParam_20 == null)
                {
                    target.parentPropsParam_20 = new PropsParam();
                }
                ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_20);
                // With a null gradeMap on the domain side, no entries are added and the target's
                // list is left as it is.
                if (source.gradeMap != null)
                {
                    // The map is cast to Dictionary<int, int>, so any other map type on the domain
                    // object throws InvalidCastException here, after the base part has been
                    // written.
                    Dictionary<int, int> fieldGradeMap = (Dictionary<int, int>)source.gradeMap;
                    // Entries are emitted in the dictionary's enumeration order, and the target
                    // list is not cleared first, so calling this twice on one target message
                    // repeats every pair.
                    foreach (KeyValuePair<int, int> fieldGradeMapItem in fieldGradeMap)
                    {
                        MapObjectMessage item = new MapObjectMessage();
                        // Key and value are each packed into a typed message; a key of 0 or a
                        // value of 0 is packed like any other int, so a 0 value is written out
                        // explicitly rather than left missing.
                        GameObjectTypedMessage keyMessage = ProtobufUtilsNet.packInto(fieldGradeMapItem.Key);
                        if (keyMessage == null)
                            throw new IOException("pack data error");
                        // A failure here throws after earlier pairs have already been added to
                        // target.gradeMap, leaving the list partly filled.
                        GameObjectTypedMessage valueMessage = ProtobufUtilsNet.packInto(fieldGradeMapItem.Value);
                        if (valueMessage == null)
                            throw new IOException("pack data error");
                        item.key = keyMessage;
                        item.value = valueMessage;
                        // Entries are added to the list the message already holds, so
                        // target.gradeMap must be non-null before the call or Add throws
                        // NullReferenceException.
                        target.gradeMap.Add(item);
                    }
                }
            }
        }
    }
}

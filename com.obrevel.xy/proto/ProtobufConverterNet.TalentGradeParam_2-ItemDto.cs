/*
 * Converts game data objects to and from their network messages: talent grade parameters, titles
 * and their unlock conditions, trick parameters, battle stats, chat lines, check-in results,
 * equipment with gems and extra properties, fashion notices and items. Each nested static
 * converter has fillFrom, which reads a message into a data object, and fillInto, which writes a
 * data object into a message. Both throw ArgumentNullException on a null argument before writing
 * anything. Subtypes keep their base fields in a separate parent message, and each converter calls
 * the parent's converter before copying its own fields, so a chain such as TitleUnlockCondition_1,
 * TitleUnlockCondition and LogicParamAdapter is walked from the base down. Lists are rebuilt as
 * new lists by fillFrom but appended to by fillInto, and the polymorphic title unlock condition
 * travels through ProtobufUtilsNet as a type id plus bytes.
 */
namespace com.obrevel.xy.proto {
    using Dto = com.obrevel.xy.modules.player.dto;
    using TalentData = com.obrevel.xy.modules.player.data.talent;
    using TitleData = com.obrevel.xy.modules.player.data.title;
    using TrickData = com.obrevel.xy.modules.player.data.trick;

    public partial class ProtobufConverterNet {
        /// <summary>
        /// Maps talent grade parameters of type 2 between the data object and the network message.
        /// fillFrom replaces the lists on the data object, while fillInto appends to the lists on
        /// the message.
        /// </summary>
        public static class TalentGradeParam_2Converter {
            /// <summary>
            /// Reads a TalentGradeParam_2 message into the data object. The parent fields go
            /// through TalentGradeParamConverter, then propertyId and effect are each rebuilt as a
            /// new List&lt;int&gt;. Source is checked before target, so when both are null the
            /// exception names source.
            /// </summary>
            public static void fillFrom(TalentData.TalentGradeParam_2 target, TalentGradeParam_2 source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // Parent fields are copied first, so the subtype's own fields below always get the
                // final say if a name is shared. A missing parent message is skipped and leaves
                // the inherited fields of target untouched.
                if (source.parentTalentGradeParam_2 != null) {
                    TalentGradeParamConverter.fillFrom(target, source.parentTalentGradeParam_2);
                }
                if (source.propertyId != null) {
                    var propertyIdList = new System.Collections.Generic.List<int>();
                    target.propertyId = propertyIdList;
                    // Each element is read through .Value, so a null entry in the message list
                    // throws InvalidOperationException and leaves target.propertyId holding only
                    // the items copied before it.
                    foreach(int? propertyIdItem in source.propertyId) {
                        // For example, a message list [3, 8] yields the data list [3, 8] in the
                        // same order, with the int? wrapper removed from each entry.
                        propertyIdList.Add(propertyIdItem.Value);
                    }
                }
                else {
                    // A missing list still yields a fresh empty list, so readers of
                    // target.propertyId never see null and never see a list left over from an
                    // earlier fill.
                    var propertyIdList = new System.Collections.Generic.List<int>();
                    target.propertyId = propertyIdList;
                }
                // effect follows the same rules as propertyId: a new list on every call, an empty
                // list when the message has none, and an InvalidOperationException on a null
                // element, with the earlier items already kept.
                if (source.effect != null) {
                    var effectList = new System.Collections.Generic.List<int>();
                    target.effect = effectList;
                    foreach(int? effectItem in source.effect) {
                        effectList.Add(effectItem.Value);
                    }
                }
                else {
                    var effectList = new System.Collections.Generic.List<int>();
                    target.effect = effectList;
                }
            }

            /// <summary>
            /// Writes the data object into the message. The parent part goes into
            /// parentTalentGradeParam_2 through TalentGradeParamConverter.fillInto, and then the
            /// two int lists are appended. This subtype adds only those lists, and everything else
            /// travels in the parent message.
            /// </summary>
            public static void fillInto(TalentData.TalentGradeParam_2 source, TalentGradeParam_2 target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // The parent message is created on demand so the parent converter always has
                // somewhere to write. An existing parent is reused and filled in place, not
                // replaced.
                if (target.parentTalentGradeParam_2 == null) {
                    target.parentTalentGradeParam_2 = new TalentGradeParam();
                }
                // The same data object feeds both the parent message and this subtype's own list
                // fields.
                TalentGradeParamConverter.fillInto(source, target.parentTalentGradeParam_2);
                // Items are appended to the list the message already holds, with no clearing, so
                // filling the same message twice doubles every entry. For example, two fills from
                // [4, 7] leave [4, 7, 4, 7]. This also relies on target.propertyId being non-null
                // before the call.
                if (source.propertyId != null) {
                    // fillFrom stores a List<int> in this field, so its items are ints. The loop
                    // widens each one to int? and unwraps it again, keeping the order.
                    foreach(int? propertyIdItem in source.propertyId) {
                        target.propertyId.Add(propertyIdItem.Value);
                    }
                }
                // effect is appended the same way. A null data list writes nothing and leaves the
                // message list as it was, without clearing it.
                if (source.effect != null) {
                    foreach(int? effectItem in source.effect) {
                        target.effect.Add(effectItem.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Maps talent grade parameters of type 3. After the parent step, both directions assign
        /// five fields directly, with no null checks on any of them.
        /// </summary>
        public static class TalentGradeParam_3Converter {
            /// <summary>
            /// A missing parent message leaves the inherited fields of target untouched, but the
            /// five own fields are always overwritten, even with message defaults.
            /// </summary>
            public static void fillFrom(TalentData.TalentGradeParam_3 target, TalentGradeParam_3 source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                if (source.parentTalentGradeParam_3 != null) {
                    TalentGradeParamConverter.fillFrom(target, source.parentTalentGradeParam_3);
                }
                // Scalar and reference fields are assigned directly. If effect is a reference
                // type, both objects then share it.
                target.buffId = source.buffId;
                target.round = source.round;
                target.probability = source.probability;
                target.effect = source.effect;
                target.failedEffect = source.failedEffect;
            }

            /// <summary>
            /// Unlike fillFrom, this direction always writes the parent. It creates
            /// parentTalentGradeParam_3 if it is absent and fills it, so the message always carries
            /// the base fields.
            /// </summary>
            public static void fillInto(TalentData.TalentGradeParam_3 source, TalentGradeParam_3 target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                if (target.parentTalentGradeParam_3 == null) {
                    target.parentTalentGradeParam_3 = new TalentGradeParam();
                }
                TalentGradeParamConverter.fillInto(source, target.parentTalentGradeParam_3);
                // These are assigned without a null check, so whatever the data object holds
                // replaces the message value, including null if the field type allows one.
                target.buffId = source.buffId;
                target.round = source.round;
                target.probability = source.probability;
                target.effect = source.effect;
                target.failedEffect = source.failedEffect;
            }
        }

        /// <summary>
        /// Maps a title, including its polymorphic unlock condition, between the data object and
        /// the network message.
        /// </summary>
        public static class TitleConverter {
            /// <summary>
            /// Reads a Title message. Scalars and strings are assigned directly, and the unlock
            /// condition is rebuilt from its packed form by ProtobufUtilsNet.parseFrom. Because the
            /// condition step can throw, a failure there leaves id, name, description, orderNo and
            /// logicId already overwritten but titleType unchanged.
            /// </summary>
            public static void fillFrom(TitleData.Title target, Title source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // id is copied first and without a condition in both directions.
                target.id = source.id;
                // fillFrom copies name and description even when they are null, whereas fillInto
                // skips nulls. So a round trip through the message can leave old strings in place
                // where the data object had null.
                target.name = source.name;
                target.description = source.description;
                target.orderNo = source.orderNo;
                target.logicId = source.logicId;
                // A condition that is not wrapped as GameObjectTypedMessage is skipped, and
                // target.titleUnlockCondition then keeps whatever value it held before.
                if (source.titleUnlockCondition != null && source.titleUnlockCondition is GameObjectTypedMessage) {
                    var gameObjectTypedMessage = (GameObjectTypedMessage)source.titleUnlockCondition;
                    // The condition is stored polymorphically as a type id plus serialized bytes.
                    // It is parsed back into the concrete subtype that the id selects.
                    object obj = ProtobufUtilsNet.parseFrom(gameObjectTypedMessage.message_type_id, gameObjectTypedMessage.message_data);
                    // A null parse result is turned into an IOException, so a broken or unknown
                    // condition fails the whole title rather than leaving a half-filled one.
                    if (obj == null) {
                        throw new System.IO.IOException("parse data error");
                    }
                    // The cast throws InvalidCastException if the parsed object is not a
                    // TitleUnlockCondition, for example when the type id names another message
                    // type.
                    target.titleUnlockCondition = (TitleData.TitleUnlockCondition)obj;
                }
                // titleType is written last in both directions, and only after the condition step
                // has finished without throwing.
                target.titleType = source.titleType;
            }

            /// <summary>
            /// Writes a Title into the message. No parent step runs here. The condition is packed
            /// into a GameObjectTypedMessage by ProtobufUtilsNet.packInto, and the fields are
            /// written in the same order that fillFrom reads them.
            /// </summary>
            public static void fillInto(TitleData.Title source, Title target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                target.id = source.id;
                // Null strings are not written, which leaves whatever the message already had for
                // that field.
                if (source.name != null) {
                    target.name = source.name;
                }
                if (source.description != null) {
                    target.description = source.description;
                }
                // orderNo and logicId are not null-checked and are always written.
                target.orderNo = source.orderNo;
                target.logicId = source.logicId;
                // A null condition is not written, so a reused message keeps its previous
                // condition. This matches fillFrom, which also leaves the data object's condition
                // alone when none arrives.
                if (source.titleUnlockCondition != null) {
                    // Packing is the reverse of parseFrom. It records the runtime type of the
                    // condition, so the concrete subtype survives the trip over the network.
                    GameObjectTypedMessage gameObjectTypedMessage = ProtobufUtilsNet.packInto(source.titleUnlockCondition);
                    // A failed pack throws instead of sending the title without its condition.
                    if (gameObjectTypedMessage == null) {
                        throw new System.IO.IOException("pack data error");
                    }
                    target.titleUnlockCondition = gameObjectTypedMessage;
                }
                target.titleType = source.titleType;
            }
        }

        /// <summary>
        /// Base unlock condition. The numbered subtypes below chain to it for the shared id and to
        /// LogicParamAdapter for the fields above that.
        /// </summary>
        public static class TitleUnlockConditionConverter {
            /// <summary>
            /// A missing parent message skips the LogicParamAdapter fields, but id is always
            /// overwritten, even with the message default.
            /// </summary>
            public static void fillFrom(TitleData.TitleUnlockCondition target, TitleUnlockCondition source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                if (source.parentTitleUnlockCondition != null) {
                    LogicParamAdapterConverter.fillFrom(target, source.parentTitleUnlockCondition);
                }
                target.id = source.id;
            }

            /// <summary>
            /// The data object is handed to LogicParamAdapterConverter.fillInto first and its id is
            /// copied afterwards. An existing parent message is reused and filled in place rather
            /// than replaced.
            /// </summary>
            public static void fillInto(TitleData.TitleUnlockCondition source, TitleUnlockCondition target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // A parent message is always present after fillInto, even when the data object
                // holds only defaults.
                if (target.parentTitleUnlockCondition == null) {
                    target.parentTitleUnlockCondition = new LogicParamAdapter();
                }
                LogicParamAdapterConverter.fillInto(source, target.parentTitleUnlockCondition);
                target.id = source.id;
            }
        }

        /// <summary>
        /// Condition type 1 adds playerGrade on top of TitleUnlockCondition. When every parent
        /// message is present, a full read walks three layers: the LogicParamAdapter fields, then
        /// the TitleUnlockCondition id, then playerGrade.
        /// </summary>
        public static class TitleUnlockCondition_1Converter {
            public static void fillFrom(TitleData.TitleUnlockCondition_1 target, TitleUnlockCondition_1 source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // The subtype's playerGrade is copied whether or not a parent message is present.
                if (source.parentTitleUnlockCondition_1 != null) {
                    TitleUnlockConditionConverter.fillFrom(target, source.parentTitleUnlockCondition_1);
                }
                target.playerGrade = source.playerGrade;
            }

            /// <summary>
            /// This direction always produces the full chain. It creates
            /// parentTitleUnlockCondition_1, whose fill in turn creates parentTitleUnlockCondition,
            /// before playerGrade is written.
            /// </summary>
            public static void fillInto(TitleData.TitleUnlockCondition_1 source, TitleUnlockCondition_1 target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                if (target.parentTitleUnlockCondition_1 == null) {
                    target.parentTitleUnlockCondition_1 = new TitleUnlockCondition();
                }
                TitleUnlockConditionConverter.fillInto(source, target.parentTitleUnlockCondition_1);
                target.playerGrade = source.playerGrade;
            }
        }

        /// <summary>
        /// Condition type 2 uses the same layering as type 1, with deposit as its only own field.
        /// </summary>
        public static class TitleUnlockCondition_2Converter {
            public static void fillFrom(TitleData.TitleUnlockCondition_2 target, TitleUnlockCondition_2 source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // Without a parent message, the id and LogicParamAdapter fields of target stay as
                // they were, and deposit is still overwritten.
                if (source.parentTitleUnlockCondition_2 != null) {
                    TitleUnlockConditionConverter.fillFrom(target, source.parentTitleUnlockCondition_2);
                }
                target.deposit = source.deposit;
            }

            /// <summary>
            /// Fills the base chain first, creating the parent message if it is missing, then sets
            /// deposit.
            /// </summary>
            public static void fillInto(TitleData.TitleUnlockCondition_2 source, TitleUnlockCondition_2 target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                if (target.parentTitleUnlockCondition_2 == null) {
                    target.parentTitleUnlockCondition_2 = new TitleUnlockCondition();
                }
                TitleUnlockConditionConverter.fillInto(source, target.parentTitleUnlockCondition_2);
                target.deposit = source.deposit;
            }
        }

        /// <summary>
        /// Condition type 3 uses the same layering, with petsTotal as its only own field.
        /// </summary>
        public static class TitleUnlockCondition_3Converter {
            public static void fillFrom(TitleData.TitleUnlockCondition_3 target, TitleUnlockCondition_3 source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // As with the other condition types, a missing parent skips the base fields, and
                // petsTotal is copied regardless.
                if (source.parentTitleUnlockCondition_3 != null) {
                    TitleUnlockConditionConverter.fillFrom(target, source.parentTitleUnlockCondition_3);
                }
                target.petsTotal = source.petsTotal;
            }

            /// <summary>
            /// Creates or reuses the parent message, fills the base chain through
            /// TitleUnlockConditionConverter.fillInto, then writes petsTotal.
            /// </summary>
            public static void fillInto(TitleData.TitleUnlockCondition_3 source, TitleUnlockCondition_3 target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                if (target.parentTitleUnlockCondition_3 == null) {
                    target.parentTitleUnlockCondition_3 = new TitleUnlockCondition();
                }
                TitleUnlockConditionConverter.fillInto(source, target.parentTitleUnlockCondition_3);
                target.petsTotal = source.petsTotal;
            }
        }

        /// <summary>
        /// Trick parameter type 1 is carried entirely by its TrickParam parent part.
        /// </summary>
        public static class TrickParam_1Converter {
            public static void fillFrom(TrickData.TrickParam_1 target, TrickParam_1 source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // This type adds no fields of its own; only the TrickParam parent part is carried.
                if (source.parentTrickParam_1 != null) {
                    TrickParamConverter.fillFrom(target, source.parentTrickParam_1);
                }
            }

            /// <summary>
            /// fillInto still creates parentTrickParam_1 when it is absent, so the message always
            /// carries a TrickParam part, even though this subtype has nothing of its own to add.
            /// </summary>
            public static void fillInto(TrickData.TrickParam_1 source, TrickParam_1 target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                if (target.parentTrickParam_1 == null) {
                    target.parentTrickParam_1 = new TrickParam();
                }
                TrickParamConverter.fillInto(source, target.parentTrickParam_1);
            }
        }

        /// <summary>
        /// Unlike TrickParam_1, this converter and those for types 3 and 4 make no parent call, so
        /// only the fields they list are transferred.
        /// </summary>
        public static class TrickParam_2Converter {
            /// <summary>
            /// Reads the message's buffId list into a new List&lt;int&gt; on target and touches no
            /// other field.
            /// </summary>
            public static void fillFrom(TrickData.TrickParam_2 target, TrickParam_2 source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // A missing buffId list becomes an empty list, so callers can iterate
                // target.buffId without a null check.
                if (source.buffId != null) {
                    var buffIdList = new System.Collections.Generic.List<int>();
                    target.buffId = buffIdList;
                    // A null element in the message list throws on .Value partway through the
                    // copy.
                    foreach(int? buffIdItem in source.buffId) {
                        buffIdList.Add(buffIdItem.Value);
                    }
                }
                else {
                    var buffIdList = new System.Collections.Generic.List<int>();
                    target.buffId = buffIdList;
                }
            }

            /// <summary>
            /// Appends each buffId in order. With a null data list nothing is written, and the
            /// message list stays as it was.
            /// </summary>
            public static void fillInto(TrickData.TrickParam_2 source, TrickParam_2 target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // Entries are appended to target.buffId without clearing it, so the message should
                // be fresh or empty; otherwise the ids are duplicated.
                if (source.buffId != null) {
                    foreach(int? buffIdItem in source.buffId) {
                        // For example, data [11, 12] written into a message list that already
                        // holds [5] gives [5, 11, 12].
                        target.buffId.Add(buffIdItem.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Type 3 carries two lists, effect as strings and propertyId as ints, which are handled
        /// independently of each other in both directions.
        /// </summary>
        public static class TrickParam_3Converter {
            public static void fillFrom(TrickData.TrickParam_3 target, TrickParam_3 source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                if (source.effect != null) {
                    var effectList = new System.Collections.Generic.List<string>();
                    target.effect = effectList;
                    // Strings are copied by reference, and a null entry is kept as null, unlike
                    // the int lists, which throw on a null entry.
                    foreach(string effectItem in source.effect) {
                        effectList.Add(effectItem);
                    }
                }
                else {
                    var effectList = new System.Collections.Generic.List<string>();
                    target.effect = effectList;
                }
                // propertyId follows the int-list rule: a new list, an empty one when the message
                // has none, and .Value on each entry, so a null entry throws.
                if (source.propertyId != null) {
                    var propertyIdList = new System.Collections.Generic.List<int>();
                    target.propertyId = propertyIdList;
                    foreach(int? propertyIdItem in source.propertyId) {
                        propertyIdList.Add(propertyIdItem.Value);
                    }
                }
                else {
                    var propertyIdList = new System.Collections.Generic.List<int>();
                    target.propertyId = propertyIdList;
                }
            }

            /// <summary>
            /// effect is appended before propertyId. If the propertyId step throws, the message
            /// already holds the new effect entries.
            /// </summary>
            public static void fillInto(TrickData.TrickParam_3 source, TrickParam_3 target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // Both lists on the message must already exist, because the loop only appends to
                // them.
                if (source.effect != null) {
                    foreach(string effectItem in source.effect) {
                        // String entries are passed to Add as they are, including any null entry.
                        target.effect.Add(effectItem);
                    }
                }
                if (source.propertyId != null) {
                    foreach(int? propertyIdItem in source.propertyId) {
                        target.propertyId.Add(propertyIdItem.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Type 4 holds only the skillAiType int list, with the same rules as the other int lists
        /// here: replaced on read, appended on write.
        /// </summary>
        public static class TrickParam_4Converter {
            public static void fillFrom(TrickData.TrickParam_4 target, TrickParam_4 source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // A missing skillAiType list becomes an empty list rather than null.
                if (source.skillAiType != null) {
                    var skillAiTypeList = new System.Collections.Generic.List<int>();
                    target.skillAiType = skillAiTypeList;
                    // Each element is unwrapped with .Value, so a null one throws
                    // InvalidOperationException after the earlier ones are already in the new
                    // list.
                    foreach(int? skillAiTypeItem in source.skillAiType) {
                        skillAiTypeList.Add(skillAiTypeItem.Value);
                    }
                }
                else {
                    var skillAiTypeList = new System.Collections.Generic.List<int>();
                    target.skillAiType = skillAiTypeList;
                }
            }

            public static void fillInto(TrickData.TrickParam_4 source, TrickParam_4 target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // A null data list writes nothing. A non-null one is appended item by item in
                // order, so [1, 2] added to an empty message list gives [1, 2].
                if (source.skillAiType != null) {
                    foreach(int? skillAiTypeItem in source.skillAiType) {
                        target.skillAiType.Add(skillAiTypeItem.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Copies every battle stat field one to one in both directions. A field added to one side
        /// must be added to both methods, or it is silently dropped on that path.
        /// </summary>
        public static class BattlePropertiesDtoConverter {
            /// <summary>
            /// Copies the stats from the message into the DTO in a fixed order. Every listed field
            /// is overwritten by plain assignment on each call, with no per-field null check.
            /// </summary>
            public static void fillFrom(Dto.BattlePropertiesDto target, BattlePropertiesDto source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // No relation between pairs such as hp and maxHp, or mp and maxMp, is checked, and
                // each value passes through unchanged.
                target.hp = source.hp;
                target.maxHp = source.maxHp;
                target.mp = source.mp;
                target.maxMp = source.maxMp;
                target.weapon = source.weapon;
                target.phyAttack = source.phyAttack;
                target.phyDefense = source.phyDefense;
                target.phyCritRate = source.phyCritRate;
                target.phyHitRate = source.phyHitRate;
                target.phyDodgeRate = source.phyDodgeRate;
                target.magicAttack = source.magicAttack;
                target.magicDefense = source.magicDefense;
                target.magicCritRate = source.magicCritRate;
                target.magicHitRate = source.magicHitRate;
                target.magicDodgeRate = source.magicDodgeRate;
                // The rate and strength fields that follow are copied one to one with no scaling
                // or clamping.
                target.batterRate = source.batterRate;
                target.treatment = source.treatment;
                target.blockRate = source.blockRate;
                target.parryRate = source.parryRate;
                target.actionSpeed = source.actionSpeed;
                target.squelchRate = source.squelchRate;
                target.squelchStrengthen = source.squelchStrengthen;
                // The field name is reoundPercent on both sides and must keep that spelling to
                // match.
                target.reoundPercent = source.reoundPercent;
                target.absorbPercent = source.absorbPercent;
                // Each element (ice, fire, thunder and toxin) comes as a trio of base, Deepen and
                // Defense fields, and the trios are copied side by side.
                target.ice = source.ice;
                target.iceDeepen = source.iceDeepen;
                target.iceDefense = source.iceDefense;
                target.fire = source.fire;
                target.fireDeepen = source.fireDeepen;
                target.fireDefense = source.fireDefense;
                target.thunder = source.thunder;
                target.thunderDeepen = source.thunderDeepen;
                target.thunderDefense = source.thunderDefense;
                target.toxin = source.toxin;
                target.toxinDeepen = source.toxinDeepen;
                target.toxinDefense = source.toxinDefense;
                target.phy = source.phy;
                // The fields from phy through batter are copied the same way, with no extra
                // handling.
                target.chaos = source.chaos;
                target.lethargy = source.lethargy;
                target.frantic = source.frantic;
                target.petrifaction = source.petrifaction;
                target.demon = source.demon;
                target.batter = source.batter;
            }

            /// <summary>
            /// Uses the same fields in the same order as fillFrom, assigned without null checks, so
            /// the message receives the DTO's values as they are.
            /// </summary>
            public static void fillInto(Dto.BattlePropertiesDto source, BattlePropertiesDto target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                target.hp = source.hp;
                target.maxHp = source.maxHp;
                target.mp = source.mp;
                target.maxMp = source.maxMp;
                target.weapon = source.weapon;
                target.phyAttack = source.phyAttack;
                target.phyDefense = source.phyDefense;
                target.phyCritRate = source.phyCritRate;
                target.phyHitRate = source.phyHitRate;
                target.phyDodgeRate = source.phyDodgeRate;
                target.magicAttack = source.magicAttack;
                target.magicDefense = source.magicDefense;
                target.magicCritRate = source.magicCritRate;
                target.magicHitRate = source.magicHitRate;
                target.magicDodgeRate = source.magicDodgeRate;
                target.batterRate = source.batterRate;
                target.treatment = source.treatment;
                target.blockRate = source.blockRate;
                target.parryRate = source.parryRate;
                target.actionSpeed = source.actionSpeed;
                target.squelchRate = source.squelchRate;
                target.squelchStrengthen = source.squelchStrengthen;
                target.reoundPercent = source.reoundPercent;
                target.absorbPercent = source.absorbPercent;
                target.ice = source.ice;
                target.iceDeepen = source.iceDeepen;
                target.iceDefense = source.iceDefense;
                target.fire = source.fire;
                target.fireDeepen = source.fireDeepen;
                target.fireDefense = source.fireDefense;
                target.thunder = source.thunder;
                target.thunderDeepen = source.thunderDeepen;
                target.thunderDefense = source.thunderDefense;
                target.toxin = source.toxin;
                target.toxinDeepen = source.toxinDeepen;
                target.toxinDefense = source.toxinDefense;
                target.phy = source.phy;
                target.chaos = source.chaos;
                target.lethargy = source.lethargy;
                target.frantic = source.frantic;
                target.petrifaction = source.petrifaction;
                target.demon = source.demon;
                target.batter = source.batter;
            }
        }

        /// <summary>
        /// Maps one chat line: speaker and listener ids and names, the message text, the channel
        /// type, and the VIP, GM and guide fields for both parties.
        /// </summary>
        public static class ChannelTalkConverter {
            public static void fillFrom(Dto.ChannelTalk target, ChannelTalk source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // In this direction fields are copied as they stand, nulls included. The reverse
                // direction skips null strings instead.
                target.sayerId = source.sayerId;
                target.sayerName = source.sayerName;
                target.message = source.message;
                target.channelType = source.channelType;
                target.listenerId = source.listenerId;
                target.listenerName = source.listenerName;
                // The VIP, GM and guide fields for both parties are assigned without checks in
                // both directions.
                target.sayerVipId = source.sayerVipId;
                target.listenerVipId = source.listenerVipId;
                target.sayerGm = source.sayerGm;
                target.listenerGm = source.listenerGm;
                target.sayerGuide = source.sayerGuide;
                target.listenerGuide = source.listenerGuide;
            }

            /// <summary>
            /// Writes a chat line into the message. The string fields are written only when set,
            /// and the remaining fields are always written.
            /// </summary>
            public static void fillInto(Dto.ChannelTalk source, ChannelTalk target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // Null strings are skipped, so reusing a message keeps the previous speaker's
                // values in any field the new line leaves null.
                if (source.sayerId != null) {
                    target.sayerId = source.sayerId;
                }
                if (source.sayerName != null) {
                    target.sayerName = source.sayerName;
                }
                if (source.message != null) {
                    target.message = source.message;
                }
                target.channelType = source.channelType;
                // For example, filling a reused message with a line whose listenerId is null,
                // after a line that had one, leaves the earlier listenerId in place.
                if (source.listenerId != null) {
                    target.listenerId = source.listenerId;
                }
                if (source.listenerName != null) {
                    target.listenerName = source.listenerName;
                }
                // These fields have no null check, so each fill overwrites them.
                target.sayerVipId = source.sayerVipId;
                target.listenerVipId = source.listenerVipId;
                target.sayerGm = source.sayerGm;
                target.listenerGm = source.listenerGm;
                target.sayerGuide = source.sayerGuide;
                target.listenerGuide = source.listenerGuide;
            }
        }

        /// <summary>
        /// Copies the single success field in both directions, and nothing else is carried.
        /// </summary>
        public static class CheckInResultDtoConverter {
            public static void fillFrom(Dto.CheckInResultDto target, CheckInResultDto source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                target.success = source.success;
            }

            public static void fillInto(Dto.CheckInResultDto source, CheckInResultDto target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                target.success = source.success;
            }
        }

        /// <summary>
        /// Maps one embedded gem: its optional extraProperty, its position and its gemId.
        /// </summary>
        public static class EmbedGemProertyDtoConverter {
            public static void fillFrom(Dto.EmbedGemProertyDto target, EmbedGemProertyDto source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // Extra property is converted into a new object each time. When the source has
                // none, target.extraProperty is left as it was, not cleared.
                if (source.extraProperty != null) {
                    var extraPropertyNet = new Dto.ExtraPropertyDto();
                    // The nested object is fully filled before it is attached, so
                    // target.extraProperty never points at a half-filled object if
                    // ExtraPropertyDtoConverter throws.
                    ExtraPropertyDtoConverter.fillFrom(extraPropertyNet, source.extraProperty);
                    target.extraProperty = extraPropertyNet;
                }
                // position and gemId are always copied, after the nested step.
                target.position = source.position;
                target.gemId = source.gemId;
            }

            public static void fillInto(Dto.EmbedGemProertyDto source, EmbedGemProertyDto target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // A fresh message object is built for the extra property rather than filling one
                // the target may already hold.
                if (source.extraProperty != null) {
                    var extraProperty = new ExtraPropertyDto();
                    // Same pattern as fillFrom: the new message is filled first and attached only
                    // after that fill completes.
                    ExtraPropertyDtoConverter.fillInto(source.extraProperty, extraProperty);
                    target.extraProperty = extraProperty;
                }
                target.position = source.position;
                target.gemId = source.gemId;
            }
        }

        /// <summary>
        /// Maps a piece of equipment: its GeneralResponse parent part, uniqueId, an optional
        /// EquipmentExtraDto and equipmentId. EquipmentExtraDtoConverter in turn walks the extra
        /// properties and gems beneath it.
        /// </summary>
        public static class EquipmentDtoConverter {
            public static void fillFrom(Dto.EquipmentDto target, EquipmentDto source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // Equipment inherits from GeneralResponse, so the response fields are copied first
                // and the equipment fields follow.
                if (source.parentEquipmentDto != null) {
                    GeneralResponseConverter.fillFrom(target, source.parentEquipmentDto);
                }
                // uniqueId is taken as it is, including null, whereas fillInto skips a null
                // uniqueId.
                target.uniqueId = source.uniqueId;
                // A nested extra block is copied only when present; otherwise the old
                // target.equipmentExtraDto stays as it was.
                if (source.equipmentExtraDto != null) {
                    var equipmentExtraDtoNet = new Dto.EquipmentExtraDto();
                    // The extra block brings in its own GeneralResponse parent, its property list
                    // and its gem list, so one call here can convert a whole equipment tree.
                    EquipmentExtraDtoConverter.fillFrom(equipmentExtraDtoNet, source.equipmentExtraDto);
                    target.equipmentExtraDto = equipmentExtraDtoNet;
                }
                target.equipmentId = source.equipmentId;
            }

            /// <summary>
            /// Uses the same order as fillFrom: the parent part, then uniqueId, the extra block and
            /// equipmentId.
            /// </summary>
            public static void fillInto(Dto.EquipmentDto source, EquipmentDto target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                if (target.parentEquipmentDto == null) {
                    // The parent message is created only when missing and is reused on later fills
                    // of the same message.
                    target.parentEquipmentDto = new GeneralResponse();
                }
                GeneralResponseConverter.fillInto(source, target.parentEquipmentDto);
                // A null uniqueId is not written, so the message keeps its earlier or default
                // value.
                if (source.uniqueId != null) {
                    target.uniqueId = source.uniqueId;
                }
                if (source.equipmentExtraDto != null) {
                    // Because this message object is new on each call, the appends in
                    // EquipmentExtraDtoConverter.fillInto start from a new EquipmentExtraDto each
                    // time, so repeated EquipmentDto fills do not pile up old properties or gems.
                    var equipmentExtraDto = new EquipmentExtraDto();
                    EquipmentExtraDtoConverter.fillInto(source.equipmentExtraDto, equipmentExtraDto);
                    target.equipmentExtraDto = equipmentExtraDto;
                }
                target.equipmentId = source.equipmentId;
            }
        }

        /// <summary>
        /// Carries an equipment's extra state: the GeneralResponse parent part, the extra property
        /// list, the embedded gem list, and the star, hole, refine and nimbus values.
        /// </summary>
        public static class EquipmentExtraDtoConverter {
            public static void fillFrom(Dto.EquipmentExtraDto target, EquipmentExtraDto source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                if (source.parentEquipmentExtraDto != null) {
                    GeneralResponseConverter.fillFrom(target, source.parentEquipmentExtraDto);
                }
                // Each item is converted into a new data object, so the result shares no objects
                // with the message.
                if (source.extraPropertyList != null) {
                    var extraPropertyListList = new System.Collections.Generic.List<Dto.ExtraPropertyDto>();
                    target.extraPropertyList = extraPropertyListList;
                    // A null item in the message list is passed to
                    // ExtraPropertyDtoConverter.fillFrom, which throws ArgumentNullException for
                    // it after the earlier items are already in the new list.
                    foreach(ExtraPropertyDto extraPropertyListItem in source.extraPropertyList) {
                        var extraPropertyListItemNet = new Dto.ExtraPropertyDto();
                        ExtraPropertyDtoConverter.fillFrom(extraPropertyListItemNet, extraPropertyListItem);
                        extraPropertyListList.Add(extraPropertyListItemNet);
                    }
                }
                else {
                    var extraPropertyListList = new System.Collections.Generic.List<Dto.ExtraPropertyDto>();
                    target.extraPropertyList = extraPropertyListList;
                }
                // The gem list follows the same rule: missing becomes empty, and each gem is
                // deep-converted together with its extra property.
                if (source.embedGemList != null) {
                    var embedGemListList = new System.Collections.Generic.List<Dto.EmbedGemProertyDto>();
                    target.embedGemList = embedGemListList;
                    // Gems work the same way: EmbedGemProertyDtoConverter.fillFrom throws on a
                    // null gem, and each gem's extraProperty is converted inside that call.
                    foreach(EmbedGemProertyDto embedGemListItem in source.embedGemList) {
                        var embedGemListItemNet = new Dto.EmbedGemProertyDto();
                        EmbedGemProertyDtoConverter.fillFrom(embedGemListItemNet, embedGemListItem);
                        embedGemListList.Add(embedGemListItemNet);
                    }
                }
                else {
                    var embedGemListList = new System.Collections.Generic.List<Dto.EmbedGemProertyDto>();
                    target.embedGemList = embedGemListList;
                }
                // The scalar fields are set only after both lists, so a throw during list
                // conversion leaves the old star and count values on target.
                target.starId = source.starId;
                target.highStar = source.highStar;
                target.lowStar = source.lowStar;
                target.holeCount = source.holeCount;
                target.refineCount = source.refineCount;
                target.nimbus = source.nimbus;
            }

            /// <summary>
            /// Keeps the same order as fillFrom: the parent part, the property list, the gem list,
            /// then the scalars.
            /// </summary>
            public static void fillInto(Dto.EquipmentExtraDto source, EquipmentExtraDto target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                if (target.parentEquipmentExtraDto == null) {
                    target.parentEquipmentExtraDto = new GeneralResponse();
                }
                GeneralResponseConverter.fillInto(source, target.parentEquipmentExtraDto);
                // Converted items are appended to the lists on the message, which must be non-null
                // and are not cleared first. Filling twice duplicates both the properties and the
                // gems.
                if (source.extraPropertyList != null) {
                    // For example, two properties in the DTO become two new ExtraPropertyDto
                    // messages added after any already in target.extraPropertyList. A null DTO
                    // item throws ArgumentNullException from ExtraPropertyDtoConverter.fillInto.
                    foreach(Dto.ExtraPropertyDto extraPropertyListItem in source.extraPropertyList) {
                        var extraPropertyListItemNet = new ExtraPropertyDto();
                        ExtraPropertyDtoConverter.fillInto(extraPropertyListItem, extraPropertyListItemNet);
                        target.extraPropertyList.Add(extraPropertyListItemNet);
                    }
                }
                if (source.embedGemList != null) {
                    foreach(Dto.EmbedGemProertyDto embedGemListItem in source.embedGemList) {
                        // Each gem message is built complete, including its own extra property,
                        // before it is added to the list.
                        var embedGemListItemNet = new EmbedGemProertyDto();
                        EmbedGemProertyDtoConverter.fillInto(embedGemListItem, embedGemListItemNet);
                        target.embedGemList.Add(embedGemListItemNet);
                    }
                }
                // As in fillFrom, the scalars come last, so they are not written if either list
                // step throws.
                target.starId = source.starId;
                target.highStar = source.highStar;
                target.lowStar = source.lowStar;
                target.holeCount = source.holeCount;
                target.refineCount = source.refineCount;
                target.nimbus = source.nimbus;
            }
        }

        /// <summary>
        /// Leaf converter used by both the gem and the equipment extra converters. It copies id and
        /// effect directly in both directions, with no nested objects or lists.
        /// </summary>
        public static class ExtraPropertyDtoConverter {
            public static void fillFrom(Dto.ExtraPropertyDto target, ExtraPropertyDto source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                target.id = source.id;
                // effect is assigned without a null check in either direction.
                target.effect = source.effect;
            }

            public static void fillInto(Dto.ExtraPropertyDto source, ExtraPropertyDto target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                target.id = source.id;
                target.effect = source.effect;
            }
        }

        /// <summary>
        /// Maps a fashion change notice made of playerFashionId, opType and mountId.
        /// </summary>
        public static class FashionNotifyConverter {
            public static void fillFrom(Dto.FashionNotify target, FashionNotify source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // All three fields are copied as they stand in this direction, and only fillInto
                // treats a null playerFashionId differently.
                target.playerFashionId = source.playerFashionId;
                target.opType = source.opType;
                target.mountId = source.mountId;
            }

            public static void fillInto(Dto.FashionNotify source, FashionNotify target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // A null playerFashionId is not written, so the message keeps its earlier value
                // for it.
                if (source.playerFashionId != null) {
                    target.playerFashionId = source.playerFashionId;
                }
                // opType and mountId are not null-checked and are always written.
                target.opType = source.opType;
                target.mountId = source.mountId;
            }
        }

        /// <summary>
        /// Copies itemId and itemCount in both directions with no checks, so a count of zero or
        /// below passes through unchanged.
        /// </summary>
        public static class ItemDtoConverter {
            public static void fillFrom(Dto.ItemDto target, ItemDto source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                target.itemId = source.itemId;
                target.itemCount = source.itemCount;
            }

            public static void fillInto(Dto.ItemDto source, ItemDto target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // Same two fields as fillFrom, assigned in the same order.
                target.itemId = source.itemId;
                target.itemCount = source.itemCount;
            }
        }
    }
}

/*
 * Copies game configuration and item records field by field between the protobuf message classes
 * of this namespace and the matching model classes under the player data namespace, with one
 * nested static converter per record type. Converters pair fillFrom, which reads a message into a
 * model, with fillInto, which writes a model into a message; the caller creates both objects and
 * passes them in. Nested records go through other converters: the item converter handles the
 * parent part of gems and props, and the round customer converter handles each monster entry. The
 * two directions treat lists and nullable fields differently: fillFrom replaces each list with a
 * fresh copy and assigns fields as they are, while fillInto appends to the message's existing
 * lists and skips null fields. Props parameters arrive as a typed message of an id and raw bytes
 * and are parsed through ProtobufUtilsNet before being stored on the model.
 */
namespace com.obrevel.xy.proto {
using TSEncoding = System.Text.UTF8Encoding; 

public partial class ProtobufConverterNet {
    #region EquipmentStarConverter
    /// <summary>
    /// Both methods copy the same thirteen fields by plain assignment, with no lists, strings
    /// checked for null or nested records, so the two directions mirror each other exactly and a
    /// new field has to be added to both.
    /// </summary>
    public static class EquipmentStarConverter {
        /// <summary>
        /// Reads a message into a model. The argument order is target first and source second, the
        /// reverse of fillInto. Source is checked before target, so when both are null the source
        /// check is the one that throws.
        /// </summary>
        public static void fillFrom(com.obrevel.xy.modules.player.data.EquipmentStar target, EquipmentStar source) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            // Each value is assigned as it is, with no range check or conversion, so whatever the
            // message holds replaces the model's value.
            target.id = source.id;
            target.propsId = source.propsId;
            target.propsAmount = source.propsAmount;
            target.successRate = source.successRate;
            target.factor = source.factor;
            target.failToId = source.failToId;
            target.itemConfigId = source.itemConfigId;
            target.high = source.high;
            target.low = source.low;
            target.fixValue = source.fixValue;
            target.silver = source.silver;
            target.plusHoleCount = source.plusHoleCount;
            target.mixStarConsume = source.mixStarConsume;

        }

        /// <summary>
        /// Writes a model into a message using the same field list as fillFrom. Here the source
        /// comes first and the target second.
        /// </summary>
        public static void fillInto(com.obrevel.xy.modules.player.data.EquipmentStar source, EquipmentStar target) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            // These assignments have no null guards, unlike the string-like fields in converters
            // further down, so every field of the message is overwritten.
            target.id = source.id;
            target.propsId = source.propsId;
            target.propsAmount = source.propsAmount;
            target.successRate = source.successRate;
            target.factor = source.factor;
            target.failToId = source.failToId;
            target.itemConfigId = source.itemConfigId;
            target.high = source.high;
            target.low = source.low;
            target.fixValue = source.fixValue;
            target.silver = source.silver;
            target.plusHoleCount = source.plusHoleCount;
            target.mixStarConsume = source.mixStarConsume;

        }

    }
    #endregion

    #region ExpGradeConverter
    /// <summary>
    /// Six fields are copied by assignment in each direction, and the two method bodies are the
    /// same apart from which side is read.
    /// </summary>
    public static class ExpGradeConverter {
        public static void fillFrom(com.obrevel.xy.modules.player.data.ExpGrade target, ExpGrade source) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            // The id and the level data are copied together, so a model filled here takes all of
            // its identity from the message.
            target.id = source.id;
            target.needExp = source.needExp;
            target.maxPoint = source.maxPoint;
            target.talentPoint = source.talentPoint;
            target.maxFriendCount = source.maxFriendCount;
            target.challengeExpFactor = source.challengeExpFactor;

        }

        public static void fillInto(com.obrevel.xy.modules.player.data.ExpGrade source, ExpGrade target) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            target.id = source.id;
            target.needExp = source.needExp;
            target.maxPoint = source.maxPoint;
            target.talentPoint = source.talentPoint;
            target.maxFriendCount = source.maxFriendCount;
            target.challengeExpFactor = source.challengeExpFactor;

        }

    }
    #endregion

    #region FallGroupConverter
    /// <summary>
    /// A fall group carries three integer lists next to its plain fields, and the lists are where
    /// the two directions part ways: fillFrom rebuilds each list, while fillInto appends to the one
    /// already on the message.
    /// </summary>
    public static class FallGroupConverter {
        public static void fillFrom(com.obrevel.xy.modules.player.data.FallGroup target, FallGroup source) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            target.id = source.id;
            // The description is assigned even when it is null, so a null in the message clears
            // the model's value. fillInto, by contrast, skips a null description.
            target.description = source.description;
            // A new list is created and assigned before it is filled, so the model never shares
            // the message's list and any list the model held before is dropped. Example: a source
            // fallItemId of [3, 5] gives a new target list [3, 5], whatever the target held
            // earlier.
            if (source.fallItemId != null) {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.fallItemId = itemList;
                foreach (int item in source.fallItemId) {
                    itemList.Add(item);
                }
            } else {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.fallItemId = itemList;
            }

            // fallItemRate is copied on its own, separately from fallItemId; the converter neither
            // compares the two lengths nor pairs their elements.
            if (source.fallItemRate != null) {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.fallItemRate = itemList;
                foreach (int item in source.fallItemRate) {
                    itemList.Add(item);
                }
            } else {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.fallItemRate = itemList;
            }

            target.refreshable = source.refreshable;
            target.refreshFee = source.refreshFee;
            // drawPrices follows the same rebuild rule: the elements are copied when present, and
            // an empty list is assigned when the source is null.
            if (source.drawPrices != null) {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.drawPrices = itemList;
                foreach (int item in source.drawPrices) {
                    itemList.Add(item);
                }
            } else {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.drawPrices = itemList;
            }

        }

        /// <summary>
        /// Writes a model into a message. Lists are appended to the target's existing lists, not
        /// replaced, so those lists must already exist on the message, and they mirror the model
        /// only if they start empty. Example: a model fallItemId of [3, 5] written into a message
        /// that already holds [3, 5] leaves [3, 5, 3, 5].
        /// </summary>
        public static void fillInto(com.obrevel.xy.modules.player.data.FallGroup source, FallGroup target) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            target.id = source.id;
            // A null description is skipped, so the message keeps whatever value it already had
            // instead of being assigned null.
            if (source.description != null) {
                target.description = source.description;
            }

            // A null model list adds nothing. Otherwise each element is added through
            // target.fallItemId, so if that list were null the first Add would throw a
            // NullReferenceException.
            if (source.fallItemId != null) {
                foreach (int item in source.fallItemId) {
                    target.fallItemId.Add(item);
                }
            }

            if (source.fallItemRate != null) {
                foreach (int item in source.fallItemRate) {
                    target.fallItemRate.Add(item);
                }
            }

            // The plain fields between the lists are always assigned, even when the surrounding
            // list blocks add nothing.
            target.refreshable = source.refreshable;
            target.refreshFee = source.refreshFee;
            if (source.drawPrices != null) {
                foreach (int item in source.drawPrices) {
                    target.drawPrices.Add(item);
                }
            }

        }

    }
    #endregion

    #region FallItemConverter
    /// <summary>
    /// A fall item holds four lists, three of ints and one of bools, plus an id and a description.
    /// It follows the same copy rules as the fall group converter.
    /// </summary>
    public static class FallItemConverter {
        public static void fillFrom(com.obrevel.xy.modules.player.data.FallItem target, FallItem source) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            target.id = source.id;
            // Assigned even when null, so the model's description always matches the message after
            // fillFrom.
            target.description = source.description;
            // itemId, itemCount and itemRate are each copied into a fresh list on their own;
            // nothing checks that they have the same length.
            if (source.itemId != null) {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.itemId = itemList;
                foreach (int item in source.itemId) {
                    itemList.Add(item);
                }
            } else {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.itemId = itemList;
            }

            if (source.itemCount != null) {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.itemCount = itemList;
                foreach (int item in source.itemCount) {
                    itemList.Add(item);
                }
            } else {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.itemCount = itemList;
            }

            if (source.itemRate != null) {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.itemRate = itemList;
                foreach (int item in source.itemRate) {
                    itemList.Add(item);
                }
            } else {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.itemRate = itemList;
            }

            // The bool list follows the same pattern: the values are copied when the source list
            // exists, and an empty list is assigned otherwise.
            if (source.showable != null) {
                System.Collections.Generic.List<bool> itemList = new System.Collections.Generic.List<bool>();
                target.showable = itemList;
                foreach (bool item in source.showable) {
                    itemList.Add(item);
                }
            } else {
                System.Collections.Generic.List<bool> itemList = new System.Collections.Generic.List<bool>();
                target.showable = itemList;
            }

        }

        /// <summary>
        /// Appends each model list onto the message's matching list, so the message lists must be
        /// non-null, and empty if the result is to match the model exactly.
        /// </summary>
        public static void fillInto(com.obrevel.xy.modules.player.data.FallItem source, FallItem target) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            target.id = source.id;
            // A null model description leaves the message's description untouched.
            if (source.description != null) {
                target.description = source.description;
            }

            // Each of the four lists is appended independently, and a null model list is skipped
            // without touching the message list.
            if (source.itemId != null) {
                foreach (int item in source.itemId) {
                    target.itemId.Add(item);
                }
            }

            if (source.itemCount != null) {
                foreach (int item in source.itemCount) {
                    target.itemCount.Add(item);
                }
            }

            if (source.itemRate != null) {
                foreach (int item in source.itemRate) {
                    target.itemRate.Add(item);
                }
            }

            // The bool values are added one at a time in model order, after any values the message
            // list already held.
            if (source.showable != null) {
                foreach (bool item in source.showable) {
                    target.showable.Add(item);
                }
            }

        }

    }
    #endregion

    #region FashionConverter
    /// <summary>
    /// A fashion record has only single-value fields, so the two directions differ only in the null
    /// checks fillInto applies to name, description, style and icon.
    /// </summary>
    public static class FashionConverter {
        public static void fillFrom(com.obrevel.xy.modules.player.data.Fashion target, Fashion source) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            target.id = source.id;
            // name, description, style and icon are assigned even when null, so the model copies
            // the message's nulls as well.
            target.name = source.name;
            target.description = source.description;
            target.style = source.style;
            target.icon = source.icon;
            target.deadline = source.deadline;

        }

        public static void fillInto(com.obrevel.xy.modules.player.data.Fashion source, Fashion target) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            target.id = source.id;
            // Each of these four fields is written only when it is non-null, so a null in the
            // model leaves the message's current value; id and deadline are always copied.
            if (source.name != null) {
                target.name = source.name;
            }

            if (source.description != null) {
                target.description = source.description;
            }

            if (source.style != null) {
                target.style = source.style;
            }

            if (source.icon != null) {
                target.icon = source.icon;
            }

            target.deadline = source.deadline;

        }

    }
    #endregion

    #region FunctionOpenConverter
    /// <summary>
    /// Copies an id, a grade, a name, a description, a close value and a plot id; only the name and
    /// description are null-checked, and only in fillInto.
    /// </summary>
    public static class FunctionOpenConverter {
        public static void fillFrom(com.obrevel.xy.modules.player.data.FunctionOpen target, FunctionOpen source) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            target.id = source.id;
            // description and name are assigned without checks here, so a null in the message
            // reaches the model.
            target.description = source.description;
            target.grade = source.grade;
            target.name = source.name;
            target.close = source.close;
            target.plotId = source.plotId;

        }

        public static void fillInto(com.obrevel.xy.modules.player.data.FunctionOpen source, FunctionOpen target) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            target.id = source.id;
            // Skipped when null, so the message keeps its earlier description; the grade after it
            // is always assigned.
            if (source.description != null) {
                target.description = source.description;
            }

            target.grade = source.grade;
            // The name gets the same null guard, while close and plotId after it are copied
            // unconditionally.
            if (source.name != null) {
                target.name = source.name;
            }

            target.close = source.close;
            target.plotId = source.plotId;

        }

    }
    #endregion

    #region GemConverter
    /// <summary>
    /// A gem message keeps its item-level fields in a separate parentGem message, while the model
    /// gem carries them on itself; the item converter moves the data between these two layouts.
    /// </summary>
    public static class GemConverter {
        public static void fillFrom(com.obrevel.xy.modules.player.data.Gem target, Gem source) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            // Without a parentGem, the model's item-level fields are left as they were rather than
            // cleared. With one, the item converter writes them into the same target object before
            // the gem's own fields are set.
            if (source.parentGem != null) {
                ProtobufConverterNet.XYItemConverter.fillFrom(target, source.parentGem);
            }

            // The gem-specific fields are copied directly and do not depend on whether parentGem
            // was present.
            target.nextId = source.nextId;
            target.mainPropertyId = source.mainPropertyId;
            target.mainPropertyEffect = source.mainPropertyEffect;
            target.mixRate = source.mixRate;
            target.sliver = source.sliver;
            target.grade = source.grade;
            target.flag = source.flag;

        }

        public static void fillInto(com.obrevel.xy.modules.player.data.Gem source, Gem target) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            // An existing parentGem is reused and overwritten; only a missing one is replaced with
            // a new XYItem. Either way, fillInto always leaves the message with a parent part.
            if (target.parentGem == null) {
                target.parentGem = new XYItem(); 
            }
            // The model gem itself is passed as the item source, so its item-level fields go into
            // parentGem and only the gem-specific fields below land on the message directly.
            ProtobufConverterNet.XYItemConverter.fillInto(source, target.parentGem);

            target.nextId = source.nextId;
            target.mainPropertyId = source.mainPropertyId;
            target.mainPropertyEffect = source.mainPropertyEffect;
            target.mixRate = source.mixRate;
            target.sliver = source.sliver;
            target.grade = source.grade;
            target.flag = source.flag;

        }

    }
    #endregion

    #region HeroConverter
    /// <summary>
    /// A hero record mixes plain fields with an int list of pet ids and a string list of pet
    /// descriptions. The lists follow the rebuild-or-append rules used elsewhere in this converter
    /// set.
    /// </summary>
    public static class HeroConverter {
        public static void fillFrom(com.obrevel.xy.modules.player.data.Hero target, Hero source) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            target.id = source.id;
            // The name, style and description are assigned as they are here, nulls included.
            target.name = source.name;
            target.gender = source.gender;
            target.style = source.style;
            target.description = source.description;
            target.icon = source.icon;
            target.moveSpeed = source.moveSpeed;
            // A fresh list is created for the model, or an empty one when the source list is null,
            // so the model never aliases the message's pet id list.
            if (source.petId != null) {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.petId = itemList;
                foreach (int item in source.petId) {
                    itemList.Add(item);
                }
            } else {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.petId = itemList;
            }

            target.silver = source.silver;
            target.sceneId = source.sceneId;
            target.x = source.x;
            target.y = source.y;
            target.radius = source.radius;
            // The descriptions are copied element by element in order; a null string inside the
            // list is carried over as it is, since only the list itself is checked.
            if (source.petDescription != null) {
                System.Collections.Generic.List<string> itemList = new System.Collections.Generic.List<string>();
                target.petDescription = itemList;
                foreach (string item in source.petDescription) {
                    itemList.Add(item);
                }
            } else {
                System.Collections.Generic.List<string> itemList = new System.Collections.Generic.List<string>();
                target.petDescription = itemList;
            }

        }

        /// <summary>
        /// Writes a hero model into a message, appending the two lists onto the message's existing
        /// lists and skipping null name, style and description values.
        /// </summary>
        public static void fillInto(com.obrevel.xy.modules.player.data.Hero source, Hero target) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            target.id = source.id;
            // Guarded by a null check, so a null model name leaves the message's name in place.
            if (source.name != null) {
                target.name = source.name;
            }

            target.gender = source.gender;
            if (source.style != null) {
                target.style = source.style;
            }

            if (source.description != null) {
                target.description = source.description;
            }

            // icon is assigned unconditionally here, unlike the name, style and description around
            // it.
            target.icon = source.icon;
            target.moveSpeed = source.moveSpeed;
            // Pet ids are appended after any already on the message; if the message list starts
            // empty, the result matches the model's order and count.
            if (source.petId != null) {
                foreach (int item in source.petId) {
                    target.petId.Add(item);
                }
            }

            target.silver = source.silver;
            target.sceneId = source.sceneId;
            target.x = source.x;
            target.y = source.y;
            target.radius = source.radius;
            // The same append rule applies to pet descriptions, so running fillInto twice on one
            // message repeats every entry.
            if (source.petDescription != null) {
                foreach (string item in source.petDescription) {
                    target.petDescription.Add(item);
                }
            }

        }

    }
    #endregion

    #region ItemConfigConverter
    /// <summary>
    /// An item config pairs an id and description with two int lists, itemId and itemCount, and
    /// each list is copied on its own.
    /// </summary>
    public static class ItemConfigConverter {
        public static void fillFrom(com.obrevel.xy.modules.player.data.ItemConfig target, ItemConfig source) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            target.id = source.id;
            target.description = source.description;
            // A new list replaces the model's itemId, filled from the message or left empty when
            // the message list is null.
            if (source.itemId != null) {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.itemId = itemList;
                foreach (int item in source.itemId) {
                    itemList.Add(item);
                }
            } else {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.itemId = itemList;
            }

            // itemCount is rebuilt the same way; its length is not compared with itemId.
            if (source.itemCount != null) {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.itemCount = itemList;
                foreach (int item in source.itemCount) {
                    itemList.Add(item);
                }
            } else {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.itemCount = itemList;
            }

        }

        /// <summary>
        /// Writes the config into a message by appending both lists onto the message's existing
        /// ones, which therefore have to be non-null.
        /// </summary>
        public static void fillInto(com.obrevel.xy.modules.player.data.ItemConfig source, ItemConfig target) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            target.id = source.id;
            // A null description is skipped, leaving the message's existing value.
            if (source.description != null) {
                target.description = source.description;
            }

            // A null model list is skipped entirely; otherwise every element is appended in order.
            if (source.itemId != null) {
                foreach (int item in source.itemId) {
                    target.itemId.Add(item);
                }
            }

            if (source.itemCount != null) {
                foreach (int item in source.itemCount) {
                    target.itemCount.Add(item);
                }
            }

        }

    }
    #endregion

    #region LogicParamAdapterConverter
    public static class LogicParamAdapterConverter {
        public static void fillFrom(com.obrevel.xy.modules.player.data.LogicParamAdapter target, LogicParamAdapter source) {

        }

        public static void fillInto(com.obrevel.xy.modules.player.data.LogicParamAdapter source, LogicParamAdapter target) {

        }

    }
    #endregion

    #region MallItemConverter
    /// <summary>
    /// Both methods copy the same thirteen fields by plain assignment, so a mall item round-trips
    /// field for field and a new field has to be added to both directions.
    /// </summary>
    public static class MallItemConverter {
        public static void fillFrom(com.obrevel.xy.modules.player.data.MallItem target, MallItem source) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            // No field is null-checked in either direction, so each value, whatever it is,
            // replaces the target's.
            target.id = source.id;
            target.itemId = source.itemId;
            target.type = source.type;
            target.sell = source.sell;
            target.countLimit = source.countLimit;
            target.gold = source.gold;
            target.originalGold = source.originalGold;
            target.dayOfWeek = source.dayOfWeek;
            target.eachCount = source.eachCount;
            target.openServerSaleDays = source.openServerSaleDays;
            target.vipId = source.vipId;
            target.showVipId = source.showVipId;
            target.sortNumber = source.sortNumber;

        }

        public static void fillInto(com.obrevel.xy.modules.player.data.MallItem source, MallItem target) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            target.id = source.id;
            target.itemId = source.itemId;
            target.type = source.type;
            target.sell = source.sell;
            target.countLimit = source.countLimit;
            target.gold = source.gold;
            target.originalGold = source.originalGold;
            target.dayOfWeek = source.dayOfWeek;
            target.eachCount = source.eachCount;
            target.openServerSaleDays = source.openServerSaleDays;
            target.vipId = source.vipId;
            target.showVipId = source.showVipId;
            target.sortNumber = source.sortNumber;

        }

    }
    #endregion

    #region MonsterConverter
    /// <summary>
    /// A monster record mixes many plain fields with two int lists and a list of nested round
    /// customer records, which are converted one element at a time through their own converter.
    /// </summary>
    public static class MonsterConverter {
        public static void fillFrom(com.obrevel.xy.modules.player.data.Monster target, Monster source) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            target.id = source.id;
            target.grade = source.grade;
            // The name is assigned without a null check in this direction.
            target.name = source.name;
            target.missionTargetId = source.missionTargetId;
            target.gameAiId = source.gameAiId;
            target.petId = source.petId;
            target.nature = source.nature;
            target.moodId = source.moodId;
            // trickId and skillSeriesId are each rebuilt as new lists, and each is left empty when
            // the message list is null.
            if (source.trickId != null) {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.trickId = itemList;
                foreach (int item in source.trickId) {
                    itemList.Add(item);
                }
            } else {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.trickId = itemList;
            }

            target.skillPoint = source.skillPoint;
            if (source.skillSeriesId != null) {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.skillSeriesId = itemList;
                foreach (int item in source.skillSeriesId) {
                    itemList.Add(item);
                }
            } else {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.skillSeriesId = itemList;
            }

            target.batter = source.batter;
            target.seat = source.seat;
            target.tollgateId = source.tollgateId;
            target.fallItemId = source.fallItemId;
            target.missionFallItemId = source.missionFallItemId;
            target.missionId = source.missionId;
            target.fallPetId = source.fallPetId;
            target.fallPetRate = source.fallPetRate;
            // Each message entry becomes a new model RoundCustomer filled by
            // RoundCustomerConverter.fillFrom, so the model list holds separate objects in the
            // same order. A null source list gives an empty model list.
            if (source.roundCustomer != null) {
                System.Collections.Generic.List<com.obrevel.xy.modules.player.data.RoundCustomer> itemList = new System.Collections.Generic.List<com.obrevel.xy.modules.player.data.RoundCustomer>();
                // The new list is assigned before the loop, so if a nested conversion throws, the
                // model is left holding a partly filled list and the fields after it are not
                // copied.
                target.roundCustomer = itemList;
                foreach (RoundCustomer item in source.roundCustomer) {
                    com.obrevel.xy.modules.player.data.RoundCustomer cusItem = new com.obrevel.xy.modules.player.data.RoundCustomer();
                    ProtobufConverterNet.RoundCustomerConverter.fillFrom(cusItem, item);
                    itemList.Add(cusItem);
                }
            } else {
                System.Collections.Generic.List<com.obrevel.xy.modules.player.data.RoundCustomer> itemList = new System.Collections.Generic.List<com.obrevel.xy.modules.player.data.RoundCustomer>();
                target.roundCustomer = itemList;
            }

            // These last four fields are copied only after the round customer list has converted
            // without error.
            target.combatType = source.combatType;
            target.additionable = source.additionable;
            target.monsterGradeId = source.monsterGradeId;
            target.catchRate = source.catchRate;

        }

        /// <summary>
        /// Writes a monster model into a message, appending trickId, skillSeriesId and
        /// roundCustomer onto the message's existing lists and skipping a null name.
        /// </summary>
        public static void fillInto(com.obrevel.xy.modules.player.data.Monster source, Monster target) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            target.id = source.id;
            target.grade = source.grade;
            if (source.name != null) {
                target.name = source.name;
            }

            target.missionTargetId = source.missionTargetId;
            target.gameAiId = source.gameAiId;
            target.petId = source.petId;
            target.nature = source.nature;
            target.moodId = source.moodId;
            // A null model list adds nothing; otherwise the ids are added after whatever the
            // message list already holds.
            if (source.trickId != null) {
                foreach (int item in source.trickId) {
                    target.trickId.Add(item);
                }
            }

            target.skillPoint = source.skillPoint;
            if (source.skillSeriesId != null) {
                foreach (int item in source.skillSeriesId) {
                    target.skillSeriesId.Add(item);
                }
            }

            target.batter = source.batter;
            target.seat = source.seat;
            target.tollgateId = source.tollgateId;
            target.fallItemId = source.fallItemId;
            target.missionFallItemId = source.missionFallItemId;
            target.missionId = source.missionId;
            target.fallPetId = source.fallPetId;
            target.fallPetRate = source.fallPetRate;
            // Each model entry is converted into a new message RoundCustomer and appended.
            // Existing message entries stay, so the list has to start empty to mirror the model.
            if (source.roundCustomer != null) {
                foreach (com.obrevel.xy.modules.player.data.RoundCustomer item in source.roundCustomer) {
                    RoundCustomer cusItem = new RoundCustomer();
                    // The nested converter throws ArgumentNullException on a null entry, because
                    // it checks its source first; entries appended before that point remain on the
                    // message.
                    ProtobufConverterNet.RoundCustomerConverter.fillInto(item, cusItem);
                    target.roundCustomer.Add(cusItem);
                }
            }

            target.combatType = source.combatType;
            target.additionable = source.additionable;
            target.monsterGradeId = source.monsterGradeId;
            target.catchRate = source.catchRate;

        }

    }
    #endregion

    #region MoodConverter
    /// <summary>
    /// Copies only an id and a name; the name is null-guarded only in fillInto.
    /// </summary>
    public static class MoodConverter {
        public static void fillFrom(com.obrevel.xy.modules.player.data.Mood target, Mood source) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            target.id = source.id;
            // Assigned as it is, so a null name in the message clears the model's name.
            target.name = source.name;

        }

        public static void fillInto(com.obrevel.xy.modules.player.data.Mood source, Mood target) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            target.id = source.id;
            // Skipped when null, so the message keeps its previous name.
            if (source.name != null) {
                target.name = source.name;
            }

        }

    }
    #endregion

    #region MpRuleConverter
    /// <summary>
    /// Copies an id, a name and two trigger-and-target values; the only difference between the
    /// directions is the null check on name in fillInto.
    /// </summary>
    public static class MpRuleConverter {
        public static void fillFrom(com.obrevel.xy.modules.player.data.MpRule target, MpRule source) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            target.id = source.id;
            // The name is assigned as it is; triggerMp and targetMp follow without checks.
            target.name = source.name;
            target.triggerMp = source.triggerMp;
            target.targetMp = source.targetMp;

        }

        public static void fillInto(com.obrevel.xy.modules.player.data.MpRule source, MpRule target) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            target.id = source.id;
            // A null model name leaves the message's name unchanged, while both mp values are
            // always written.
            if (source.name != null) {
                target.name = source.name;
            }

            target.triggerMp = source.triggerMp;
            target.targetMp = source.targetMp;

        }

    }
    #endregion

    #region NicknameConverter
    /// <summary>
    /// Copies an id and three name parts; fillInto checks each name part for null on its own.
    /// </summary>
    public static class NicknameConverter {
        public static void fillFrom(com.obrevel.xy.modules.player.data.Nickname target, Nickname source) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            target.id = source.id;
            // All three name parts are assigned even when null.
            target.firstName = source.firstName;
            target.maleName = source.maleName;
            target.femaleName = source.femaleName;

        }

        public static void fillInto(com.obrevel.xy.modules.player.data.Nickname source, Nickname target) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            target.id = source.id;
            // Each name part is written only when it is non-null, so a model with some parts null
            // updates only the parts that are set.
            if (source.firstName != null) {
                target.firstName = source.firstName;
            }

            if (source.maleName != null) {
                target.maleName = source.maleName;
            }

            if (source.femaleName != null) {
                target.femaleName = source.femaleName;
            }

        }

    }
    #endregion

    #region PropertyEffectConverter
    /// <summary>
    /// Both methods copy the same fifteen fields by plain assignment with no null checks, so the
    /// two directions mirror each other exactly.
    /// </summary>
    public static class PropertyEffectConverter {
        public static void fillFrom(com.obrevel.xy.modules.player.data.PropertyEffect target, PropertyEffect source) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            // The id is copied first with the rest; nothing is derived or rescaled, and each value
            // moves across unchanged.
            target.id = source.id;
            target.physique = source.physique;
            target.power = source.power;
            target.spirituality = source.spirituality;
            target.shenfa = source.shenfa;
            target.hp = source.hp;
            target.maxHp = source.maxHp;
            target.phyAttack = source.phyAttack;
            target.phyDefense = source.phyDefense;
            target.magicAttack = source.magicAttack;
            target.magicDefense = source.magicDefense;
            target.hit = source.hit;
            target.escape = source.escape;
            target.crit = source.crit;
            target.uprising = source.uprising;

        }

        public static void fillInto(com.obrevel.xy.modules.player.data.PropertyEffect source, PropertyEffect target) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            target.id = source.id;
            target.physique = source.physique;
            target.power = source.power;
            target.spirituality = source.spirituality;
            target.shenfa = source.shenfa;
            target.hp = source.hp;
            target.maxHp = source.maxHp;
            target.phyAttack = source.phyAttack;
            target.phyDefense = source.phyDefense;
            target.magicAttack = source.magicAttack;
            target.magicDefense = source.magicDefense;
            target.hit = source.hit;
            target.escape = source.escape;
            target.crit = source.crit;
            target.uprising = source.uprising;

        }

    }
    #endregion

    #region PropertyRefreshConverter
    /// <summary>
    /// A property refresh holds plain grade bounds and a seat plus seven lists: five of ints and
    /// two of doubles. Each list follows the rebuild-or-append rule of its direction.
    /// </summary>
    public static class PropertyRefreshConverter {
        public static void fillFrom(com.obrevel.xy.modules.player.data.PropertyRefresh target, PropertyRefresh source) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            // The grade bounds are copied as they are; the converter does not check that the lower
            // bound is below the upper one.
            target.id = source.id;
            target.gradeLowerLimit = source.gradeLowerLimit;
            target.gradeUpperLimit = source.gradeUpperLimit;
            // Each list is rebuilt as a new List, filled from the message or left empty when the
            // message list is null; none of the list lengths are compared.
            if (source.minEffect != null) {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.minEffect = itemList;
                foreach (int item in source.minEffect) {
                    itemList.Add(item);
                }
            } else {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.minEffect = itemList;
            }

            if (source.maxEffect != null) {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.maxEffect = itemList;
                foreach (int item in source.maxEffect) {
                    itemList.Add(item);
                }
            } else {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.maxEffect = itemList;
            }

            if (source.propertyId != null) {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.propertyId = itemList;
                foreach (int item in source.propertyId) {
                    itemList.Add(item);
                }
            } else {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.propertyId = itemList;
            }

            if (source.identityMaxEffect != null) {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.identityMaxEffect = itemList;
                foreach (int item in source.identityMaxEffect) {
                    itemList.Add(item);
                }
            } else {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.identityMaxEffect = itemList;
            }

            target.seat = source.seat;
            // factor1 and factor2 are copied as double lists with the same pattern, and their
            // values are not rounded or changed.
            if (source.factor1 != null) {
                System.Collections.Generic.List<double> itemList = new System.Collections.Generic.List<double>();
                target.factor1 = itemList;
                foreach (double item in source.factor1) {
                    itemList.Add(item);
                }
            } else {
                System.Collections.Generic.List<double> itemList = new System.Collections.Generic.List<double>();
                target.factor1 = itemList;
            }

            if (source.factor2 != null) {
                System.Collections.Generic.List<double> itemList = new System.Collections.Generic.List<double>();
                target.factor2 = itemList;
                foreach (double item in source.factor2) {
                    itemList.Add(item);
                }
            } else {
                System.Collections.Generic.List<double> itemList = new System.Collections.Generic.List<double>();
                target.factor2 = itemList;
            }

            // formula is the last list; after fillFrom returns, all seven model lists are
            // non-null.
            if (source.formula != null) {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.formula = itemList;
                foreach (int item in source.formula) {
                    itemList.Add(item);
                }
            } else {
                System.Collections.Generic.List<int> itemList = new System.Collections.Generic.List<int>();
                target.formula = itemList;
            }

        }

        /// <summary>
        /// Appends all seven model lists onto the message's matching lists, so every one of them
        /// must exist on the message, and start empty if the result is to mirror the model.
        /// </summary>
        public static void fillInto(com.obrevel.xy.modules.player.data.PropertyRefresh source, PropertyRefresh target) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            target.id = source.id;
            target.gradeLowerLimit = source.gradeLowerLimit;
            target.gradeUpperLimit = source.gradeUpperLimit;
            // A null model list is skipped; otherwise elements are added in model order after any
            // the message list already holds.
            if (source.minEffect != null) {
                foreach (int item in source.minEffect) {
                    target.minEffect.Add(item);
                }
            }

            if (source.maxEffect != null) {
                foreach (int item in source.maxEffect) {
                    target.maxEffect.Add(item);
                }
            }

            if (source.propertyId != null) {
                foreach (int item in source.propertyId) {
                    target.propertyId.Add(item);
                }
            }

            if (source.identityMaxEffect != null) {
                foreach (int item in source.identityMaxEffect) {
                    target.identityMaxEffect.Add(item);
                }
            }

            target.seat = source.seat;
            // The double lists are appended the same way as the int lists.
            if (source.factor1 != null) {
                foreach (double item in source.factor1) {
                    target.factor1.Add(item);
                }
            }

            if (source.factor2 != null) {
                foreach (double item in source.factor2) {
                    target.factor2.Add(item);
                }
            }

            if (source.formula != null) {
                foreach (int item in source.formula) {
                    target.formula.Add(item);
                }
            }

        }

    }
    #endregion

    #region PropsConverter
    public static partial class PropsConverter {
        /// <summary>
        /// Reads a props message into a model in three stages: the item-level fields through the
        /// item converter, then the plain props fields, then the typed parameter, which is parsed
        /// from raw bytes.
        /// </summary>
        public static void fillFrom(com.obrevel.xy.modules.player.data.Props target, Props source) {
            if (source == null) {
                throw new System.ArgumentNullException("source == null");
            }
            if (target == null) {
                throw new System.ArgumentNullException("target == null");
            }

            // Without a parentProps, the model's item-level fields are left as they were; with
            // one, the item converter writes them into this same target.
            if (source.parentProps != null) {
                ProtobufConverterNet.XYItemConverter.fillFrom(target, source.parentProps);
            }

            target.logicId = source.logicId;
            target.targetType = source.targetType;
            target.applyNow = source.applyNow;
            // propsParam is converted only when it is a GameObjectTypedMessage, which carries a
            // type id and raw bytes that ProtobufUtilsNet.parseFrom turns back into an object.
            // When propsParam is null or of another type, the model's propsParam keeps its
            // previous value.
            if (source.propsParam != null && source.propsParam is GameObjectTypedMessage) {
                GameObjectTypedMessage roleValueObj = (GameObjectTypedMessage)source.propsParam;
                object tempObj = ProtobufUtilsNet.parseFrom(roleValueObj.message_type_id, roleValueObj.message_data);
                // A null parse result stops the method with an IOException. The fields set above
                // stay set, and targetSelectType and the fields after it are not copied.
                if (tempObj == null) {
                    throw new System.IO.IOException("parse data error");
                }
                // The cast throws InvalidCastException when the parsed object is not a model
                // PropsParam, which again leaves the later fields uncopied.
                target.propsParam = (com.obrevel.xy.modules.player.data.PropsParam)tempObj;
            }

            // These four fields are assigned only after the parameter step has finished without
            // throwing.
            target.targetSelectType = source.targetSelectType;
            target.subItemType = source.subItemType;
            target.applyTip = source.applyTip;
            target.showable = source.showable;
        }

    }
    #endregion

}
}

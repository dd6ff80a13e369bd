/*
 * Copies data between player-side props, skill and talent parameter objects and their protobuf
 * message counterparts, with one nested static converter per type pair. Each converter has
 * fillFrom, which reads a message into an existing data object, and fillInto, which writes a data
 * object into an existing message; both throw ArgumentNullException when either argument is null.
 * Fields shared by a whole family travel in a nested parent message and are handed to the
 * PropsParam, SkillParam or TalentGradeParam converter before the type's own fields are copied.
 * Map entries pass through ProtobufUtilsNet typed messages, while list fields are copied element
 * by element.
 */
using System;
using com.obrevel.xy.modules.player.data.props;
using com.obrevel.xy.modules.player.data.skill;
using com.obrevel.xy.modules.player.data.talent;
namespace com.obrevel.xy.proto
{
    public partial class ProtobufConverterNet
    {
        /// <summary>
        /// Handles the one props pair with a map field: the message stores gradeMap as a list of
        /// key/value typed-message pairs, and the data object stores it as a Dictionary&lt;int,
        /// int&gt;. It is also the only converter here that goes through ProtobufUtilsNet.
        /// </summary>
        public static class PropsParam_21Converter
        {
            /// <summary>
            /// Reads the message into target, base fields first through the parent message, then
            /// gradeMap. If parentPropsParam_21 is absent, the base fields of target keep their old
            /// values. If source.gradeMap is null, target.gradeMap is left as it was rather than
            /// cleared.
            /// </summary>
            public static void fillFrom(global::com.obrevel.xy.modules.player.data.props.PropsParam_21 target, global::com.obrevel.xy.proto.PropsParam_21 source)
            {
                // Source is checked before target, so when both are null the exception names
                // source. The single string given to ArgumentNullException is stored as its
                // ParamName, not as free message text.
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // The parent message carries the fields shared by the props parameter family, and
                // the same target object is passed on so the base converter writes those fields
                // into it in place.
                if (source.parentPropsParam_21 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_21);
                }
                if (source.gradeMap != null)
                {
                    // A fresh dictionary is built and only assigned after the loop. A parse
                    // failure midway therefore leaves target.gradeMap with its previous value, but
                    // the base fields written just above have already changed.
                    global::System.Collections.Generic.Dictionary<int, int> targetField = new global::System.Collections.Generic.Dictionary<int, int>();
                    // Each MapObjectMessage is one key/value pair, and both halves are optional
                    // typed messages.
                    foreach (global::com.obrevel.xy.proto.MapObjectMessage msg in source.gradeMap)
                    {
                        // key and value are typed as object because parseFrom decodes whatever
                        // type the message_type_id selects. They stay null when the entry lacks
                        // that half.
                        object key = null;
                        object value = null;
                        if (msg.key != null)
                        {
                            global::com.obrevel.xy.proto.GameObjectTypedMessage keyMessage = msg.key;
                            // The type id and the raw bytes of the key message are turned back
                            // into a value.
                            key = global::com.obrevel.xy.proto.ProtobufUtilsNet.parseFrom(keyMessage.message_type_id, keyMessage.message_data);
                        }
                        if (msg.value != null)
                        {
                            global::com.obrevel.xy.proto.GameObjectTypedMessage valueMessage = msg.value;
                            // The value half is decoded the same way as the key.
                            value = global::com.obrevel.xy.proto.ProtobufUtilsNet.parseFrom(valueMessage.message_type_id, valueMessage.message_data);
                        }
                        // An entry without a decodable key cannot go into the dictionary, so the
                        // whole conversion stops with an IOException instead of skipping the
                        // entry.
                        if (key == null)
                        {
                            throw new global::System.IO.IOException("parse data error");
                        }
                        // Unboxing needs each parsed object to be a boxed int, otherwise
                        // InvalidCastException is thrown, and a missing value becomes 0. A
                        // repeated key is overwritten, so entries (5, 2) then (5, 7) leave the map
                        // with 5 -> 7.
                        targetField[(int)key] = (value == null ? 0 : (int)value);
                    }
                    // An empty gradeMap list in the message produces an empty dictionary here, not
                    // null.
                    target.gradeMap = targetField;
                }
            }

            /// <summary>
            /// Writes source into the message: base fields into the parent message, then each grade
            /// map entry as a new MapObjectMessage added to target.gradeMap.
            /// </summary>
            public static void fillInto(global::com.obrevel.xy.modules.player.data.props.PropsParam_21 source, global::com.obrevel.xy.proto.PropsParam_21 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // A missing parent message is created first, so the base converter always gets a
                // message to write into. An existing parent is reused, and the base converter
                // writes into it.
                if (target.parentPropsParam_21 == null)
                {
                    target.parentPropsParam_21 = new global::com.obrevel.xy.proto.PropsParam();
                }
                // Base fields are written before the map, so if packing fails below, the parent
                // message has already been updated.
                global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_21);
                // With a null gradeMap nothing is added, and whatever pairs target.gradeMap
                // already had remain.
                if (source.gradeMap != null)
                {
                    // The cast requires gradeMap to be a Dictionary<int, int> at run time; any
                    // other map implementation throws InvalidCastException.
                    global::System.Collections.Generic.Dictionary<int, int> sourceMap = (global::System.Collections.Generic.Dictionary<int, int>)source.gradeMap;
                    // Pairs are emitted in the dictionary's enumeration order, which decides their
                    // order in the message list.
                    foreach (global::System.Collections.Generic.KeyValuePair<int, int> entry in sourceMap)
                    {
                        global::com.obrevel.xy.proto.MapObjectMessage msg = new global::com.obrevel.xy.proto.MapObjectMessage();
                        // The key is boxed to object so packInto can choose a typed-message
                        // encoding for it. A null result means the value could not be packed.
                        global::com.obrevel.xy.proto.GameObjectTypedMessage keyMessage = global::com.obrevel.xy.proto.ProtobufUtilsNet.packInto((object)entry.Key);
                        if (keyMessage == null)
                        {
                            throw new global::System.IO.IOException("pack data error");
                        }
                        // The value is packed the same way. Unlike fillFrom, which turns a missing
                        // value into 0, a failure here aborts the whole call.
                        global::com.obrevel.xy.proto.GameObjectTypedMessage valueMessage = global::com.obrevel.xy.proto.ProtobufUtilsNet.packInto((object)entry.Value);
                        if (valueMessage == null)
                        {
                            throw new global::System.IO.IOException("pack data error");
                        }
                        msg.key = keyMessage;
                        msg.value = valueMessage;
                        // Pairs are appended to whatever target.gradeMap already holds, and pairs
                        // added before a packing failure stay in the list. Calling fillInto twice
                        // with a two-entry map on the same message leaves four pairs.
                        target.gradeMap.Add(msg);
                    }
                }
            }
        }

        /// <summary>
        /// Converts the _22 pair, which adds rate, buffTime and buffId to the base props fields.
        /// </summary>
        public static class PropsParam_22Converter
        {
            /// <summary>
            /// Base fields come from parentPropsParam_22 only when it is present. The three own
            /// fields are always assigned, so target takes whatever the message object currently
            /// holds for them.
            /// </summary>
            public static void fillFrom(global::com.obrevel.xy.modules.player.data.props.PropsParam_22 target, global::com.obrevel.xy.proto.PropsParam_22 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Without a parent message, only rate, buffTime and buffId change on target.
                if (source.parentPropsParam_22 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_22);
                }
                target.rate = source.rate;
                target.buffTime = source.buffTime;
                target.buffId = source.buffId;
            }

            /// <summary>
            /// Mirrors fillFrom: the parent message is ensured and filled from source, then the
            /// three own fields are overwritten on target.
            /// </summary>
            public static void fillInto(global::com.obrevel.xy.modules.player.data.props.PropsParam_22 source, global::com.obrevel.xy.proto.PropsParam_22 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Creating the parent here means even a freshly constructed message comes out with
                // its base section populated.
                if (target.parentPropsParam_22 == null)
                {
                    target.parentPropsParam_22 = new global::com.obrevel.xy.proto.PropsParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_22);
                // Plain assignments, so these fields are replaced rather than merged on a reused
                // message.
                target.rate = source.rate;
                target.buffTime = source.buffTime;
                target.buffId = source.buffId;
            }
        }

        /// <summary>
        /// Converts the _23 pair, whose only own field is skillSeriesId on top of the base props
        /// fields.
        /// </summary>
        public static class PropsParam_23Converter
        {
            /// <summary>
            /// Copies base fields when the parent message exists, then always copies skillSeriesId.
            /// </summary>
            public static void fillFrom(global::com.obrevel.xy.modules.player.data.props.PropsParam_23 target, global::com.obrevel.xy.proto.PropsParam_23 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // A message without the parent section leaves the base fields of target unchanged
                // while skillSeriesId is still updated.
                if (source.parentPropsParam_23 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_23);
                }
                target.skillSeriesId = source.skillSeriesId;
            }

            /// <summary>
            /// Ensures the parent message, fills it from source, then writes skillSeriesId.
            /// </summary>
            public static void fillInto(global::com.obrevel.xy.modules.player.data.props.PropsParam_23 source, global::com.obrevel.xy.proto.PropsParam_23 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // The parent is created on demand so the base converter is never handed an absent
                // message.
                if (target.parentPropsParam_23 == null)
                {
                    target.parentPropsParam_23 = new global::com.obrevel.xy.proto.PropsParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_23);
                target.skillSeriesId = source.skillSeriesId;
            }
        }

        /// <summary>
        /// Converts the _24 pair, which carries one own field, exp, beside the base props fields.
        /// </summary>
        public static class PropsParam_24Converter
        {
            /// <summary>
            /// Base fields first when parentPropsParam_24 is present, then exp is copied
            /// unconditionally.
            /// </summary>
            public static void fillFrom(global::com.obrevel.xy.modules.player.data.props.PropsParam_24 target, global::com.obrevel.xy.proto.PropsParam_24 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                if (source.parentPropsParam_24 != null)
                {
                    // The whole target object goes to the base converter, which fills the
                    // inherited part.
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_24);
                }
                target.exp = source.exp;
            }

            /// <summary>
            /// Writes base fields into the ensured parent message, then sets exp on the message.
            /// </summary>
            public static void fillInto(global::com.obrevel.xy.modules.player.data.props.PropsParam_24 source, global::com.obrevel.xy.proto.PropsParam_24 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // A reused message keeps its existing parent instance, which the base converter
                // then writes into.
                if (target.parentPropsParam_24 == null)
                {
                    target.parentPropsParam_24 = new global::com.obrevel.xy.proto.PropsParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_24);
                target.exp = source.exp;
            }
        }

        /// <summary>
        /// Converts the _25 pair. It has the same shape as the _24 converter, one exp field plus
        /// the base props fields, but works on its own message and data types.
        /// </summary>
        public static class PropsParam_25Converter
        {
            /// <summary>
            /// Reads parentPropsParam_25 into the base part of target when present, then copies
            /// exp.
            /// </summary>
            public static void fillFrom(global::com.obrevel.xy.modules.player.data.props.PropsParam_25 target, global::com.obrevel.xy.proto.PropsParam_25 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Skipping this block leaves the inherited fields at their prior values rather
                // than resetting them.
                if (source.parentPropsParam_25 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_25);
                }
                target.exp = source.exp;
            }

            /// <summary>
            /// Fills the parent message first, creating it if needed, and then exp.
            /// </summary>
            public static void fillInto(global::com.obrevel.xy.modules.player.data.props.PropsParam_25 source, global::com.obrevel.xy.proto.PropsParam_25 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Without this step the base fields would have no message to go into.
                if (target.parentPropsParam_25 == null)
                {
                    target.parentPropsParam_25 = new global::com.obrevel.xy.proto.PropsParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_25);
                target.exp = source.exp;
            }
        }

        /// <summary>
        /// Converts the _26 pair, whose own field is capability.
        /// </summary>
        public static class PropsParam_26Converter
        {
            /// <summary>
            /// Copies base fields through the parent message when set, then capability.
            /// </summary>
            public static void fillFrom(global::com.obrevel.xy.modules.player.data.props.PropsParam_26 target, global::com.obrevel.xy.proto.PropsParam_26 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // The parent section is optional on read, so a message without it still yields a
                // valid capability update.
                if (source.parentPropsParam_26 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_26);
                }
                target.capability = source.capability;
            }

            /// <summary>
            /// Ensures and fills the parent message, then copies capability into the message.
            /// </summary>
            public static void fillInto(global::com.obrevel.xy.modules.player.data.props.PropsParam_26 source, global::com.obrevel.xy.proto.PropsParam_26 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Creating the parent on demand keeps fillInto usable on a message that has never
                // been filled.
                if (target.parentPropsParam_26 == null)
                {
                    target.parentPropsParam_26 = new global::com.obrevel.xy.proto.PropsParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_26);
                target.capability = source.capability;
            }
        }

        /// <summary>
        /// Converts the _27 pair, with hp as its only own field.
        /// </summary>
        public static class PropsParam_27Converter
        {
            /// <summary>
            /// Base fields first when parentPropsParam_27 is present, then hp.
            /// </summary>
            public static void fillFrom(global::com.obrevel.xy.modules.player.data.props.PropsParam_27 target, global::com.obrevel.xy.proto.PropsParam_27 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // The order matters only if the base converter touches hp, because the later
                // assignment decides the final value.
                if (source.parentPropsParam_27 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_27);
                }
                target.hp = source.hp;
            }

            /// <summary>
            /// Writes the base part into the ensured parent message, then hp.
            /// </summary>
            public static void fillInto(global::com.obrevel.xy.modules.player.data.props.PropsParam_27 source, global::com.obrevel.xy.proto.PropsParam_27 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // The existing parent message is kept when present, so calling twice updates one
                // parent rather than creating two.
                if (target.parentPropsParam_27 == null)
                {
                    target.parentPropsParam_27 = new global::com.obrevel.xy.proto.PropsParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_27);
                target.hp = source.hp;
            }
        }

        /// <summary>
        /// Converts the _28 pair, with mp as its only own field.
        /// </summary>
        public static class PropsParam_28Converter
        {
            /// <summary>
            /// Copies inherited fields from the parent message when present, then mp.
            /// </summary>
            public static void fillFrom(global::com.obrevel.xy.modules.player.data.props.PropsParam_28 target, global::com.obrevel.xy.proto.PropsParam_28 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // A message without the parent section still updates mp on target.
                if (source.parentPropsParam_28 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_28);
                }
                target.mp = source.mp;
            }

            /// <summary>
            /// Fills the ensured parent message from source, then sets mp.
            /// </summary>
            public static void fillInto(global::com.obrevel.xy.modules.player.data.props.PropsParam_28 source, global::com.obrevel.xy.proto.PropsParam_28 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // The parent section is always present in the message after this call.
                if (target.parentPropsParam_28 == null)
                {
                    target.parentPropsParam_28 = new global::com.obrevel.xy.proto.PropsParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_28);
                target.mp = source.mp;
            }
        }

        /// <summary>
        /// Converts the _29 pair, whose own field is mountId.
        /// </summary>
        public static class PropsParam_29Converter
        {
            /// <summary>
            /// Base fields when parentPropsParam_29 exists, then mountId unconditionally.
            /// </summary>
            public static void fillFrom(global::com.obrevel.xy.modules.player.data.props.PropsParam_29 target, global::com.obrevel.xy.proto.PropsParam_29 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Only the inherited part depends on the parent section, and mountId is copied
                // regardless.
                if (source.parentPropsParam_29 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_29);
                }
                target.mountId = source.mountId;
            }

            /// <summary>
            /// Ensures and fills the parent message, then copies mountId.
            /// </summary>
            public static void fillInto(global::com.obrevel.xy.modules.player.data.props.PropsParam_29 source, global::com.obrevel.xy.proto.PropsParam_29 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Creating the parent first guarantees the base fields are written even for a new,
                // empty message.
                if (target.parentPropsParam_29 == null)
                {
                    target.parentPropsParam_29 = new global::com.obrevel.xy.proto.PropsParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_29);
                target.mountId = source.mountId;
            }
        }

        /// <summary>
        /// Converts the _3 pair, which adds rate, round and buffId to the base props fields. The
        /// _4, _5, _6, _7, _8 and _9 converters copy the same three fields for their own types.
        /// </summary>
        public static class PropsParam_3Converter
        {
            /// <summary>
            /// Reads the optional parent section into the base part of target, then rate, round and
            /// buffId.
            /// </summary>
            public static void fillFrom(global::com.obrevel.xy.modules.player.data.props.PropsParam_3 target, global::com.obrevel.xy.proto.PropsParam_3 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Target keeps its inherited values when the message lacks the parent section.
                if (source.parentPropsParam_3 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_3);
                }
                target.rate = source.rate;
                target.round = source.round;
                target.buffId = source.buffId;
            }

            /// <summary>
            /// Ensures and fills the parent message from source, then copies rate, round and
            /// buffId.
            /// </summary>
            public static void fillInto(global::com.obrevel.xy.modules.player.data.props.PropsParam_3 source, global::com.obrevel.xy.proto.PropsParam_3 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // A reused parent message is written into field by field rather than replaced.
                if (target.parentPropsParam_3 == null)
                {
                    target.parentPropsParam_3 = new global::com.obrevel.xy.proto.PropsParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_3);
                target.rate = source.rate;
                target.round = source.round;
                target.buffId = source.buffId;
            }
        }

        /// <summary>
        /// Converts the _30 pair, whose own field is fashionId.
        /// </summary>
        public static class PropsParam_30Converter
        {
            /// <summary>
            /// Base fields through the parent message when present, then fashionId.
            /// </summary>
            public static void fillFrom(global::com.obrevel.xy.modules.player.data.props.PropsParam_30 target, global::com.obrevel.xy.proto.PropsParam_30 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // The same target instance goes to the base converter, so no separate base object
                // is created.
                if (source.parentPropsParam_30 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_30);
                }
                target.fashionId = source.fashionId;
            }

            /// <summary>
            /// Fills the ensured parent message, then fashionId.
            /// </summary>
            public static void fillInto(global::com.obrevel.xy.modules.player.data.props.PropsParam_30 source, global::com.obrevel.xy.proto.PropsParam_30 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Needed so the base converter receives a message even when the caller passed a
                // fresh one.
                if (target.parentPropsParam_30 == null)
                {
                    target.parentPropsParam_30 = new global::com.obrevel.xy.proto.PropsParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_30);
                target.fashionId = source.fashionId;
            }
        }

        /// <summary>
        /// Converts the _31 pair, which adds a scalar gradeType and an int list disableSceneType.
        /// Unlike the map in _21, the list is always replaced on read and only appended to on
        /// write.
        /// </summary>
        public static class PropsParam_31Converter
        {
            /// <summary>
            /// Copies base fields when the parent section exists, then gradeType, then rebuilds
            /// disableSceneType as a new list.
            /// </summary>
            public static void fillFrom(global::com.obrevel.xy.modules.player.data.props.PropsParam_31 target, global::com.obrevel.xy.proto.PropsParam_31 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                if (source.parentPropsParam_31 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_31);
                }
                target.gradeType = source.gradeType;
                // The new list is assigned before it is filled, so target.disableSceneType refers
                // to the new object even while elements are still being copied.
                if (source.disableSceneType != null)
                {
                    // A new list replaces the old one instead of modifying it: a source of [3, 7]
                    // gives a new list [3, 7], and any other code holding the old list still sees
                    // its old contents.
                    global::System.Collections.Generic.List<int> targetField = new global::System.Collections.Generic.List<int>();
                    target.disableSceneType = targetField;
                    foreach (int sceneType in source.disableSceneType)
                    {
                        targetField.Add(sceneType);
                    }
                }
                else
                {
                    // A null source list still yields an empty list, so after fillFrom
                    // target.disableSceneType is never null.
                    global::System.Collections.Generic.List<int> targetField = new global::System.Collections.Generic.List<int>();
                    target.disableSceneType = targetField;
                }
            }

            /// <summary>
            /// Writes base fields into the ensured parent message, then gradeType, then appends
            /// each disableSceneType element to the message list.
            /// </summary>
            public static void fillInto(global::com.obrevel.xy.modules.player.data.props.PropsParam_31 source, global::com.obrevel.xy.proto.PropsParam_31 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // The parent message is created on demand for the base converter.
                if (target.parentPropsParam_31 == null)
                {
                    target.parentPropsParam_31 = new global::com.obrevel.xy.proto.PropsParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_31);
                target.gradeType = source.gradeType;
                // A null list on source adds nothing, and the message list keeps whatever it
                // already held.
                if (source.disableSceneType != null)
                {
                    foreach (int sceneType in source.disableSceneType)
                    {
                        // Elements are appended without clearing or checking for duplicates. A
                        // message list [1] filled from source [1, 2] ends as [1, 1, 2].
                        target.disableSceneType.Add(sceneType);
                    }
                }
            }
        }

        /// <summary>
        /// Converts the _32 pair, which adds petId, grade, mix, positive and negative to the base
        /// props fields.
        /// </summary>
        public static class PropsParam_32Converter
        {
            /// <summary>
            /// Base fields when parentPropsParam_32 is present, then all five own fields by plain
            /// assignment.
            /// </summary>
            public static void fillFrom(global::com.obrevel.xy.modules.player.data.props.PropsParam_32 target, global::com.obrevel.xy.proto.PropsParam_32 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Absence of the parent section leaves the inherited fields untouched while the
                // five own fields are still overwritten.
                if (source.parentPropsParam_32 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_32);
                }
                target.petId = source.petId;
                target.grade = source.grade;
                target.mix = source.mix;
                target.positive = source.positive;
                target.negative = source.negative;
            }

            /// <summary>
            /// Fills the ensured parent message, then copies the five own fields into the message.
            /// </summary>
            public static void fillInto(global::com.obrevel.xy.modules.player.data.props.PropsParam_32 source, global::com.obrevel.xy.proto.PropsParam_32 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // A missing parent is created so the base part is always written.
                if (target.parentPropsParam_32 == null)
                {
                    target.parentPropsParam_32 = new global::com.obrevel.xy.proto.PropsParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_32);
                target.petId = source.petId;
                target.grade = source.grade;
                target.mix = source.mix;
                target.positive = source.positive;
                target.negative = source.negative;
            }
        }

        /// <summary>
        /// Converts the _33 pair, which adds buffTime, buffId and grade to the base props fields.
        /// </summary>
        public static class PropsParam_33Converter
        {
            /// <summary>
            /// Copies the optional parent section into target, then buffTime, buffId and grade.
            /// </summary>
            public static void fillFrom(global::com.obrevel.xy.modules.player.data.props.PropsParam_33 target, global::com.obrevel.xy.proto.PropsParam_33 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Skipped entirely when the message has no parent section, leaving those fields of
                // target as they were.
                if (source.parentPropsParam_33 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_33);
                }
                target.buffTime = source.buffTime;
                target.buffId = source.buffId;
                target.grade = source.grade;
            }

            /// <summary>
            /// Ensures and fills the parent message, then copies the three own fields.
            /// </summary>
            public static void fillInto(global::com.obrevel.xy.modules.player.data.props.PropsParam_33 source, global::com.obrevel.xy.proto.PropsParam_33 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Reuses an existing parent message and creates one only when it is absent.
                if (target.parentPropsParam_33 == null)
                {
                    target.parentPropsParam_33 = new global::com.obrevel.xy.proto.PropsParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_33);
                target.buffTime = source.buffTime;
                target.buffId = source.buffId;
                target.grade = source.grade;
            }
        }

        /// <summary>
        /// Converts the _4 pair, which carries the same rate, round and buffId fields as the _3
        /// converter, on its own types.
        /// </summary>
        public static class PropsParam_4Converter
        {
            /// <summary>
            /// Base fields through the optional parent message, then rate, round and buffId.
            /// </summary>
            public static void fillFrom(global::com.obrevel.xy.modules.player.data.props.PropsParam_4 target, global::com.obrevel.xy.proto.PropsParam_4 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Without the parent section only the three own fields change.
                if (source.parentPropsParam_4 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_4);
                }
                target.rate = source.rate;
                target.round = source.round;
                target.buffId = source.buffId;
            }

            /// <summary>
            /// Fills the ensured parent message from source, then the three own fields.
            /// </summary>
            public static void fillInto(global::com.obrevel.xy.modules.player.data.props.PropsParam_4 source, global::com.obrevel.xy.proto.PropsParam_4 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Parent creation keeps a fresh message from arriving at the base converter
                // without its base section.
                if (target.parentPropsParam_4 == null)
                {
                    target.parentPropsParam_4 = new global::com.obrevel.xy.proto.PropsParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_4);
                target.rate = source.rate;
                target.round = source.round;
                target.buffId = source.buffId;
            }
        }

        /// <summary>
        /// Converts the _5 pair. It has the same three own fields as the _3 converter, assigned
        /// with buffId first.
        /// </summary>
        public static class PropsParam_5Converter
        {
            /// <summary>
            /// Copies base fields when present, then buffId, rate and round.
            /// </summary>
            public static void fillFrom(global::com.obrevel.xy.modules.player.data.props.PropsParam_5 target, global::com.obrevel.xy.proto.PropsParam_5 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // The parent section is optional on read, and its absence does not stop the own
                // fields from being copied.
                if (source.parentPropsParam_5 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_5);
                }
                target.buffId = source.buffId;
                target.rate = source.rate;
                target.round = source.round;
            }

            /// <summary>
            /// Fills the ensured parent message, then copies buffId, rate and round into the
            /// message.
            /// </summary>
            public static void fillInto(global::com.obrevel.xy.modules.player.data.props.PropsParam_5 source, global::com.obrevel.xy.proto.PropsParam_5 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // The parent message is created only when it is not already there.
                if (target.parentPropsParam_5 == null)
                {
                    target.parentPropsParam_5 = new global::com.obrevel.xy.proto.PropsParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_5);
                target.buffId = source.buffId;
                target.rate = source.rate;
                target.round = source.round;
            }
        }

        /// <summary>
        /// Converts the _6 pair, with rate, round and buffId as its own fields.
        /// </summary>
        public static class PropsParam_6Converter
        {
            /// <summary>
            /// Copies the optional base section, then the three own fields.
            /// </summary>
            public static void fillFrom(global::com.obrevel.xy.modules.player.data.props.PropsParam_6 target, global::com.obrevel.xy.proto.PropsParam_6 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // The inherited part of target changes only when the message carries a parent
                // section.
                if (source.parentPropsParam_6 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_6);
                }
                target.rate = source.rate;
                target.round = source.round;
                target.buffId = source.buffId;
            }

            /// <summary>
            /// Ensures and fills the parent message, then writes the three own fields.
            /// </summary>
            public static void fillInto(global::com.obrevel.xy.modules.player.data.props.PropsParam_6 source, global::com.obrevel.xy.proto.PropsParam_6 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Guarantees a parent message for the base converter, including on a brand-new
                // message.
                if (target.parentPropsParam_6 == null)
                {
                    target.parentPropsParam_6 = new global::com.obrevel.xy.proto.PropsParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_6);
                target.rate = source.rate;
                target.round = source.round;
                target.buffId = source.buffId;
            }
        }

        /// <summary>
        /// Converts the _7 pair, with the same field set as the _6 converter.
        /// </summary>
        public static class PropsParam_7Converter
        {
            /// <summary>
            /// Base fields when parentPropsParam_7 exists, then rate, round and buffId.
            /// </summary>
            public static void fillFrom(global::com.obrevel.xy.modules.player.data.props.PropsParam_7 target, global::com.obrevel.xy.proto.PropsParam_7 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Absent parent means the base fields of target keep their old values.
                if (source.parentPropsParam_7 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_7);
                }
                target.rate = source.rate;
                target.round = source.round;
                target.buffId = source.buffId;
            }

            /// <summary>
            /// Fills the ensured parent message, then copies the three own fields.
            /// </summary>
            public static void fillInto(global::com.obrevel.xy.modules.player.data.props.PropsParam_7 source, global::com.obrevel.xy.proto.PropsParam_7 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Creates the parent only when missing, so repeated calls reuse one parent.
                if (target.parentPropsParam_7 == null)
                {
                    target.parentPropsParam_7 = new global::com.obrevel.xy.proto.PropsParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_7);
                target.rate = source.rate;
                target.round = source.round;
                target.buffId = source.buffId;
            }
        }

        /// <summary>
        /// Converts the _8 pair, again with rate, round and buffId as its own fields.
        /// </summary>
        public static class PropsParam_8Converter
        {
            /// <summary>
            /// Copies the optional parent section into target, then the three own fields.
            /// </summary>
            public static void fillFrom(global::com.obrevel.xy.modules.player.data.props.PropsParam_8 target, global::com.obrevel.xy.proto.PropsParam_8 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // The base converter receives target itself and fills its inherited part.
                if (source.parentPropsParam_8 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_8);
                }
                target.rate = source.rate;
                target.round = source.round;
                target.buffId = source.buffId;
            }

            /// <summary>
            /// Ensures and fills the parent message, then writes rate, round and buffId.
            /// </summary>
            public static void fillInto(global::com.obrevel.xy.modules.player.data.props.PropsParam_8 source, global::com.obrevel.xy.proto.PropsParam_8 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Needed so that the base section exists before the base converter writes to it.
                if (target.parentPropsParam_8 == null)
                {
                    target.parentPropsParam_8 = new global::com.obrevel.xy.proto.PropsParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_8);
                target.rate = source.rate;
                target.round = source.round;
                target.buffId = source.buffId;
            }
        }

        /// <summary>
        /// Converts the _9 pair, whose own fields are rate, round and buffId.
        /// </summary>
        public static class PropsParam_9Converter
        {
            /// <summary>
            /// Base fields when the parent section is present, then the three own fields.
            /// </summary>
            public static void fillFrom(global::com.obrevel.xy.modules.player.data.props.PropsParam_9 target, global::com.obrevel.xy.proto.PropsParam_9 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // A message without the parent leaves the base fields of target unchanged.
                if (source.parentPropsParam_9 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_9);
                }
                target.rate = source.rate;
                target.round = source.round;
                target.buffId = source.buffId;
            }

            /// <summary>
            /// Fills the ensured parent message, then the three own fields.
            /// </summary>
            public static void fillInto(global::com.obrevel.xy.modules.player.data.props.PropsParam_9 source, global::com.obrevel.xy.proto.PropsParam_9 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // The parent is created on demand and reused when already set.
                if (target.parentPropsParam_9 == null)
                {
                    target.parentPropsParam_9 = new global::com.obrevel.xy.proto.PropsParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_9);
                target.rate = source.rate;
                target.round = source.round;
                target.buffId = source.buffId;
            }
        }

        /// <summary>
        /// Converts the skill _1 pair, which has no own fields, so all its data goes through
        /// SkillParamConverter and the parent message.
        /// </summary>
        public static class SkillParam_1Converter
        {
            /// <summary>
            /// Beyond the null checks this does nothing unless parentSkillParam_1 is present, in
            /// which case the base skill fields of target are filled.
            /// </summary>
            public static void fillFrom(global::com.obrevel.xy.modules.player.data.skill.SkillParam_1 target, global::com.obrevel.xy.proto.SkillParam_1 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // When this is skipped, target is returned exactly as it was passed in.
                if (source.parentSkillParam_1 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.SkillParamConverter.fillFrom(target, source.parentSkillParam_1);
                }
            }

            /// <summary>
            /// Ensures the parent skill message exists and lets the base converter fill it from
            /// source. That is all this conversion writes.
            /// </summary>
            public static void fillInto(global::com.obrevel.xy.modules.player.data.skill.SkillParam_1 source, global::com.obrevel.xy.proto.SkillParam_1 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Creating the parent here means the base section is present in the message after
                // every call.
                if (target.parentSkillParam_1 == null)
                {
                    target.parentSkillParam_1 = new global::com.obrevel.xy.proto.SkillParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.SkillParamConverter.fillInto(source, target.parentSkillParam_1);
            }
        }

        /// <summary>
        /// Converts the skill _2 pair, which adds two lists, propertyId of ints and effect of
        /// strings, to the base skill fields.
        /// </summary>
        public static class SkillParam_2Converter
        {
            /// <summary>
            /// Fills base fields when the parent section exists, then replaces both lists on target
            /// with new copies.
            /// </summary>
            public static void fillFrom(global::com.obrevel.xy.modules.player.data.skill.SkillParam_2 target, global::com.obrevel.xy.proto.SkillParam_2 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                if (source.parentSkillParam_2 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.SkillParamConverter.fillFrom(target, source.parentSkillParam_2);
                }
                // Each list is handled separately, so a null propertyId does not affect how effect
                // is copied.
                if (source.propertyId != null)
                {
                    // A fresh list is assigned first and then filled, replacing any list target
                    // held before.
                    global::System.Collections.Generic.List<int> targetField = new global::System.Collections.Generic.List<int>();
                    target.propertyId = targetField;
                    foreach (int propertyId in source.propertyId)
                    {
                        targetField.Add(propertyId);
                    }
                }
                else
                {
                    // A null source list becomes an empty list, so target.propertyId is never null
                    // afterwards.
                    global::System.Collections.Generic.List<int> targetField = new global::System.Collections.Generic.List<int>();
                    target.propertyId = targetField;
                }
                if (source.effect != null)
                {
                    // effect is copied into a new list in the same way; the list is new, but the
                    // string objects themselves are shared.
                    global::System.Collections.Generic.List<string> targetField = new global::System.Collections.Generic.List<string>();
                    target.effect = targetField;
                    foreach (string effect in source.effect)
                    {
                        targetField.Add(effect);
                    }
                }
                else
                {
                    // As with propertyId, a missing source list yields an empty list rather than
                    // null.
                    global::System.Collections.Generic.List<string> targetField = new global::System.Collections.Generic.List<string>();
                    target.effect = targetField;
                }
            }

            /// <summary>
            /// Writes base fields into the ensured parent message, then appends the elements of
            /// both lists to the message lists.
            /// </summary>
            public static void fillInto(global::com.obrevel.xy.modules.player.data.skill.SkillParam_2 source, global::com.obrevel.xy.proto.SkillParam_2 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // The parent skill message is created only when absent.
                if (target.parentSkillParam_2 == null)
                {
                    target.parentSkillParam_2 = new global::com.obrevel.xy.proto.SkillParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.SkillParamConverter.fillInto(source, target.parentSkillParam_2);
                // A null propertyId on source adds nothing and leaves the message list as it was.
                if (source.propertyId != null)
                {
                    foreach (int propertyId in source.propertyId)
                    {
                        // Appending without clearing means a reused message accumulates elements:
                        // [4] plus source [4, 9] becomes [4, 4, 9].
                        target.propertyId.Add(propertyId);
                    }
                }
                // effect is handled independently of propertyId, with the same skip-on-null rule.
                if (source.effect != null)
                {
                    foreach (string effect in source.effect)
                    {
                        // Strings are appended in source order after any strings already in the
                        // message list.
                        target.effect.Add(effect);
                    }
                }
            }
        }

        /// <summary>
        /// Converts the skill _3 pair, which, like the _1 pair, has only the base skill fields.
        /// </summary>
        public static class SkillParam_3Converter
        {
            /// <summary>
            /// Only the parent section is read; without it the call changes nothing on target.
            /// </summary>
            public static void fillFrom(global::com.obrevel.xy.modules.player.data.skill.SkillParam_3 target, global::com.obrevel.xy.proto.SkillParam_3 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // The base converter fills target's inherited skill fields in place.
                if (source.parentSkillParam_3 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.SkillParamConverter.fillFrom(target, source.parentSkillParam_3);
                }
            }

            /// <summary>
            /// Ensures and fills the parent skill message, which is the whole of this conversion's
            /// output.
            /// </summary>
            public static void fillInto(global::com.obrevel.xy.modules.player.data.skill.SkillParam_3 source, global::com.obrevel.xy.proto.SkillParam_3 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Needed so the base converter always gets a message to write into.
                if (target.parentSkillParam_3 == null)
                {
                    target.parentSkillParam_3 = new global::com.obrevel.xy.proto.SkillParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.SkillParamConverter.fillInto(source, target.parentSkillParam_3);
            }
        }

        /// <summary>
        /// Converts the talent _0 pair, which has no own fields and relies on
        /// TalentGradeParamConverter for all of its data.
        /// </summary>
        public static class TalentGradeParam_0Converter
        {
            /// <summary>
            /// Reads the parent talent section when present; otherwise target is left unchanged.
            /// </summary>
            public static void fillFrom(global::com.obrevel.xy.modules.player.data.talent.TalentGradeParam_0 target, global::com.obrevel.xy.proto.TalentGradeParam_0 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // The same target object receives the base talent fields.
                if (source.parentTalentGradeParam_0 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.TalentGradeParamConverter.fillFrom(target, source.parentTalentGradeParam_0);
                }
            }

            /// <summary>
            /// Ensures the parent talent message and fills it from source; nothing else is written.
            /// </summary>
            public static void fillInto(global::com.obrevel.xy.modules.player.data.talent.TalentGradeParam_0 source, global::com.obrevel.xy.proto.TalentGradeParam_0 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Creates the parent talent message only when the caller passed one without it.
                if (target.parentTalentGradeParam_0 == null)
                {
                    target.parentTalentGradeParam_0 = new global::com.obrevel.xy.proto.TalentGradeParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.TalentGradeParamConverter.fillInto(source, target.parentTalentGradeParam_0);
            }
        }

        /// <summary>
        /// Converts the talent _1 pair, with the same shape as the _0 converter: base talent fields
        /// only.
        /// </summary>
        public static class TalentGradeParam_1Converter
        {
            /// <summary>
            /// Fills target from parentTalentGradeParam_1 when present, and does nothing else
            /// beyond the null checks.
            /// </summary>
            public static void fillFrom(global::com.obrevel.xy.modules.player.data.talent.TalentGradeParam_1 target, global::com.obrevel.xy.proto.TalentGradeParam_1 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Absent parent section means no field of target changes.
                if (source.parentTalentGradeParam_1 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.TalentGradeParamConverter.fillFrom(target, source.parentTalentGradeParam_1);
                }
            }

            /// <summary>
            /// Ensures and fills the parent talent message from source, which is all this call
            /// writes.
            /// </summary>
            public static void fillInto(global::com.obrevel.xy.modules.player.data.talent.TalentGradeParam_1 source, global::com.obrevel.xy.proto.TalentGradeParam_1 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Keeps an existing parent message and creates one only when it is missing, so the
                // base converter never gets an empty slot.
                if (target.parentTalentGradeParam_1 == null)
                {
                    target.parentTalentGradeParam_1 = new global::com.obrevel.xy.proto.TalentGradeParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.TalentGradeParamConverter.fillInto(source, target.parentTalentGradeParam_1);
            }
        }
    }
}

/*
 * Converts data objects between the module namespaces and their counterparts in the proto
 * namespace, with one nested static converter per type. Each converter has fillFrom, which copies
 * from the proto message into the module object, and fillInto, which copies from the module object
 * into the proto message. Fields inherited from a base type sit in a separate parent field on each
 * proto message, so every converter hands that part to the base type's converter, and these chains
 * can run three levels deep. Nested playerInfo objects are rebuilt on each call and lists are
 * copied item by item. The caller supplies both objects, each method changes target in place, and
 * a null argument throws ArgumentNullException.
 */
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.scene.data;

using com.obrevel.xy.modules.mission.data;
using com.obrevel.xy.modules.notice.dto;
namespace com.obrevel.xy.proto {

    public partial class ProtobufConverterNet
    {

        /// <summary>
        /// Converts SystemNoticeNotify_4 in both directions: the SystemNotify base part goes
        /// through SystemNotifyConverter, petId and sceneId are plain copies, and the nested
        /// playerInfo object goes through PlayerInfoNotifyConverter.
        /// </summary>
        public static class SystemNoticeNotify_4Converter
        {


            /// <summary>
            /// 将原始的SystemNoticeNotify_4装换为目标结果SystemNoticeNotify_4
            /// </summary>
            /// <param name="target">目标数据结果</param>
            ///<param name="source">要转换的原始数据结果</param>
            public static void fillFrom(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_4 target, global::com.obrevel.xy.proto.SystemNoticeNotify_4 source)
            {
                // Source is checked before target, so a call where both are null reports the
                // source. The single-string ArgumentNullException constructor treats its argument
                // as the parameter name, so the text "source == null" shows up as ParamName, not
                // as the message.
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                // Both checks run before anything is written, so a null argument leaves the other
                // object completely unchanged.
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Base fields are copied only when the proto message carries its parent part. When
                // that part is absent, the SystemNotify-level fields on target keep whatever they
                // held before; they are not reset to defaults.
                if (source.parentSystemNoticeNotify_4 != null)
                {
                    // The same target object is passed down, so the base converter writes the
                    // shared fields straight into it and no separate base object is made.
                    global::com.obrevel.xy.proto.ProtobufConverterNet.SystemNotifyConverter.fillFrom(target, source.parentSystemNoticeNotify_4);


                }
                // Assigned with no condition, so a default value in the message overwrites a
                // non-default value on target.
                target.petId = source.petId;
                target.sceneId = source.sceneId;
                // A new PlayerInfoNotify is built on every call instead of filling the existing
                // target.playerInfo in place, so an object the target held before is replaced, not
                // changed. When source.playerInfo is null, the target's current playerInfo is left
                // as it is, not cleared.
                if (source.playerInfo != null)
                {
                    global::com.obrevel.xy.modules.notice.dto.PlayerInfoNotify playerInfoTarget = new global::com.obrevel.xy.modules.notice.dto.PlayerInfoNotify();
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PlayerInfoNotifyConverter.fillFrom(playerInfoTarget,source.playerInfo);

                    // This assignment runs only after the nested fillFrom returns, so if that
                    // conversion throws, target.playerInfo still points at its previous object.
                    target.playerInfo = playerInfoTarget;

                }
            }




            /// <summary>
            /// 将SystemNoticeNotify_4数据结果装化成可以进行传输的SystemNoticeNotify_4
            /// </summary>
            ///<param name="source">要转换的原始数据结果</param>
            /// <param name="target">目标数据结果</param>
            public static void fillInto(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_4 source, global::com.obrevel.xy.proto.SystemNoticeNotify_4 target)
            {
                // Same argument checks as fillFrom, with the source order kept, so both directions
                // raise the same exception for the same null argument.
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // The parent message is created on demand so the base converter always gets a
                // non-null target. After a normal return, target.parentSystemNoticeNotify_4 is set
                // no matter what source held.
                if (target.parentSystemNoticeNotify_4 == null)
                {
                    target.parentSystemNoticeNotify_4 = new global::com.obrevel.xy.proto.SystemNotify();
                }
                // An existing parent object is reused rather than replaced, so the base converter
                // fills the object that target already refers to.
                global::com.obrevel.xy.proto.ProtobufConverterNet.SystemNotifyConverter.fillInto(source, target.parentSystemNoticeNotify_4);
                target.petId = source.petId;
                target.sceneId = source.sceneId;
                // Works like fillFrom in the other direction: when the module object has
                // playerInfo, a new proto PlayerInfoNotify replaces target.playerInfo, and a null
                // leaves the target's field as it was.
                if(source.playerInfo != null){
                    global::com.obrevel.xy.proto.PlayerInfoNotify playerInfoTarget = new global::com.obrevel.xy.proto.PlayerInfoNotify();
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PlayerInfoNotifyConverter.fillInto(source.playerInfo,playerInfoTarget);
                    target.playerInfo = playerInfoTarget;
                    
                }

            }

        }
        /// <summary>
        /// Converts SystemNoticeNotify_5 in both directions. It has the same shape as the _4
        /// converter, with equipmentId in place of petId and equipmentId written last. For example,
        /// a message with sceneId 3, no playerInfo and equipmentId 7 gives a target with sceneId 3,
        /// equipmentId 7 and whatever playerInfo it already had.
        /// </summary>
        public static class SystemNoticeNotify_5Converter
        {


            /// <summary>
            /// 将原始的SystemNoticeNotify_5装换为目标结果SystemNoticeNotify_5
            /// </summary>
            /// <param name="target">目标数据结果</param>
            ///<param name="source">要转换的原始数据结果</param>
            public static void fillFrom(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_5 target, global::com.obrevel.xy.proto.SystemNoticeNotify_5 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // When the message has no parent part, the base fields of target stay as they were
                // and only the fields below change.
                if (source.parentSystemNoticeNotify_5 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.SystemNotifyConverter.fillFrom(target, source.parentSystemNoticeNotify_5);


                }
                target.sceneId = source.sceneId;
                if (source.playerInfo != null)
                {
                    // A new module-side PlayerInfoNotify is filled and then assigned, so target
                    // never shares the nested object with the proto message.
                    global::com.obrevel.xy.modules.notice.dto.PlayerInfoNotify playerInfoTarget = new global::com.obrevel.xy.modules.notice.dto.PlayerInfoNotify();
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PlayerInfoNotifyConverter.fillFrom(playerInfoTarget, source.playerInfo);

                    target.playerInfo = playerInfoTarget;

                }
                // Because this comes after the nested playerInfo conversion, an exception there
                // leaves equipmentId at its old value.
                target.equipmentId = source.equipmentId;

            }




            /// <summary>
            /// 将SystemNoticeNotify_5数据结果装化成可以进行传输的SystemNoticeNotify_5
            /// </summary>
            ///<param name="source">要转换的原始数据结果</param>
            /// <param name="target">目标数据结果</param>
            public static void fillInto(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_5 source, global::com.obrevel.xy.proto.SystemNoticeNotify_5 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // After a normal return, target carries a SystemNotify parent even if every base
                // field on the source is at its default.
                if (target.parentSystemNoticeNotify_5 == null)
                {
                    target.parentSystemNoticeNotify_5 = new global::com.obrevel.xy.proto.SystemNotify();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.SystemNotifyConverter.fillInto(source, target.parentSystemNoticeNotify_5);
                target.sceneId = source.sceneId;
                // A null playerInfo on the module object leaves the message's current playerInfo
                // in place rather than clearing it.
                if (source.playerInfo != null)
                {
                    global::com.obrevel.xy.proto.PlayerInfoNotify playerInfoTarget = new global::com.obrevel.xy.proto.PlayerInfoNotify();
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PlayerInfoNotifyConverter.fillInto(source.playerInfo, playerInfoTarget);
                    target.playerInfo = playerInfoTarget;

                }
                // Written last, after the nested conversion, just as in fillFrom.
                target.equipmentId = source.equipmentId;

            }

        }
        /// <summary>
        /// Converts SystemNoticeNotify_6, which carries passiveId, passiveNickName and level
        /// besides the shared base and playerInfo. The two directions treat passiveNickName
        /// differently: fillFrom copies it even when it is null, while fillInto skips a null.
        /// </summary>
        public static class SystemNoticeNotify_6Converter
        {


            /// <summary>
            /// 将原始的SystemNoticeNotify_6装换为目标结果SystemNoticeNotify_6
            /// </summary>
            /// <param name="target">目标数据结果</param>
            ///<param name="source">要转换的原始数据结果</param>
            public static void fillFrom(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_6 target, global::com.obrevel.xy.proto.SystemNoticeNotify_6 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // The base step runs first. The fields below are copied whether or not the parent
                // part was present.
                if (source.parentSystemNoticeNotify_6 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.SystemNotifyConverter.fillFrom(target, source.parentSystemNoticeNotify_6);


                }
                target.passiveId = source.passiveId;
                // Copied with no condition, so a null nickname in the message overwrites a
                // non-null one on target.
                target.passiveNickName = source.passiveNickName;
                target.level = source.level;
                // Built fresh and assigned only when present, the same rule as the other notice
                // converters.
                if (source.playerInfo != null)
                {
                    global::com.obrevel.xy.modules.notice.dto.PlayerInfoNotify playerInfoTarget = new global::com.obrevel.xy.modules.notice.dto.PlayerInfoNotify();
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PlayerInfoNotifyConverter.fillFrom(playerInfoTarget, source.playerInfo);

                    target.playerInfo = playerInfoTarget;

                }
            }




            /// <summary>
            /// 将SystemNoticeNotify_6数据结果装化成可以进行传输的SystemNoticeNotify_6
            /// </summary>
            ///<param name="source">要转换的原始数据结果</param>
            /// <param name="target">目标数据结果</param>
            public static void fillInto(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_6 source, global::com.obrevel.xy.proto.SystemNoticeNotify_6 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // The parent is created only when missing, so a second call on the same message
                // reuses the parent made by the first.
                if (target.parentSystemNoticeNotify_6 == null)
                {
                    target.parentSystemNoticeNotify_6 = new global::com.obrevel.xy.proto.SystemNotify();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.SystemNotifyConverter.fillInto(source, target.parentSystemNoticeNotify_6);
                target.passiveId = source.passiveId;
                // A null nickname is skipped, so target keeps the value it already held. For
                // example, a message whose nickname is "A" still has "A" after filling it from a
                // module object whose nickname is null.
                if (source.passiveNickName != null)
                {
                    target.passiveNickName = source.passiveNickName;
                }
                // level is copied after the nickname step with no condition, so it is updated even
                // when the nickname was skipped.
                target.level = source.level;
                if (source.playerInfo != null)
                {
                    global::com.obrevel.xy.proto.PlayerInfoNotify playerInfoTarget = new global::com.obrevel.xy.proto.PlayerInfoNotify();
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PlayerInfoNotifyConverter.fillInto(source.playerInfo, playerInfoTarget);
                    target.playerInfo = playerInfoTarget;

                }
            }

        }
        /// <summary>
        /// Converts SystemNoticeNotify_7, which carries only level and playerInfo beyond the
        /// SystemNotify base. Only the types and the parent field name differ from the _8
        /// converter.
        /// </summary>
        public static class SystemNoticeNotify_7Converter
        {


            /// <summary>
            /// 将原始的SystemNoticeNotify_7装换为目标结果SystemNoticeNotify_7
            /// </summary>
            /// <param name="target">目标数据结果</param>
            ///<param name="source">要转换的原始数据结果</param>
            public static void fillFrom(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_7 target, global::com.obrevel.xy.proto.SystemNoticeNotify_7 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // A missing parent part means only level, and playerInfo if present, change on
                // target.
                if (source.parentSystemNoticeNotify_7 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.SystemNotifyConverter.fillFrom(target, source.parentSystemNoticeNotify_7);


                }
                // Assigned with no condition, so a default level in the message replaces whatever
                // level target held.
                target.level = source.level;
                if (source.playerInfo != null)
                {
                    global::com.obrevel.xy.modules.notice.dto.PlayerInfoNotify playerInfoTarget = new global::com.obrevel.xy.modules.notice.dto.PlayerInfoNotify();
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PlayerInfoNotifyConverter.fillFrom(playerInfoTarget, source.playerInfo);

                    target.playerInfo = playerInfoTarget;

                }
            }




            /// <summary>
            /// 将SystemNoticeNotify_7数据结果装化成可以进行传输的SystemNoticeNotify_7
            /// </summary>
            ///<param name="source">要转换的原始数据结果</param>
            /// <param name="target">目标数据结果</param>
            public static void fillInto(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_7 source, global::com.obrevel.xy.proto.SystemNoticeNotify_7 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Creating the SystemNotify parent here lets the base converter fill it in place.
                if (target.parentSystemNoticeNotify_7 == null)
                {
                    target.parentSystemNoticeNotify_7 = new global::com.obrevel.xy.proto.SystemNotify();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.SystemNotifyConverter.fillInto(source, target.parentSystemNoticeNotify_7);
                target.level = source.level;
                // When the module object has no playerInfo, the message keeps its current
                // playerInfo.
                if (source.playerInfo != null)
                {
                    global::com.obrevel.xy.proto.PlayerInfoNotify playerInfoTarget = new global::com.obrevel.xy.proto.PlayerInfoNotify();
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PlayerInfoNotifyConverter.fillInto(source.playerInfo, playerInfoTarget);
                    target.playerInfo = playerInfoTarget;

                }
            }

        }
        /// <summary>
        /// Converts SystemNoticeNotify_8 field for field like the _7 converter, but bound to the _8
        /// types and the parentSystemNoticeNotify_8 field.
        /// </summary>
        public static class SystemNoticeNotify_8Converter
        {


            /// <summary>
            /// 将原始的SystemNoticeNotify_8装换为目标结果SystemNoticeNotify_8
            /// </summary>
            /// <param name="target">目标数据结果</param>
            ///<param name="source">要转换的原始数据结果</param>
            public static void fillFrom(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_8 target, global::com.obrevel.xy.proto.SystemNoticeNotify_8 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // The base fields on target are filled only when the message has its parent part.
                if (source.parentSystemNoticeNotify_8 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.SystemNotifyConverter.fillFrom(target, source.parentSystemNoticeNotify_8);


                }
                target.level = source.level;
                if (source.playerInfo != null)
                {
                    global::com.obrevel.xy.modules.notice.dto.PlayerInfoNotify playerInfoTarget = new global::com.obrevel.xy.modules.notice.dto.PlayerInfoNotify();
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PlayerInfoNotifyConverter.fillFrom(playerInfoTarget, source.playerInfo);

                    target.playerInfo = playerInfoTarget;

                }
            }




            /// <summary>
            /// 将SystemNoticeNotify_8数据结果装化成可以进行传输的SystemNoticeNotify_8
            /// </summary>
            ///<param name="source">要转换的原始数据结果</param>
            /// <param name="target">目标数据结果</param>
            public static void fillInto(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_8 source, global::com.obrevel.xy.proto.SystemNoticeNotify_8 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // After a normal return, the message always holds a SystemNotify parent.
                if (target.parentSystemNoticeNotify_8 == null)
                {
                    target.parentSystemNoticeNotify_8 = new global::com.obrevel.xy.proto.SystemNotify();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.SystemNotifyConverter.fillInto(source, target.parentSystemNoticeNotify_8);
                // level is copied with no condition. The playerInfo step below only replaces the
                // nested object, never clears it.
                target.level = source.level;
                if (source.playerInfo != null)
                {
                    global::com.obrevel.xy.proto.PlayerInfoNotify playerInfoTarget = new global::com.obrevel.xy.proto.PlayerInfoNotify();
                    global::com.obrevel.xy.proto.ProtobufConverterNet.PlayerInfoNotifyConverter.fillInto(source.playerInfo, playerInfoTarget);
                    target.playerInfo = playerInfoTarget;

                }
            }

        }
        /// <summary>
        /// Converts a text notice made of the SystemNotify base and one content string. The module
        /// type comes from the player dto namespace, not the notice one, but it still goes through
        /// SystemNotifyConverter for its base part.
        /// </summary>
        public static class TextNotifyConverter
        {


            /// <summary>
            /// 将原始的TextNotify装换为目标结果TextNotify
            /// </summary>
            /// <param name="target">目标数据结果</param>
            ///<param name="source">要转换的原始数据结果</param>
            public static void fillFrom(com.obrevel.xy.modules.player.dto.TextNotify target, global::com.obrevel.xy.proto.TextNotify source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Without a parent part in the message, only content is written to target.
                if (source.parentTextNotify != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.SystemNotifyConverter.fillFrom(target, source.parentTextNotify);


                }
                // content is copied as it is, null included, so a null here replaces any content
                // target held.
                target.content = source.content;

            }




            /// <summary>
            /// 将TextNotify数据结果装化成可以进行传输的TextNotify
            /// </summary>
            ///<param name="source">要转换的原始数据结果</param>
            /// <param name="target">目标数据结果</param>
            public static void fillInto(com.obrevel.xy.modules.player.dto.TextNotify source, global::com.obrevel.xy.proto.TextNotify target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // The parent is created before the base converter runs, so that converter never
                // receives a null message.
                if (target.parentTextNotify == null)
                {
                    target.parentTextNotify = new global::com.obrevel.xy.proto.SystemNotify();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.SystemNotifyConverter.fillInto(source, target.parentTextNotify);
                // Unlike fillFrom, a null content is skipped here, so target keeps any content it
                // already had.
                if (source.content != null)
                {
                    target.content = source.content;
                }
            }

        }
        /// <summary>
        /// Copies four plain fields, id, propsId, propsAmount and silver, in both directions. There
        /// is no parent part, no nested object and no per-field check;
        /// EquipmentRefreshLockConverter has exactly the same field list.
        /// </summary>
        public static class EquipmentQualityConverter
        {


            /// <summary>
            /// 将原始的EquipmentQuality装换为目标结果EquipmentQuality
            /// </summary>
            /// <param name="target">目标数据结果</param>
            ///<param name="source">要转换的原始数据结果</param>
            public static void fillFrom(com.obrevel.xy.modules.player.data.EquipmentQuality target, global::com.obrevel.xy.proto.EquipmentQuality source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Every field is assigned with no condition, so each value, including a default,
                // replaces what target held.
                target.id = source.id;
                target.propsId = source.propsId;
                target.propsAmount = source.propsAmount;
                target.silver = source.silver;

            }




            /// <summary>
            /// 将EquipmentQuality数据结果装化成可以进行传输的EquipmentQuality
            /// </summary>
            ///<param name="source">要转换的原始数据结果</param>
            /// <param name="target">目标数据结果</param>
            public static void fillInto(com.obrevel.xy.modules.player.data.EquipmentQuality source, global::com.obrevel.xy.proto.EquipmentQuality target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // The same four assignments in the same order as fillFrom, so a round trip through
                // both methods gives back each of these four values.
                target.id = source.id;
                target.propsId = source.propsId;
                target.propsAmount = source.propsAmount;
                target.silver = source.silver;
            }

        }
        /// <summary>
        /// Converts EquipmentRefreshLock with the same four fields and the same unconditional
        /// copying as EquipmentQualityConverter, but bound to its own pair of types.
        /// </summary>
        public static class EquipmentRefreshLockConverter
        {


            /// <summary>
            /// 将原始的EquipmentRefreshLock装换为目标结果EquipmentRefreshLock
            /// </summary>
            /// <param name="target">目标数据结果</param>
            ///<param name="source">要转换的原始数据结果</param>
            public static void fillFrom(com.obrevel.xy.modules.player.data.EquipmentRefreshLock target, global::com.obrevel.xy.proto.EquipmentRefreshLock source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // There is no parent step, so these four assignments are the whole conversion once
                // the argument checks pass.
                target.id = source.id;
                target.propsId = source.propsId;
                target.propsAmount = source.propsAmount;
                target.silver = source.silver;

            }




            /// <summary>
            /// 将EquipmentRefreshLock数据结果装化成可以进行传输的EquipmentRefreshLock
            /// </summary>
            ///<param name="source">要转换的原始数据结果</param>
            /// <param name="target">目标数据结果</param>
            public static void fillInto(com.obrevel.xy.modules.player.data.EquipmentRefreshLock source, global::com.obrevel.xy.proto.EquipmentRefreshLock target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                target.id = source.id;
                target.propsId = source.propsId;
                target.propsAmount = source.propsAmount;
                target.silver = source.silver;
            }

        }
        /// <summary>
        /// Copies position, first, id and aiId. Only id has a null check, and only on the way into
        /// the proto message.
        /// </summary>
        public static class SimpleLineupPetDtoConverter
        {


            /// <summary>
            /// 将原始的SimpleLineupPetDto装换为目标结果SimpleLineupPetDto
            /// </summary>
            /// <param name="target">目标数据结果</param>
            ///<param name="source">要转换的原始数据结果</param>
            public static void fillFrom(com.obrevel.xy.modules.pet.dto.SimpleLineupPetDto target, global::com.obrevel.xy.proto.SimpleLineupPetDto source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // All four fields are copied with no condition here, so a null id in the message
                // becomes a null id on target.
                target.position = source.position;
                target.first = source.first;
                target.id = source.id;
                target.aiId = source.aiId;

            }




            /// <summary>
            /// 将SimpleLineupPetDto数据结果装化成可以进行传输的SimpleLineupPetDto
            /// </summary>
            ///<param name="source">要转换的原始数据结果</param>
            /// <param name="target">目标数据结果</param>
            public static void fillInto(com.obrevel.xy.modules.pet.dto.SimpleLineupPetDto source, global::com.obrevel.xy.proto.SimpleLineupPetDto target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                target.position = source.position;
                target.first = source.first;
                // A null id is skipped, so target keeps its previous id, while position, first and
                // aiId are always overwritten.
                if (source.id != null)
                {
                    target.id = source.id;
                }
                target.aiId = source.aiId;
            }

        }
        /// <summary>
        /// Converts round together with three integer lists: rates, skillIds and targetSelectId.
        /// The directions handle lists differently: fillFrom always installs new lists, while
        /// fillInto appends to lists the proto message must already hold.
        /// </summary>
        public static class RoundCustomerConverter
        {


            /// <summary>
            /// 将原始的RoundCustomer装换为目标结果RoundCustomer
            /// </summary>
            /// <param name="target">目标数据结果</param>
            ///<param name="source">要转换的原始数据结果</param>
            public static void fillFrom(com.obrevel.xy.modules.player.data.RoundCustomer target, global::com.obrevel.xy.proto.RoundCustomer source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                target.round = source.round;
                // A new list is made and assigned before it is filled, so target never shares the
                // source's list object and later changes to one do not show in the other.
                if (source.rates != null)
                {
                    global::System.Collections.Generic.List<int> rates = new global::System.Collections.Generic.List<int>();
                    target.rates = rates;
                    foreach (var item in source.rates)
                    {
                        rates.Add(item);
                    }
                }
                else
                {
                    // A missing source list becomes an empty list, so after fillFrom, rates,
                    // skillIds and targetSelectId on target are all non-null. For example, a null
                    // source.rates gives a target.rates with Count 0.
                    target.rates = new global::System.Collections.Generic.List<int>();

                }
                // skillIds follows the same rule: a copy when present, an empty list when absent.
                if (source.skillIds != null)
                {
                    global::System.Collections.Generic.List<int> skillIds = new global::System.Collections.Generic.List<int>();
                    target.skillIds = skillIds;
                    foreach (var item in source.skillIds)
                    {
                        skillIds.Add(item);
                    }
                }
                else
                {
                    target.skillIds = new global::System.Collections.Generic.List<int>();

                }
                // targetSelectId follows the same rule as the two lists above.
                if (source.targetSelectId != null)
                {
                    global::System.Collections.Generic.List<int> targetSelectId = new global::System.Collections.Generic.List<int>();
                    target.targetSelectId = targetSelectId;
                    foreach (var item in source.targetSelectId)
                    {
                        targetSelectId.Add(item);
                    }
                }
                else
                {
                    target.targetSelectId = new global::System.Collections.Generic.List<int>();

                }


            }




            /// <summary>
            /// 将RoundCustomer数据结果装化成可以进行传输的RoundCustomer
            /// </summary>
            ///<param name="source">要转换的原始数据结果</param>
            /// <param name="target">目标数据结果</param>
            public static void fillInto(com.obrevel.xy.modules.player.data.RoundCustomer source, global::com.obrevel.xy.proto.RoundCustomer target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                target.round = source.round;
                // Items are appended to target.rates as it stands: nothing clears it first and
                // nothing creates it, so the target's list must already exist. If target.rates
                // holds [1] and the source holds [2, 3], the result is [1, 2, 3]; filling an empty
                // target twice from [2, 3] gives [2, 3, 2, 3].
                if (source.rates != null)
                {
                    foreach (var item in source.rates)
                    {
                        target.rates.Add(item);
                    }
                }
                // skillIds uses the same append rule. A null source list leaves the target list
                // unchanged rather than emptying it.
                if (source.skillIds != null)
                {
                    foreach (var item in source.skillIds)
                    {
                        target.skillIds.Add(item);
                    }
                }
                // targetSelectId is appended in the same way, and the order of items is kept as
                // the source enumerates them.
                if (source.targetSelectId != null)
                {
                    foreach (var item in source.targetSelectId)
                    {
                        target.targetSelectId.Add(item);
                    }
                }


            }

        }
        /// <summary>
        /// Converts NpcCollectionParam, which has no fields of its own, so both directions only
        /// pass the LogicParamAdapter base part along. It is also the parent type of
        /// NpcCollectionParam_1, _2 and _3, which is why their converters call into this one.
        /// </summary>
        public static class NpcCollectionParamConverter
        {


            /// <summary>
            /// 将原始的NpcCollectionParam装换为目标结果NpcCollectionParam
            /// </summary>
            /// <param name="target">目标数据结果</param>
            ///<param name="source">要转换的原始数据结果</param>
            public static void fillFrom(com.obrevel.xy.modules.scene.data.NpcCollectionParam target, global::com.obrevel.xy.proto.NpcCollectionParam source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // When the message has no parent part, fillFrom changes nothing on target beyond
                // the argument checks.
                if (source.parentNpcCollectionParam != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.LogicParamAdapterConverter.fillFrom(target, source.parentNpcCollectionParam);


                }

            }




            /// <summary>
            /// 将NpcCollectionParam数据结果装化成可以进行传输的NpcCollectionParam
            /// </summary>
            ///<param name="source">要转换的原始数据结果</param>
            /// <param name="target">目标数据结果</param>
            public static void fillInto(com.obrevel.xy.modules.scene.data.NpcCollectionParam source, global::com.obrevel.xy.proto.NpcCollectionParam target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // After this, the message always carries a LogicParamAdapter parent, which is the
                // only content this converter writes.
                if (target.parentNpcCollectionParam == null)
                {
                    target.parentNpcCollectionParam = new global::com.obrevel.xy.proto.LogicParamAdapter();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.LogicParamAdapterConverter.fillInto(source, target.parentNpcCollectionParam);
            }

        }
        /// <summary>
        /// Converts NpcCollectionParam_1 through a two-level chain: the NpcCollectionParam step,
        /// which runs the LogicParamAdapter step in turn, followed by itemId and fallItemId.
        /// </summary>
        public static class NpcCollectionParam_1Converter
        {


            /// <summary>
            /// 将原始的NpcCollectionParam_1装换为目标结果NpcCollectionParam_1
            /// </summary>
            /// <param name="target">目标数据结果</param>
            ///<param name="source">要转换的原始数据结果</param>
            public static void fillFrom(com.obrevel.xy.modules.scene.data.NpcCollectionParam_1 target, global::com.obrevel.xy.proto.NpcCollectionParam_1 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // If the message's parent part is absent, neither the NpcCollectionParam level nor
                // the LogicParamAdapter level below it is filled; only itemId and fallItemId
                // change.
                if (source.parentNpcCollectionParam_1 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.NpcCollectionParamConverter.fillFrom(target, source.parentNpcCollectionParam_1);


                }
                target.itemId = source.itemId;
                target.fallItemId = source.fallItemId;

            }




            /// <summary>
            /// 将NpcCollectionParam_1数据结果装化成可以进行传输的NpcCollectionParam_1
            /// </summary>
            ///<param name="source">要转换的原始数据结果</param>
            /// <param name="target">目标数据结果</param>
            public static void fillInto(com.obrevel.xy.modules.scene.data.NpcCollectionParam_1 source, global::com.obrevel.xy.proto.NpcCollectionParam_1 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Creating the NpcCollectionParam parent here lets
                // NpcCollectionParamConverter.fillInto create its own LogicParamAdapter parent in
                // turn, so one call on a fresh message builds both levels.
                if (target.parentNpcCollectionParam_1 == null)
                {
                    target.parentNpcCollectionParam_1 = new global::com.obrevel.xy.proto.NpcCollectionParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.NpcCollectionParamConverter.fillInto(source, target.parentNpcCollectionParam_1);
                // The own fields are written after both parent levels have been filled.
                target.itemId = source.itemId;
                target.fallItemId = source.fallItemId;
            }

        }
        /// <summary>
        /// Converts NpcCollectionParam_2, which adds no fields to the shared NpcCollectionParam
        /// base, so each direction is just the argument checks plus the parent step. The _3
        /// converter has the same form.
        /// </summary>
        public static class NpcCollectionParam_2Converter
        {


            /// <summary>
            /// 将原始的NpcCollectionParam_2装换为目标结果NpcCollectionParam_2
            /// </summary>
            /// <param name="target">目标数据结果</param>
            ///<param name="source">要转换的原始数据结果</param>
            public static void fillFrom(com.obrevel.xy.modules.scene.data.NpcCollectionParam_2 target, global::com.obrevel.xy.proto.NpcCollectionParam_2 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // With no parent part in the message, this method leaves target untouched.
                if (source.parentNpcCollectionParam_2 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.NpcCollectionParamConverter.fillFrom(target, source.parentNpcCollectionParam_2);


                }

            }




            /// <summary>
            /// 将NpcCollectionParam_2数据结果装化成可以进行传输的NpcCollectionParam_2
            /// </summary>
            ///<param name="source">要转换的原始数据结果</param>
            /// <param name="target">目标数据结果</param>
            public static void fillInto(com.obrevel.xy.modules.scene.data.NpcCollectionParam_2 source, global::com.obrevel.xy.proto.NpcCollectionParam_2 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // On a fresh message this creates the NpcCollectionParam level, and the called
                // converter then adds the LogicParamAdapter level beneath it.
                if (target.parentNpcCollectionParam_2 == null)
                {
                    target.parentNpcCollectionParam_2 = new global::com.obrevel.xy.proto.NpcCollectionParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.NpcCollectionParamConverter.fillInto(source, target.parentNpcCollectionParam_2);
            }

        }
        /// <summary>
        /// Converts NpcCollectionParam_3, which also carries no fields of its own, so all of its
        /// data moves through NpcCollectionParamConverter.
        /// </summary>
        public static class NpcCollectionParam_3Converter
        {


            /// <summary>
            /// 将原始的NpcCollectionParam_3装换为目标结果NpcCollectionParam_3
            /// </summary>
            /// <param name="target">目标数据结果</param>
            ///<param name="source">要转换的原始数据结果</param>
            public static void fillFrom(com.obrevel.xy.modules.scene.data.NpcCollectionParam_3 target, global::com.obrevel.xy.proto.NpcCollectionParam_3 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Only the parent chain is copied, and only when the message carries it.
                if (source.parentNpcCollectionParam_3 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.NpcCollectionParamConverter.fillFrom(target, source.parentNpcCollectionParam_3);


                }

            }




            /// <summary>
            /// 将NpcCollectionParam_3数据结果装化成可以进行传输的NpcCollectionParam_3
            /// </summary>
            ///<param name="source">要转换的原始数据结果</param>
            /// <param name="target">目标数据结果</param>
            public static void fillInto(com.obrevel.xy.modules.scene.data.NpcCollectionParam_3 source, global::com.obrevel.xy.proto.NpcCollectionParam_3 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // The parent is reused when present and created when missing, so repeated calls
                // keep a single parent object on the message.
                if (target.parentNpcCollectionParam_3 == null)
                {
                    target.parentNpcCollectionParam_3 = new global::com.obrevel.xy.proto.NpcCollectionParam();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.NpcCollectionParamConverter.fillInto(source, target.parentNpcCollectionParam_3);
            }

        }
        /// <summary>
        /// Converts AcceptCondition_7, which adds minGrade and maxGrade to the AcceptCondition
        /// base. The base part goes through AcceptConditionConverter in both directions.
        /// </summary>
        public static class AcceptCondition_7Converter
        {


            /// <summary>
            /// 将原始的AcceptCondition_7装换为目标结果AcceptCondition_7
            /// </summary>
            /// <param name="target">目标数据结果</param>
            ///<param name="source">要转换的原始数据结果</param>
            public static void fillFrom(com.obrevel.xy.modules.mission.data.AcceptCondition_7 target, global::com.obrevel.xy.proto.AcceptCondition_7 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // A missing parent part leaves the AcceptCondition-level fields of target
                // unchanged.
                if (source.parentAcceptCondition_7 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.AcceptConditionConverter.fillFrom(target, source.parentAcceptCondition_7);


                }
                // Both grades are copied as given, with no range check between them in either
                // direction.
                target.maxGrade = source.maxGrade;
                target.minGrade = source.minGrade;

            }




            /// <summary>
            /// 将AcceptCondition_7数据结果装化成可以进行传输的AcceptCondition_7
            /// </summary>
            ///<param name="source">要转换的原始数据结果</param>
            /// <param name="target">目标数据结果</param>
            public static void fillInto(com.obrevel.xy.modules.mission.data.AcceptCondition_7 source, global::com.obrevel.xy.proto.AcceptCondition_7 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // After a normal return, the message holds an AcceptCondition parent filled from
                // the same module object.
                if (target.parentAcceptCondition_7 == null)
                {
                    target.parentAcceptCondition_7 = new global::com.obrevel.xy.proto.AcceptCondition();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.AcceptConditionConverter.fillInto(source, target.parentAcceptCondition_7);
                target.maxGrade = source.maxGrade;
                target.minGrade = source.minGrade;
            }

        }
        /// <summary>
        /// Converts CycleMission, which extends the Mission base with cycleMissionTypeId,
        /// randomMaxCount, randomMinCount, a randomTargetId list, submitLogicId and refreshType.
        /// The list follows the same rules as in RoundCustomerConverter.
        /// </summary>
        public static class CycleMissionConverter
        {


            /// <summary>
            /// 将原始的CycleMission装换为目标结果CycleMission
            /// </summary>
            /// <param name="target">目标数据结果</param>
            ///<param name="source">要转换的原始数据结果</param>
            public static void fillFrom(com.obrevel.xy.modules.mission.data.CycleMission target, global::com.obrevel.xy.proto.CycleMission source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // The Mission-level fields are filled only when the message carries its parent
                // part.
                if (source.parentCycleMission != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.MissionConverter.fillFrom(target, source.parentCycleMission);


                }
                target.cycleMissionTypeId = source.cycleMissionTypeId;
                target.randomMaxCount = source.randomMaxCount;
                // A copy of the list when present, an empty list when absent, so
                // target.randomTargetId is always non-null after fillFrom.
                if (source.randomTargetId != null)
                {
                    global::System.Collections.Generic.List<int> randomTargetId = new global::System.Collections.Generic.List<int>();
                    target.randomTargetId = randomTargetId;
                    foreach (var item in source.randomTargetId)
                    {
                        randomTargetId.Add(item);
                    }
                }
                else
                {
                    target.randomTargetId = new global::System.Collections.Generic.List<int>();

                }
                target.submitLogicId = source.submitLogicId;
                target.randomMinCount = source.randomMinCount;
                target.refreshType = source.refreshType;

            }




            /// <summary>
            /// 将CycleMission数据结果装化成可以进行传输的CycleMission
            /// </summary>
            ///<param name="source">要转换的原始数据结果</param>
            /// <param name="target">目标数据结果</param>
            public static void fillInto(com.obrevel.xy.modules.mission.data.CycleMission source, global::com.obrevel.xy.proto.CycleMission target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // On a fresh message this creates the Mission parent that MissionConverter then
                // fills.
                if (target.parentCycleMission == null)
                {
                    target.parentCycleMission = new global::com.obrevel.xy.proto.Mission();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.MissionConverter.fillInto(source, target.parentCycleMission);
                target.cycleMissionTypeId = source.cycleMissionTypeId;
                target.randomMaxCount = source.randomMaxCount;
                // Appends to the message's existing randomTargetId without clearing it, so that
                // list must already exist and will keep any items it held before.
                if (source.randomTargetId != null)
                {
                    foreach (var item in source.randomTargetId)
                    {
                        target.randomTargetId.Add(item);
                    }
                }
                // These three plain fields are copied after the list, with no condition.
                target.submitLogicId = source.submitLogicId;
                target.randomMinCount = source.randomMinCount;
                target.refreshType = source.refreshType;
            }

        }
        /// <summary>
        /// Converts CycleMissionType, a flat record of seventeen fields with no parent part and no
        /// nested objects. On the way into the proto message only name and description are guarded
        /// against null.
        /// </summary>
        public static class CycleMissionTypeConverter
        {


            /// <summary>
            /// 将原始的CycleMissionType装换为目标结果CycleMissionType
            /// </summary>
            /// <param name="target">目标数据结果</param>
            ///<param name="source">要转换的原始数据结果</param>
            public static void fillFrom(com.obrevel.xy.modules.mission.data.CycleMissionType target, global::com.obrevel.xy.proto.CycleMissionType source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Every field is assigned with no condition, so null strings and default numbers
                // in the message replace what target held.
                target.id = source.id;
                target.name = source.name;
                target.maxCount = source.maxCount;
                target.extraRewardCount = source.extraRewardCount;
                target.fallItemId = source.fallItemId;
                target.description = source.description;
                target.minGrade = source.minGrade;
                target.maxGrade = source.maxGrade;
                // The factors come in numbered pairs and are copied pair by pair with no
                // arithmetic between them.
                target.expFactor1 = source.expFactor1;
                target.expFactor2 = source.expFactor2;
                target.silverFactor1 = source.silverFactor1;
                target.silverFactor2 = source.silverFactor2;
                target.contributionFactor1 = source.contributionFactor1;
                target.contributionFactor2 = source.contributionFactor2;
                target.guildAssetsFactor1 = source.guildAssetsFactor1;
                target.guildAssetsFactor2 = source.guildAssetsFactor2;
                target.cycleMissionTypeId = source.cycleMissionTypeId;

            }




            /// <summary>
            /// 将CycleMissionType数据结果装化成可以进行传输的CycleMissionType
            /// </summary>
            ///<param name="source">要转换的原始数据结果</param>
            /// <param name="target">目标数据结果</param>
            public static void fillInto(com.obrevel.xy.modules.mission.data.CycleMissionType source, global::com.obrevel.xy.proto.CycleMissionType target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                target.id = source.id;
                // A null name is skipped, so target keeps its previous name. description below
                // follows the same rule.
                if (source.name != null)
                {
                    target.name = source.name;
                }
                target.maxCount = source.maxCount;
                target.extraRewardCount = source.extraRewardCount;
                target.fallItemId = source.fallItemId;
                // For example, a module object with description null and name "B" updates only the
                // name on a message that already had both set.
                if (source.description != null)
                {
                    target.description = source.description;
                }
                target.minGrade = source.minGrade;
                target.maxGrade = source.maxGrade;
                target.expFactor1 = source.expFactor1;
                target.expFactor2 = source.expFactor2;
                target.silverFactor1 = source.silverFactor1;
                target.silverFactor2 = source.silverFactor2;
                target.contributionFactor1 = source.contributionFactor1;
                target.contributionFactor2 = source.contributionFactor2;
                target.guildAssetsFactor1 = source.guildAssetsFactor1;
                target.guildAssetsFactor2 = source.guildAssetsFactor2;
                target.cycleMissionTypeId = source.cycleMissionTypeId;
            }

        }
        /// <summary>
        /// Converts RandomPoint: id, sceneId, x, y and radius plus minGrade and maxGrade. There is
        /// no parent part, no nested object and no per-field check, so both directions are straight
        /// copies.
        /// </summary>
        public static class RandomPointConverter
        {


            /// <summary>
            /// 将原始的RandomPoint装换为目标结果RandomPoint
            /// </summary>
            /// <param name="target">目标数据结果</param>
            ///<param name="source">要转换的原始数据结果</param>
            public static void fillFrom(com.obrevel.xy.modules.scene.data.RandomPoint target, global::com.obrevel.xy.proto.RandomPoint source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Seven unconditional assignments; the same set in the same order appears in
                // fillInto.
                target.id = source.id;
                target.sceneId = source.sceneId;
                target.x = source.x;
                target.y = source.y;
                target.radius = source.radius;
                target.minGrade = source.minGrade;
                target.maxGrade = source.maxGrade;

            }




            /// <summary>
            /// 将RandomPoint数据结果装化成可以进行传输的RandomPoint
            /// </summary>
            ///<param name="source">要转换的原始数据结果</param>
            /// <param name="target">目标数据结果</param>
            public static void fillInto(com.obrevel.xy.modules.scene.data.RandomPoint source, global::com.obrevel.xy.proto.RandomPoint target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                target.id = source.id;
                target.sceneId = source.sceneId;
                target.x = source.x;
                target.y = source.y;
                target.radius = source.radius;
                target.minGrade = source.minGrade;
                target.maxGrade = source.maxGrade;
            }

        }
        /// <summary>
        /// Converts NpcCycleMission, which adds cycleMissionTypeId to the Npc base. The base part
        /// goes through NpcConverter.
        /// </summary>
        public static class NpcCycleMissionConverter
        {


            /// <summary>
            /// 将原始的NpcCycleMission装换为目标结果NpcCycleMission
            /// </summary>
            /// <param name="target">目标数据结果</param>
            ///<param name="source">要转换的原始数据结果</param>
            public static void fillFrom(com.obrevel.xy.modules.scene.data.NpcCycleMission target, global::com.obrevel.xy.proto.NpcCycleMission source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // A missing parent part leaves the Npc-level fields on target unchanged; only
                // cycleMissionTypeId is written.
                if (source.parentNpcCycleMission != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.NpcConverter.fillFrom(target, source.parentNpcCycleMission);


                }
                target.cycleMissionTypeId = source.cycleMissionTypeId;

            }




            /// <summary>
            /// 将NpcCycleMission数据结果装化成可以进行传输的NpcCycleMission
            /// </summary>
            ///<param name="source">要转换的原始数据结果</param>
            /// <param name="target">目标数据结果</param>
            public static void fillInto(com.obrevel.xy.modules.scene.data.NpcCycleMission source, global::com.obrevel.xy.proto.NpcCycleMission target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Creates the Npc parent when missing, so NpcConverter always receives a message
                // object to fill.
                if (target.parentNpcCycleMission == null)
                {
                    target.parentNpcCycleMission = new global::com.obrevel.xy.proto.Npc();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.NpcConverter.fillInto(source, target.parentNpcCycleMission);
                target.cycleMissionTypeId = source.cycleMissionTypeId;
            }

        }
        /// <summary>
        /// Converts CycleSubmitCondition, which adds sceneId, x and y to the SubmitCondition base.
        /// In this group it is also the parent type of SubmitCondition_23 and SubmitCondition_24.
        /// </summary>
        public static class CycleSubmitConditionConverter
        {


            /// <summary>
            /// 将原始的CycleSubmitCondition装换为目标结果CycleSubmitCondition
            /// </summary>
            /// <param name="target">目标数据结果</param>
            ///<param name="source">要转换的原始数据结果</param>
            public static void fillFrom(com.obrevel.xy.modules.mission.data.CycleSubmitCondition target, global::com.obrevel.xy.proto.CycleSubmitCondition source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // The SubmitCondition-level fields are filled only when the message carries its
                // parent part.
                if (source.parentCycleSubmitCondition != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.SubmitConditionConverter.fillFrom(target, source.parentCycleSubmitCondition);


                }
                target.sceneId = source.sceneId;
                target.x = source.x;
                target.y = source.y;

            }




            /// <summary>
            /// 将CycleSubmitCondition数据结果装化成可以进行传输的CycleSubmitCondition
            /// </summary>
            ///<param name="source">要转换的原始数据结果</param>
            /// <param name="target">目标数据结果</param>
            public static void fillInto(com.obrevel.xy.modules.mission.data.CycleSubmitCondition source, global::com.obrevel.xy.proto.CycleSubmitCondition target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // Creating the SubmitCondition parent here is what gives the _23 and _24
                // converters a complete second level when they call this method.
                if (target.parentCycleSubmitCondition == null)
                {
                    target.parentCycleSubmitCondition = new global::com.obrevel.xy.proto.SubmitCondition();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.SubmitConditionConverter.fillInto(source, target.parentCycleSubmitCondition);
                target.sceneId = source.sceneId;
                target.x = source.x;
                target.y = source.y;
            }

        }
        /// <summary>
        /// Converts SubmitCondition_23, the top of a three-level chain: SubmitCondition_23 over
        /// CycleSubmitCondition over SubmitCondition. It adds npcMonsterId and winCount.
        /// </summary>
        public static class SubmitCondition_23Converter
        {


            /// <summary>
            /// 将原始的SubmitCondition_23装换为目标结果SubmitCondition_23
            /// </summary>
            /// <param name="target">目标数据结果</param>
            ///<param name="source">要转换的原始数据结果</param>
            public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_23 target, global::com.obrevel.xy.proto.SubmitCondition_23 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // If the message has no parent part, neither the CycleSubmitCondition nor the
                // SubmitCondition level is filled, and only npcMonsterId and winCount change.
                if (source.parentSubmitCondition_23 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.CycleSubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_23);


                }
                target.npcMonsterId = source.npcMonsterId;
                target.winCount = source.winCount;

            }




            /// <summary>
            /// 将SubmitCondition_23数据结果装化成可以进行传输的SubmitCondition_23
            /// </summary>
            ///<param name="source">要转换的原始数据结果</param>
            /// <param name="target">目标数据结果</param>
            public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_23 source, global::com.obrevel.xy.proto.SubmitCondition_23 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // On a fresh message this creates a CycleSubmitCondition, and that converter then
                // creates and fills its own SubmitCondition parent before it sets sceneId, x and
                // y.
                if (target.parentSubmitCondition_23 == null)
                {
                    target.parentSubmitCondition_23 = new global::com.obrevel.xy.proto.CycleSubmitCondition();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.CycleSubmitConditionConverter.fillInto(source, target.parentSubmitCondition_23);
                target.npcMonsterId = source.npcMonsterId;
                target.winCount = source.winCount;
            }

        }
        /// <summary>
        /// Converts SubmitCondition_24, which shares the three-level chain of SubmitCondition_23
        /// but adds npcCollectionId and itemCount.
        /// </summary>
        public static class SubmitCondition_24Converter
        {


            /// <summary>
            /// 将原始的SubmitCondition_24装换为目标结果SubmitCondition_24
            /// </summary>
            /// <param name="target">目标数据结果</param>
            ///<param name="source">要转换的原始数据结果</param>
            public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_24 target, global::com.obrevel.xy.proto.SubmitCondition_24 source)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // The whole chain is filled from the top, and each level runs only if the level
                // above it carries its parent part.
                if (source.parentSubmitCondition_24 != null)
                {
                    global::com.obrevel.xy.proto.ProtobufConverterNet.CycleSubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_24);


                }
                target.npcCollectionId = source.npcCollectionId;
                target.itemCount = source.itemCount;

            }




            /// <summary>
            /// 将SubmitCondition_24数据结果装化成可以进行传输的SubmitCondition_24
            /// </summary>
            ///<param name="source">要转换的原始数据结果</param>
            /// <param name="target">目标数据结果</param>
            public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_24 source, global::com.obrevel.xy.proto.SubmitCondition_24 target)
            {
                if (source == null)
                {
                    throw new global::System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new global::System.ArgumentNullException("target == null");
                }
                // For a fresh proto SubmitCondition_24 whose parent is null, this creates a
                // CycleSubmitCondition. The call below then creates its SubmitCondition parent,
                // fills it, and sets sceneId, x and y, after which control returns here to set
                // npcCollectionId and itemCount. One call therefore yields three message objects,
                // filled from the top down.
                if (target.parentSubmitCondition_24 == null)
                {
                    target.parentSubmitCondition_24 = new global::com.obrevel.xy.proto.CycleSubmitCondition();
                }
                global::com.obrevel.xy.proto.ProtobufConverterNet.CycleSubmitConditionConverter.fillInto(source, target.parentSubmitCondition_24);
                // These two fields are written last, after both parent levels have been filled.
                target.npcCollectionId = source.npcCollectionId;
                target.itemCount = source.itemCount;
            }

        }
    }

}

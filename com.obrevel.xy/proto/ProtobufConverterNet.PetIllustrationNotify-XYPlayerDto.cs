/*
 * Copies player-module data objects to and from their protobuf message counterparts, with one
 * static converter class per message type nested in ProtobufConverterNet. In every converter the
 * module-side object is the first argument and the proto message the second: fillFrom reads the
 * proto into the module object, and fillInto writes the module object into the proto. Both methods
 * reject a null argument with ArgumentNullException, checking source before target. Messages with
 * a parent field carry a GeneralResponse part that GeneralResponseConverter handles, and nested
 * messages and list elements go to sibling converters, so one call walks the whole object tree.
 * The caller always supplies the target object. Repeated fields are rebuilt as fresh lists by
 * fillFrom but appended onto the proto's existing lists by fillInto.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
    public partial class ProtobufConverterNet
    {
        /// <summary>
        /// Copies id and status in both directions with no null guard, so whatever the source holds
        /// is copied as is, including a null where the field type allows one.
        /// </summary>
        public static class PetIllustrationNotifyConverter
        {
            /// <summary>
            /// Proto to module direction: the module object is filled in place and nothing is
            /// returned, so the caller must construct it first.
            /// </summary>
            public static void fillFrom(com.obrevel.xy.modules.player.dto.PetIllustrationNotify target, global::com.obrevel.xy.proto.PetIllustrationNotify source)
            {
                // Source is tested first, so when both arguments are null the exception reports
                // the source; the quoted text is passed as the exception's parameter name.
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                target.id = source.id;
                target.status = source.status;
            }


            /// <summary>
            /// Module to proto direction, a field-for-field mirror of fillFrom above; the argument
            /// order stays module-first even though the module object is now the one being read.
            /// </summary>
            public static void fillInto(com.obrevel.xy.modules.player.dto.PetIllustrationNotify source,global::com.obrevel.xy.proto.PetIllustrationNotify target)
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
                target.status = source.status;
            }
        }

        /// <summary>
        /// Copies remainTime, buffId, opType and effect in both directions with no guards.
        /// XYPlayerDtoConverter also uses fillFrom here for each element of its buffs list, so a
        /// change to these fields affects that list too.
        /// </summary>
        public static class PlayerBuffNotifyConverter
        {
            /// <summary>
            /// Called once per buff element by XYPlayerDtoConverter with a freshly constructed
            /// target, so there is never earlier state in the target to keep or overwrite in that
            /// path.
            /// </summary>
            public static void fillFrom(com.obrevel.xy.modules.player.dto.PlayerBuffNotify target, global::com.obrevel.xy.proto.PlayerBuffNotify source)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                target.remainTime = source.remainTime;
                target.buffId = source.buffId;
                target.opType = source.opType;
                target.effect = source.effect;
            }


            /// <summary>
            /// Exact mirror of fillFrom: the same four fields, the same order, and no null guard on
            /// any of them.
            /// </summary>
            public static void fillInto(com.obrevel.xy.modules.player.dto.PlayerBuffNotify source,global::com.obrevel.xy.proto.PlayerBuffNotify target)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                target.remainTime = source.remainTime;
                target.buffId = source.buffId;
                target.opType = source.opType;
                target.effect = source.effect;
            }
        }

        /// <summary>
        /// Converts check-in state, which has a GeneralResponse parent part, four scalar flags and
        /// counters, and three int lists, each list handled by the same copy pattern.
        /// </summary>
        public static class PlayerCheckInDtoConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.dto.PlayerCheckInDto target, global::com.obrevel.xy.proto.PlayerCheckInDto source)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                // The parent message is optional on the proto side. When it is absent, the
                // GeneralResponse fields already on target are left as they were rather than
                // reset.
                if (source.parentPlayerCheckInDto != null)
                {
                    // The target object itself is handed to GeneralResponseConverter, so the
                    // shared response fields land on the same object that receives the check-in
                    // fields below.
                    GeneralResponseConverter.fillFrom(target, source.parentPlayerCheckInDto);
                }
                target.todayCheckIn = source.todayCheckIn;
                // A fresh list is always built and assigned before the loop, so the target never
                // shares a list with the proto and any list it held before is dropped. Example:
                // source [1, 2, 5] gives target a new list [1, 2, 5].
                if (source.checkInDays != null)
                {
					System.Collections.Generic.List<int> proxy_checkInDays = new System.Collections.Generic.List<int>();
					target.checkInDays = proxy_checkInDays;
					foreach (int _temp_checkInDays in source.checkInDays)
					{
						proxy_checkInDays.Add(_temp_checkInDays);
					}
                }
                else
                {
					// A missing source list becomes an empty list, not null, so after fillFrom the
					// code can iterate target.checkInDays without a null check.
					System.Collections.Generic.List<int> proxy_checkInDays = new System.Collections.Generic.List<int>();
					target.checkInDays = proxy_checkInDays;
                }
                target.accumulateCount = source.accumulateCount;
                target.receiveDaily = source.receiveDaily;
                target.receiveVip = source.receiveVip;
                // Same replace-or-empty rule as checkInDays. Entries keep their source order and
                // duplicates are kept, because the loop adds every element without filtering.
                if (source.receiveAccumulateDays != null)
                {
					System.Collections.Generic.List<int> proxy_receiveAccumulateDays = new System.Collections.Generic.List<int>();
					target.receiveAccumulateDays = proxy_receiveAccumulateDays;
					foreach (int _temp_receiveAccumulateDays in source.receiveAccumulateDays)
					{
						proxy_receiveAccumulateDays.Add(_temp_receiveAccumulateDays);
					}
                }
                else
                {
					System.Collections.Generic.List<int> proxy_receiveAccumulateDays = new System.Collections.Generic.List<int>();
					target.receiveAccumulateDays = proxy_receiveAccumulateDays;
                }
                // Third list with the same rule: after this method, fallCheckInDays is always a
                // non-null list owned only by the target.
                if (source.fallCheckInDays != null)
                {
					System.Collections.Generic.List<int> proxy_fallCheckInDays = new System.Collections.Generic.List<int>();
					target.fallCheckInDays = proxy_fallCheckInDays;
					foreach (int _temp_fallCheckInDays in source.fallCheckInDays)
					{
						proxy_fallCheckInDays.Add(_temp_fallCheckInDays);
					}
                }
                else
                {
					System.Collections.Generic.List<int> proxy_fallCheckInDays = new System.Collections.Generic.List<int>();
					target.fallCheckInDays = proxy_fallCheckInDays;
                }
                target.receiveShare = source.receiveShare;
            }


            /// <summary>
            /// Unlike fillFrom, this direction always writes the parent part and never replaces the
            /// proto's lists; it only adds to them.
            /// </summary>
            public static void fillInto(com.obrevel.xy.modules.player.dto.PlayerCheckInDto source,global::com.obrevel.xy.proto.PlayerCheckInDto target)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                // The parent message is created on demand so that the call below always has an
                // object to write into. A parent that already exists is reused and its fields are
                // overwritten by GeneralResponseConverter.
                if (target.parentPlayerCheckInDto == null)
                {
                    target.parentPlayerCheckInDto = new GeneralResponse();
                }
                // Runs unconditionally, whereas fillFrom skips the parent when it is absent, so
                // after fillInto the proto always carries a parent message.
                GeneralResponseConverter.fillInto(source, target.parentPlayerCheckInDto);
                target.todayCheckIn = source.todayCheckIn;
                // Appends to the proto's existing list instead of replacing it, so
                // target.checkInDays must already be non-null. Example: a target holding [3] and a
                // source holding [1, 2] end up as [3, 1, 2]. Filling the same message twice
                // repeats the entries, and a null source list leaves the target list untouched.
                if (source.checkInDays != null)
                {
					foreach (int _temp_checkInDays in source.checkInDays)
					{
						target.checkInDays.Add(_temp_checkInDays);
					}
                }
                target.accumulateCount = source.accumulateCount;
                target.receiveDaily = source.receiveDaily;
                target.receiveVip = source.receiveVip;
                // Appends in the same way as checkInDays, with the same need for a non-null target
                // list and the same growth on repeated calls.
                if (source.receiveAccumulateDays != null)
                {
					foreach (int _temp_receiveAccumulateDays in source.receiveAccumulateDays)
					{
						target.receiveAccumulateDays.Add(_temp_receiveAccumulateDays);
					}
                }
                // Third append loop; the proto lists are never cleared here, so a reused message
                // must be emptied by the caller if only the new values are wanted.
                if (source.fallCheckInDays != null)
                {
					foreach (int _temp_fallCheckInDays in source.fallCheckInDays)
					{
						target.fallCheckInDays.Add(_temp_fallCheckInDays);
					}
                }
                target.receiveShare = source.receiveShare;
            }
        }

        /// <summary>
        /// Copies experience, grade change and player id. The two directions differ only in how a
        /// null playerId is treated.
        /// </summary>
        public static class PlayerExpNotifyConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.dto.PlayerExpNotify target, global::com.obrevel.xy.proto.PlayerExpNotify source)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                target.exp = source.exp;
                target.traceTypeId = source.traceTypeId;
                target.grade = source.grade;
                target.oldGrade = source.oldGrade;
                // Assigned even when null, so a proto without a player id clears any id the module
                // object held.
                target.playerId = source.playerId;
            }


            public static void fillInto(com.obrevel.xy.modules.player.dto.PlayerExpNotify source,global::com.obrevel.xy.proto.PlayerExpNotify target)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                target.exp = source.exp;
                target.traceTypeId = source.traceTypeId;
                target.grade = source.grade;
                target.oldGrade = source.oldGrade;
                // A null playerId is skipped, leaving the proto's previous value in place. This is
                // the opposite of fillFrom, which copies a null across.
                if (source.playerId != null)
                {
                    target.playerId = source.playerId;
                }
            }
        }

        /// <summary>
        /// Carries a GeneralResponse parent plus a single id. The parent pattern is the same as in
        /// PlayerCheckInDtoConverter: conditional on read, created on demand on write.
        /// </summary>
        public static class PlayerIdDtoConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.dto.PlayerIdDto target, global::com.obrevel.xy.proto.PlayerIdDto source)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                // No parent on the proto means the response fields on target stay unchanged.
                if (source.parentPlayerIdDto != null)
                {
                    GeneralResponseConverter.fillFrom(target, source.parentPlayerIdDto);
                }
                // Copied even when null, unlike fillInto, which skips a null id.
                target.id = source.id;
            }


            public static void fillInto(com.obrevel.xy.modules.player.dto.PlayerIdDto source,global::com.obrevel.xy.proto.PlayerIdDto target)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                // Guarantees that a parent exists so that GeneralResponseConverter.fillInto never
                // receives null.
                if (target.parentPlayerIdDto == null)
                {
                    target.parentPlayerIdDto = new GeneralResponse();
                }
                GeneralResponseConverter.fillInto(source, target.parentPlayerIdDto);
                // A null id leaves the proto's existing id in place, so reusing a message can
                // carry an old id forward.
                if (source.id != null)
                {
                    target.id = source.id;
                }
            }
        }

        /// <summary>
        /// Converts a nickname with a GeneralResponse parent. The rules match PlayerIdDtoConverter,
        /// with nickname in place of id.
        /// </summary>
        public static class PlayerNickNameDtoConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.dto.PlayerNickNameDto target, global::com.obrevel.xy.proto.PlayerNickNameDto source)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                // When the proto has no parent, the module object's response fields are left
                // untouched.
                if (source.parentPlayerNickNameDto != null)
                {
                    GeneralResponseConverter.fillFrom(target, source.parentPlayerNickNameDto);
                }
                // A null nickname is copied across in this direction.
                target.nickname = source.nickname;
            }


            public static void fillInto(com.obrevel.xy.modules.player.dto.PlayerNickNameDto source,global::com.obrevel.xy.proto.PlayerNickNameDto target)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                // Creates the parent message only when it is missing. An existing one is reused
                // and refilled.
                if (target.parentPlayerNickNameDto == null)
                {
                    target.parentPlayerNickNameDto = new GeneralResponse();
                }
                GeneralResponseConverter.fillInto(source, target.parentPlayerNickNameDto);
                // A null nickname is skipped, keeping whatever the proto already held.
                if (source.nickname != null)
                {
                    target.nickname = source.nickname;
                }
            }
        }

        /// <summary>
        /// Converts one talent entry, meaning id, gradeId and a GeneralResponse parent.
        /// PlayerTalentDtoConverter calls it for every element of its talents list, in both
        /// directions.
        /// </summary>
        public static class PlayerTalentBodyDtoConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.dto.PlayerTalentBodyDto target, global::com.obrevel.xy.proto.PlayerTalentBodyDto source)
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
                target.gradeId = source.gradeId;
                // Here the parent is applied after id and gradeId, whereas most converters in this
                // file fill the parent first.
                if (source.parentPlayerTalentBodyDto != null)
                {
                    GeneralResponseConverter.fillFrom(target, source.parentPlayerTalentBodyDto);
                }
            }


            public static void fillInto(com.obrevel.xy.modules.player.dto.PlayerTalentBodyDto source,global::com.obrevel.xy.proto.PlayerTalentBodyDto target)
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
                target.gradeId = source.gradeId;
                // Neither id nor gradeId is null-guarded in this direction. The parent is created
                // if missing and then filled, after the two fields.
                if (target.parentPlayerTalentBodyDto == null)
                {
                    target.parentPlayerTalentBodyDto = new GeneralResponse();
                }
                GeneralResponseConverter.fillInto(source, target.parentPlayerTalentBodyDto);
            }
        }

        /// <summary>
        /// Converts a talent count with a list of talent entries. Each entry is converted
        /// individually through PlayerTalentBodyDtoConverter rather than copied by reference.
        /// </summary>
        public static class PlayerTalentDtoConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.dto.PlayerTalentDto target, global::com.obrevel.xy.proto.PlayerTalentDto source)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                if (source.parentPlayerTalentDto != null)
                {
                    GeneralResponseConverter.fillFrom(target, source.parentPlayerTalentDto);
                }
                target.count = source.count;
                // Each proto element becomes a new module object in the same order. Because
                // target.talents is assigned before the loop, a null element, which makes
                // PlayerTalentBodyDtoConverter.fillFrom throw ArgumentNullException, leaves target
                // holding only the elements converted up to that point.
                if (source.talents != null)
                {
					System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.PlayerTalentBodyDto> proxy_talents = new System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.PlayerTalentBodyDto>();
					target.talents = proxy_talents;
					foreach (global::com.obrevel.xy.proto.PlayerTalentBodyDto _temp_talents in source.talents)
					{
						com.obrevel.xy.modules.player.dto.PlayerTalentBodyDto data = new com.obrevel.xy.modules.player.dto.PlayerTalentBodyDto();
						PlayerTalentBodyDtoConverter.fillFrom(data, _temp_talents);
						proxy_talents.Add(data);
					}
                }
                else
                {
					// No source list yields an empty module list, keeping target.talents non-null
					// after this method.
					System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.PlayerTalentBodyDto> proxy_talents = new System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.PlayerTalentBodyDto>();
					target.talents = proxy_talents;
                }
            }


            public static void fillInto(com.obrevel.xy.modules.player.dto.PlayerTalentDto source,global::com.obrevel.xy.proto.PlayerTalentDto target)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                if (target.parentPlayerTalentDto == null)
                {
                    target.parentPlayerTalentDto = new GeneralResponse();
                }
                GeneralResponseConverter.fillInto(source, target.parentPlayerTalentDto);
                target.count = source.count;
                // Adds newly built proto entries after any already in target.talents, which must
                // therefore exist. A null element in source.talents throws from
                // PlayerTalentBodyDtoConverter.fillInto after the earlier elements have been
                // added.
                if (source.talents != null)
                {
					foreach (com.obrevel.xy.modules.player.dto.PlayerTalentBodyDto _temp_talents in source.talents)
					{
						// A new proto entry is built for every element, so the module's entries
						// and the proto's entries never share an object.
						global::com.obrevel.xy.proto.PlayerTalentBodyDto data = new global::com.obrevel.xy.proto.PlayerTalentBodyDto();
						PlayerTalentBodyDtoConverter.fillInto(_temp_talents, data);
						target.talents.Add(data);
					}
                }
            }
        }

        /// <summary>
        /// Copies only id, unguarded, in both directions.
        /// </summary>
        public static class PropsDtoConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.dto.PropsDto target, global::com.obrevel.xy.proto.PropsDto source)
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
            }


            public static void fillInto(com.obrevel.xy.modules.player.dto.PropsDto source,global::com.obrevel.xy.proto.PropsDto target)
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
            }
        }

        /// <summary>
        /// Copies only time, unguarded, in both directions.
        /// </summary>
        public static class ServerTimeDtoConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.dto.ServerTimeDto target, global::com.obrevel.xy.proto.ServerTimeDto source)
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
            }


            public static void fillInto(com.obrevel.xy.modules.player.dto.ServerTimeDto source,global::com.obrevel.xy.proto.ServerTimeDto target)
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
            }
        }

        /// <summary>
        /// Converts a short player summary: id, nickname, grade, gender and charm on top of a
        /// GeneralResponse parent.
        /// </summary>
        public static class ShortXYPlayerDtoConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.dto.ShortXYPlayerDto target, global::com.obrevel.xy.proto.ShortXYPlayerDto source)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                // The parent is read only when present. Otherwise the response fields on target
                // keep their earlier values.
                if (source.parentShortXYPlayerDto != null)
                {
                    GeneralResponseConverter.fillFrom(target, source.parentShortXYPlayerDto);
                }
                target.id = source.id;
                // id and nickname are copied even when null here, whereas fillInto skips nulls for
                // both.
                target.nickname = source.nickname;
                target.grade = source.grade;
                target.gender = source.gender;
                target.charm = source.charm;
            }


            public static void fillInto(com.obrevel.xy.modules.player.dto.ShortXYPlayerDto source,global::com.obrevel.xy.proto.ShortXYPlayerDto target)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                // Creates the parent on demand so that the unconditional GeneralResponseConverter
                // call below always has a target.
                if (target.parentShortXYPlayerDto == null)
                {
                    target.parentShortXYPlayerDto = new GeneralResponse();
                }
                GeneralResponseConverter.fillInto(source, target.parentShortXYPlayerDto);
                // Null id and nickname are skipped, so they keep the proto's earlier values.
                // grade, gender and charm are always overwritten.
                if (source.id != null)
                {
                    target.id = source.id;
                }
                if (source.nickname != null)
                {
                    target.nickname = source.nickname;
                }
                target.grade = source.grade;
                target.gender = source.gender;
                target.charm = source.charm;
            }
        }

        /// <summary>
        /// Converts a show event with id, name, showType, playerId and nickname. It has no parent
        /// part, so GeneralResponseConverter is not involved.
        /// </summary>
        public static class ShowNotifyConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.dto.ShowNotify target, global::com.obrevel.xy.proto.ShowNotify source)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                // All five fields are copied as they are, nulls included.
                target.id = source.id;
                target.name = source.name;
                target.showType = source.showType;
                target.playerId = source.playerId;
                target.nickname = source.nickname;
            }


            public static void fillInto(com.obrevel.xy.modules.player.dto.ShowNotify source,global::com.obrevel.xy.proto.ShowNotify target)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                // In this direction each of id, name, playerId and nickname is written only when
                // non-null. showType is always written.
                if (source.id != null)
                {
                    target.id = source.id;
                }
                if (source.name != null)
                {
                    target.name = source.name;
                }
                target.showType = source.showType;
                if (source.playerId != null)
                {
                    target.playerId = source.playerId;
                }
                if (source.nickname != null)
                {
                    target.nickname = source.nickname;
                }
            }
        }

        /// <summary>
        /// Converts the lighter player view used for scene display, combining every pattern in this
        /// file: a parent part, plain fields, a list of ints, and three nested messages each filled
        /// by its own converter.
        /// </summary>
        public static class SimpleXYPlayerDtoConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.dto.SimpleXYPlayerDto target, global::com.obrevel.xy.proto.SimpleXYPlayerDto source)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                // The parent is read only when present; without it the target's response fields
                // are left unchanged.
                if (source.parentSimpleXYPlayerDto != null)
                {
                    GeneralResponseConverter.fillFrom(target, source.parentSimpleXYPlayerDto);
                }
                target.id = source.id;
                target.nickname = source.nickname;
                target.grade = source.grade;
                target.x = source.x;
                target.y = source.y;
                target.sceneId = source.sceneId;
                target.moveSpeed = source.moveSpeed;
                target.gender = source.gender;
                target.heroId = source.heroId;
                // A new VipDto is built and filled, then assigned, which replaces target.vip
                // rather than merging into it. When source.vip is null, target.vip keeps its
                // previous value. Lists behave differently: they are reset to empty.
                if (source.vip != null)
                {
					com.obrevel.xy.modules.player.dto.VipDto proxy_vip = new com.obrevel.xy.modules.player.dto.VipDto();
					// VipDtoConverter.fillFrom below also copies the vip's own GeneralResponse
					// parent when present, so the nested object is filled completely.
					VipDtoConverter.fillFrom(proxy_vip, source.vip);
					target.vip = proxy_vip;
                }
                target.escortId = source.escortId;
                target.gm = source.gm;
                target.game = source.game;
                target.shotId = source.shotId;
                target.followPetId = source.followPetId;
                target.titleId = source.titleId;
                // Same replace-or-empty rule as the check-in lists: titleIds is always a new list
                // owned by the target. titleId above is a separate single value.
                if (source.titleIds != null)
                {
					System.Collections.Generic.List<int> proxy_titleIds = new System.Collections.Generic.List<int>();
					target.titleIds = proxy_titleIds;
					foreach (int _temp_titleIds in source.titleIds)
					{
						proxy_titleIds.Add(_temp_titleIds);
					}
                }
                else
                {
					System.Collections.Generic.List<int> proxy_titleIds = new System.Collections.Generic.List<int>();
					target.titleIds = proxy_titleIds;
                }
                target.instructor = source.instructor;
                // The mount object is rebuilt through PlayerMountDtoConverter. A null source mount
                // leaves target.mountDto as it was.
                if (source.mountDto != null)
                {
					com.obrevel.xy.modules.mount.dto.PlayerMountDto proxy_mountDto = new com.obrevel.xy.modules.mount.dto.PlayerMountDto();
					PlayerMountDtoConverter.fillFrom(proxy_mountDto, source.mountDto);
					target.mountDto = proxy_mountDto;
                }
                // dress follows the same rule as vip and mountDto: replaced when present,
                // untouched when absent.
                if (source.dress != null)
                {
					com.obrevel.xy.modules.player.dto.PlayerDressDto proxy_dress = new com.obrevel.xy.modules.player.dto.PlayerDressDto();
					PlayerDressDtoConverter.fillFrom(proxy_dress, source.dress);
					target.dress = proxy_dress;
                }
                target.charm = source.charm;
                target.guildId = source.guildId;
                // guildName and guildId are copied even when null, unlike the guarded writes in
                // fillInto.
                target.guildName = source.guildName;
                target.position = source.position;
            }


            public static void fillInto(com.obrevel.xy.modules.player.dto.SimpleXYPlayerDto source,global::com.obrevel.xy.proto.SimpleXYPlayerDto target)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                // The parent message is created if missing, then always filled.
                if (target.parentSimpleXYPlayerDto == null)
                {
                    target.parentSimpleXYPlayerDto = new GeneralResponse();
                }
                GeneralResponseConverter.fillInto(source, target.parentSimpleXYPlayerDto);
                // Null id and nickname are skipped so that the proto keeps earlier values. The
                // numeric and position fields below are always written.
                if (source.id != null)
                {
                    target.id = source.id;
                }
                if (source.nickname != null)
                {
                    target.nickname = source.nickname;
                }
                target.grade = source.grade;
                target.x = source.x;
                target.y = source.y;
                target.sceneId = source.sceneId;
                target.moveSpeed = source.moveSpeed;
                target.gender = source.gender;
                target.heroId = source.heroId;
                // A new proto VipDto always replaces target.vip when the source has one. A null
                // source vip leaves the proto's vip unchanged.
                if (source.vip != null)
                {
					global::com.obrevel.xy.proto.VipDto proxy_vip = new global::com.obrevel.xy.proto.VipDto();
					VipDtoConverter.fillInto(source.vip, proxy_vip);
					target.vip = proxy_vip;
                }
                target.escortId = source.escortId;
                target.gm = source.gm;
                target.game = source.game;
                target.shotId = source.shotId;
                target.followPetId = source.followPetId;
                target.titleId = source.titleId;
                // Appends onto the proto's existing titleIds, which must be non-null. Example: an
                // existing [7] plus a source [8, 9] gives [7, 8, 9].
                if (source.titleIds != null)
                {
					foreach (int _temp_titleIds in source.titleIds)
					{
						target.titleIds.Add(_temp_titleIds);
					}
                }
                target.instructor = source.instructor;
                // The nested mount and dress messages are rebuilt each time through their
                // converters and assigned only when the module side has them.
                if (source.mountDto != null)
                {
					global::com.obrevel.xy.proto.PlayerMountDto proxy_mountDto = new global::com.obrevel.xy.proto.PlayerMountDto();
					PlayerMountDtoConverter.fillInto(source.mountDto, proxy_mountDto);
					target.mountDto = proxy_mountDto;
                }
                if (source.dress != null)
                {
					global::com.obrevel.xy.proto.PlayerDressDto proxy_dress = new global::com.obrevel.xy.proto.PlayerDressDto();
					PlayerDressDtoConverter.fillInto(source.dress, proxy_dress);
					target.dress = proxy_dress;
                }
                target.charm = source.charm;
                // guildId and guildName are guarded here, so a null keeps the proto's previous
                // guild data.
                if (source.guildId != null)
                {
                    target.guildId = source.guildId;
                }
                if (source.guildName != null)
                {
                    target.guildName = source.guildName;
                }
                target.position = source.position;
            }
        }

        /// <summary>
        /// Copies only type, unguarded, in both directions.
        /// </summary>
        public static class SystemNotifyConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.dto.SystemNotify target, global::com.obrevel.xy.proto.SystemNotify source)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                target.type = source.type;
            }


            public static void fillInto(com.obrevel.xy.modules.player.dto.SystemNotify source,global::com.obrevel.xy.proto.SystemNotify target)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                target.type = source.type;
            }
        }

        /// <summary>
        /// Copies otType, titleId and playerId. Only fillInto guards against a null playerId.
        /// </summary>
        public static class TitleNotifyConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.dto.TitleNotify target, global::com.obrevel.xy.proto.TitleNotify source)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                target.otType = source.otType;
                target.titleId = source.titleId;
                // A null playerId is copied across in this direction.
                target.playerId = source.playerId;
            }


            public static void fillInto(com.obrevel.xy.modules.player.dto.TitleNotify source,global::com.obrevel.xy.proto.TitleNotify target)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                target.otType = source.otType;
                target.titleId = source.titleId;
                // A null playerId is skipped, so the proto keeps any value it held before.
                if (source.playerId != null)
                {
                    target.playerId = source.playerId;
                }
            }
        }

        /// <summary>
        /// Converts VIP data: a GeneralResponse parent plus vipId and playerId.
        /// SimpleXYPlayerDtoConverter and XYPlayerDtoConverter use it for their nested vip fields.
        /// </summary>
        public static class VipDtoConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.dto.VipDto target, global::com.obrevel.xy.proto.VipDto source)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                // The parent is read only when present, so the response fields on target keep
                // their values otherwise.
                if (source.parentVipDto != null)
                {
                    GeneralResponseConverter.fillFrom(target, source.parentVipDto);
                }
                target.vipId = source.vipId;
                // playerId is copied even when null. vipId is copied unconditionally in both
                // directions.
                target.playerId = source.playerId;
            }


            public static void fillInto(com.obrevel.xy.modules.player.dto.VipDto source,global::com.obrevel.xy.proto.VipDto target)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                // Creates the parent on demand, then always fills it, matching the other
                // parent-carrying converters.
                if (target.parentVipDto == null)
                {
                    target.parentVipDto = new GeneralResponse();
                }
                GeneralResponseConverter.fillInto(source, target.parentVipDto);
                target.vipId = source.vipId;
                // A null playerId leaves the proto's existing playerId unchanged.
                if (source.playerId != null)
                {
                    target.playerId = source.playerId;
                }
            }
        }

        /// <summary>
        /// Copies silver, gold, point, traceTypeId, copper, pact and letter in both directions, all
        /// unguarded. XYPlayerDtoConverter uses fillFrom here for its nested wealth object.
        /// </summary>
        public static class WealthNotifyConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.dto.WealthNotify target, global::com.obrevel.xy.proto.WealthNotify source)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                // All seven fields are overwritten on every call, so the target reflects exactly
                // the source's values afterwards.
                target.silver = source.silver;
                target.gold = source.gold;
                target.point = source.point;
                target.traceTypeId = source.traceTypeId;
                target.copper = source.copper;
                target.pact = source.pact;
                target.letter = source.letter;
            }


            public static void fillInto(com.obrevel.xy.modules.player.dto.WealthNotify source,global::com.obrevel.xy.proto.WealthNotify target)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                target.silver = source.silver;
                target.gold = source.gold;
                target.point = source.point;
                target.traceTypeId = source.traceTypeId;
                target.copper = source.copper;
                target.pact = source.pact;
                target.letter = source.letter;
            }
        }

        public static partial class XYPlayerDtoConverter
        {
            /// <summary>
            /// Builds the full module player object from its proto: a parent part, plain fields,
            /// three int and object lists, and seven nested messages, each filled by its own
            /// converter.
            /// </summary>
            public static void fillFrom(com.obrevel.xy.modules.player.dto.XYPlayerDto target, global::com.obrevel.xy.proto.XYPlayerDto source)
            {
                if (source == null)
                {
					throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
					throw new System.ArgumentNullException("target == null");
                }
                // The parent is read only when present. Otherwise the target's response fields
                // stay as they were.
                if (source.parentXYPlayerDto != null)
                {
                    GeneralResponseConverter.fillFrom(target, source.parentXYPlayerDto);
                }
                target.id = source.id;
                target.nickname = source.nickname;
                target.grade = source.grade;
                target.sceneId = source.sceneId;
                target.x = source.x;
                target.y = source.y;
                target.moveSpeed = source.moveSpeed;
                target.titleId = source.titleId;
                // titleIds is always replaced by a new list, which is empty when the proto has
                // none.
                if (source.titleIds != null)
                {
					System.Collections.Generic.List<int> proxy_titleIds = new System.Collections.Generic.List<int>();
					target.titleIds = proxy_titleIds;
					foreach (int _temp_titleIds in source.titleIds)
					{
						proxy_titleIds.Add(_temp_titleIds);
					}
                }
                else
                {
					System.Collections.Generic.List<int> proxy_titleIds = new System.Collections.Generic.List<int>();
					target.titleIds = proxy_titleIds;
                }
                target.gender = source.gender;
                // Each equipment entry becomes a new module object through EquipmentDtoConverter,
                // in source order. target.equipmentDtos is assigned before the loop, so a failure
                // partway through leaves the entries converted so far in place.
                if (source.equipmentDtos != null)
                {
					System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.EquipmentDto> proxy_equipmentDtos = new System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.EquipmentDto>();
					target.equipmentDtos = proxy_equipmentDtos;
					foreach (global::com.obrevel.xy.proto.EquipmentDto _temp_equipmentDtos in source.equipmentDtos)
					{
						com.obrevel.xy.modules.player.dto.EquipmentDto data = new com.obrevel.xy.modules.player.dto.EquipmentDto();
						EquipmentDtoConverter.fillFrom(data, _temp_equipmentDtos);
						proxy_equipmentDtos.Add(data);
					}
                }
                else
                {
					System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.EquipmentDto> proxy_equipmentDtos = new System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.EquipmentDto>();
					target.equipmentDtos = proxy_equipmentDtos;
                }
                // wealth is rebuilt through WealthNotifyConverter when present. A null source
                // wealth leaves target.wealth unchanged.
                if (source.wealth != null)
                {
					com.obrevel.xy.modules.player.dto.WealthNotify proxy_wealth = new com.obrevel.xy.modules.player.dto.WealthNotify();
					WealthNotifyConverter.fillFrom(proxy_wealth, source.wealth);
					target.wealth = proxy_wealth;
                }
                // vip is rebuilt through VipDtoConverter when present, replacing any earlier vip
                // on target.
                if (source.vip != null)
                {
					com.obrevel.xy.modules.player.dto.VipDto proxy_vip = new com.obrevel.xy.modules.player.dto.VipDto();
					VipDtoConverter.fillFrom(proxy_vip, source.vip);
					target.vip = proxy_vip;
                }
                // lineupDto is rebuilt through LineupDtoConverter when present, otherwise kept as
                // it was.
                if (source.lineupDto != null)
                {
					com.obrevel.xy.modules.pet.dto.LineupDto proxy_lineupDto = new com.obrevel.xy.modules.pet.dto.LineupDto();
					LineupDtoConverter.fillFrom(proxy_lineupDto, source.lineupDto);
					target.lineupDto = proxy_lineupDto;
                }
                target.night = source.night;
                target.guildId = source.guildId;
                target.guildName = source.guildName;
                // Each buff entry is converted through PlayerBuffNotifyConverter into a fresh
                // object. A null list yields an empty list, so target.buffs is never null
                // afterwards.
                if (source.buffs != null)
                {
					System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.PlayerBuffNotify> proxy_buffs = new System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.PlayerBuffNotify>();
					target.buffs = proxy_buffs;
					foreach (global::com.obrevel.xy.proto.PlayerBuffNotify _temp_buffs in source.buffs)
					{
						com.obrevel.xy.modules.player.dto.PlayerBuffNotify data = new com.obrevel.xy.modules.player.dto.PlayerBuffNotify();
						PlayerBuffNotifyConverter.fillFrom(data, _temp_buffs);
						proxy_buffs.Add(data);
					}
                }
                else
                {
					System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.PlayerBuffNotify> proxy_buffs = new System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.PlayerBuffNotify>();
					target.buffs = proxy_buffs;
                }
                // playerPlots follows the int-list rule: a new list with the source's values, or
                // an empty list.
                if (source.playerPlots != null)
                {
					System.Collections.Generic.List<int> proxy_playerPlots = new System.Collections.Generic.List<int>();
					target.playerPlots = proxy_playerPlots;
					foreach (int _temp_playerPlots in source.playerPlots)
					{
						proxy_playerPlots.Add(_temp_playerPlots);
					}
                }
                else
                {
					System.Collections.Generic.List<int> proxy_playerPlots = new System.Collections.Generic.List<int>();
					target.playerPlots = proxy_playerPlots;
                }
                target.exp = source.exp;
                // mountDto is rebuilt through PlayerMountDtoConverter when present, otherwise left
                // unchanged.
                if (source.mountDto != null)
                {
					com.obrevel.xy.modules.mount.dto.PlayerMountDto proxy_mountDto = new com.obrevel.xy.modules.mount.dto.PlayerMountDto();
					PlayerMountDtoConverter.fillFrom(proxy_mountDto, source.mountDto);
					target.mountDto = proxy_mountDto;
                }
                target.type = source.type;
                target.heroId = source.heroId;
                target.shotId = source.shotId;
                target.plotId = source.plotId;
                target.boughtPointTime = source.boughtPointTime;
                target.deposit = source.deposit;
                // configDto is rebuilt through PlayerConfigDtoConverter when present, otherwise
                // left unchanged.
                if (source.configDto != null)
                {
					com.obrevel.xy.modules.config.dto.PlayerConfigDto proxy_configDto = new com.obrevel.xy.modules.config.dto.PlayerConfigDto();
					PlayerConfigDtoConverter.fillFrom(proxy_configDto, source.configDto);
					target.configDto = proxy_configDto;
                }
                target.serviceId = source.serviceId;
                target.uid = source.uid;
                // dress is replaced through PlayerDressDtoConverter when present, otherwise kept.
                if (source.dress != null)
                {
					com.obrevel.xy.modules.player.dto.PlayerDressDto proxy_dress = new com.obrevel.xy.modules.player.dto.PlayerDressDto();
					PlayerDressDtoConverter.fillFrom(proxy_dress, source.dress);
					target.dress = proxy_dress;
                }
                target.charm = source.charm;
                target.stairId = source.stairId;
                // gameOnHookDto is rebuilt through PlayerGameOnHookDtoConverter when present. Like
                // every nested object in this method, an absent proto value does not clear the
                // target.
                if (source.gameOnHookDto != null)
                {
					com.obrevel.xy.modules.gameonhook.dto.PlayerGameOnHookDto proxy_gameOnHookDto = new com.obrevel.xy.modules.gameonhook.dto.PlayerGameOnHookDto();
					PlayerGameOnHookDtoConverter.fillFrom(proxy_gameOnHookDto, source.gameOnHookDto);
					target.gameOnHookDto = proxy_gameOnHookDto;
                }
                // The final plain fields are copied unconditionally, nulls included, consistent
                // with the other fillFrom methods.
                target.gameOverTimes = source.gameOverTimes;
                target.newDepositTotal = source.newDepositTotal;
                target.offlineTime = source.offlineTime;
            }
        }
    }
}

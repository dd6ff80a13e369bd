/*
 * Copies data both ways between protobuf message classes and the game's module DTO and data
 * classes, with one nested static converter class per message type. Each fillFrom reads a message
 * into a module object, and each fillInto writes a module object into a message. A message holds
 * its base type's fields in a separate parent field, so a converter hands that part to the base
 * type's converter. Nested objects and lists go through their element type's converter, so one
 * call walks the whole object graph. Every method changes a target the caller supplies, and
 * fillInto keeps old values for null strings and appends to existing lists, so what the target
 * holds before the call affects the result.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto {
    public partial class ProtobufConverterNet {
        /// <summary>
        /// CrossPlayerGameReport has no fields of its own here. Both directions only move the
        /// inherited fields, which sit in the message's parentCrossPlayerGameReport part, through
        /// PlayerGameReportConverter.
        /// </summary>
        public static class CrossPlayerGameReportConverter {
            /// <summary>
            /// Every fillFrom in this class takes the module object first and the protobuf message
            /// second; every fillInto takes them the other way round. Swapping the two arguments
            /// only compiles where both sides share a type name, so check the namespaces when
            /// editing.
            /// </summary>
            public static void fillFrom(com.obrevel.xy.modules.game.dto.CrossPlayerGameReport target, CrossPlayerGameReport source) {
                // The source is checked before the target, so when both are null the exception is
                // about the source. The string given becomes the exception's parameter name, not
                // its message.
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // A message with no parent part skips the inherited fields entirely, and the
                // target keeps whatever values it already had. The module object is passed where
                // PlayerGameReportConverter expects its own DTO type, so the same object receives
                // the inherited fields.
                if (source.parentCrossPlayerGameReport != null) {
                    ProtobufConverterNet.PlayerGameReportConverter.fillFrom(target, source.parentCrossPlayerGameReport);
                }
            }
            /// <summary>
            /// This is the reverse direction: the module DTO is read and the protobuf message is
            /// written. The same null checks run first.
            /// </summary>
            public static void fillInto(com.obrevel.xy.modules.game.dto.CrossPlayerGameReport source, CrossPlayerGameReport target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // The parent part is created only when it is missing, so the base converter always
                // has an object to write into. An existing parent is reused and overwritten field
                // by field rather than replaced, so anything the base converter does not set
                // survives from before.
                if (target.parentCrossPlayerGameReport == null) {
                    target.parentCrossPlayerGameReport = new PlayerGameReport();
                }
                // The derived DTO itself is passed as the base converter's source, so only the
                // inherited fields are read from it here.
                ProtobufConverterNet.PlayerGameReportConverter.fillInto(source, target.parentCrossPlayerGameReport);
            }
        }
        /// <summary>
        /// Both methods are empty: no fields are copied and no null checks are made. Either method
        /// returns without touching its arguments, even when they are null.
        /// </summary>
        public static class CancelCrossSignupNotifyConverter {
            public static void fillFrom(com.obrevel.xy.modules.cross.dto.CancelCrossSignupNotify target, CancelCrossSignupNotify source) {
            }
            public static void fillInto(com.obrevel.xy.modules.cross.dto.CancelCrossSignupNotify source, CancelCrossSignupNotify target) {
            }
        }
        /// <summary>
        /// This is a flat copy of seven values with no parent part and no nested objects. Both
        /// methods assign the same fields in the same order, and none of them is null-guarded.
        /// </summary>
        public static class CrossPvpBattleReportConverter {
            public static void fillFrom(com.obrevel.xy.modules.cross.dto.CrossPvpBattleReport target, CrossPvpBattleReport source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // Every value is assigned without a check, so the target's previous values are
                // always overwritten, including by null for any reference-typed field.
                target.serviceId = source.serviceId;
                target.playerId = source.playerId;
                target.score = source.score;
                target.overTime = source.overTime;
                target.waitTime = source.waitTime;
                target.copper = source.copper;
                target.gameId = source.gameId;
            }
            /// <summary>
            /// This mirrors fillFrom exactly. Unlike the converters that guard strings, this one
            /// writes every field whatever its value.
            /// </summary>
            public static void fillInto(com.obrevel.xy.modules.cross.dto.CrossPvpBattleReport source, CrossPvpBattleReport target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                target.serviceId = source.serviceId;
                target.playerId = source.playerId;
                target.score = source.score;
                target.overTime = source.overTime;
                target.waitTime = source.waitTime;
                target.copper = source.copper;
                target.gameId = source.gameId;
            }
        }
        /// <summary>
        /// Both methods are empty, with no copying and no null checks, so a null argument is
        /// accepted silently.
        /// </summary>
        public static class GameDestroyNotifyConverter {
            public static void fillFrom(com.obrevel.xy.modules.game.dto.GameDestroyNotify target, GameDestroyNotify source) {
            }
            public static void fillInto(com.obrevel.xy.modules.game.dto.GameDestroyNotify source, GameDestroyNotify target) {
            }
        }
        /// <summary>
        /// Two values are copied: the mall item id and its residueNum.
        /// </summary>
        public static class MallItemUpdateNotifyConverter {
            public static void fillFrom(com.obrevel.xy.modules.player.dto.MallItemUpdateNotify target, MallItemUpdateNotify source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // Nothing is guarded, so a zero or null in the message replaces the target's value
                // as is.
                target.mallItemId = source.mallItemId;
                target.residueNum = source.residueNum;
            }
            public static void fillInto(com.obrevel.xy.modules.player.dto.MallItemUpdateNotify source, MallItemUpdateNotify target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                target.mallItemId = source.mallItemId;
                target.residueNum = source.residueNum;
            }
        }
        /// <summary>
        /// In fillFrom all four fields are copied unconditionally. In fillInto the memo string is
        /// written only when it is not null.
        /// </summary>
        public static class OnlineBonusDataConverter {
            public static void fillFrom(com.obrevel.xy.modules.activitys.data.OnlineBonusData target, OnlineBonusData source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                target.id = source.id;
                target.onlineTime = source.onlineTime;
                target.itemConfigId = source.itemConfigId;
                // fillFrom copies memo even when it is null, so a message without a memo clears
                // the memo the target held before.
                target.memo = source.memo;
            }
            public static void fillInto(com.obrevel.xy.modules.activitys.data.OnlineBonusData source, OnlineBonusData target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                target.id = source.id;
                target.onlineTime = source.onlineTime;
                target.itemConfigId = source.itemConfigId;
                // fillInto leaves the message's memo alone when the DTO's memo is null. For
                // example, a reused message whose memo is "a" still carries "a" after being filled
                // from a DTO with a null memo.
                if (source.memo != null) {
                    target.memo = source.memo;
                }
            }
        }
        /// <summary>
        /// This converter pairs a GeneralResponse base part with two fields of its own,
        /// onlineBonusDataId and remainTime.
        /// </summary>
        public static class PlayerOnlineBonusDtoConverter {
            public static void fillFrom(com.obrevel.xy.modules.activitys.dto.PlayerOnlineBonusDto target, PlayerOnlineBonusDto source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // The inherited response fields are applied first, and only when the message
                // carries them. The two own fields below are copied in either case.
                if (source.parentPlayerOnlineBonusDto != null) {
                    ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentPlayerOnlineBonusDto);
                }
                target.onlineBonusDataId = source.onlineBonusDataId;
                target.remainTime = source.remainTime;
            }
            public static void fillInto(com.obrevel.xy.modules.activitys.dto.PlayerOnlineBonusDto source, PlayerOnlineBonusDto target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // A missing GeneralResponse part is created before delegating, so the message
                // always ends up with a parent part after fillInto, even if every base value is a
                // default.
                if (target.parentPlayerOnlineBonusDto == null) {
                    target.parentPlayerOnlineBonusDto = new GeneralResponse();
                }
                ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentPlayerOnlineBonusDto);
                target.onlineBonusDataId = source.onlineBonusDataId;
                target.remainTime = source.remainTime;
            }
        }
        /// <summary>
        /// A single value is copied: the seconds count. It is passed through unchanged in both
        /// directions, with no range check.
        /// </summary>
        public static class DisableTalkNotifyConverter {
            public static void fillFrom(com.obrevel.xy.modules.config.dto.DisableTalkNotify target, DisableTalkNotify source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                target.seconds = source.seconds;
            }
            public static void fillInto(com.obrevel.xy.modules.config.dto.DisableTalkNotify source, DisableTalkNotify target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                target.seconds = source.seconds;
            }
        }
        /// <summary>
        /// This converter combines three pieces: a SystemNotify base part, a nested
        /// PlayerInfoNotify object and the mallId value. Each piece is handled by its own step in
        /// both directions.
        /// </summary>
        public static class SystemNoticeNotify_27Converter {
            public static void fillFrom(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_27 target, SystemNoticeNotify_27 source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // The base notification fields are taken from the parent part only when the
                // message has one.
                if (source.parentSystemNoticeNotify_27 != null) {
                    ProtobufConverterNet.SystemNotifyConverter.fillFrom(target, source.parentSystemNoticeNotify_27);
                }
                // A fresh PlayerInfoNotify DTO is built and filled before it is assigned, so the
                // target never shares an object with the message. When the message has no
                // playerInfo, the target's existing playerInfo is left in place rather than
                // cleared.
                if (source.playerInfo != null) {
                    com.obrevel.xy.modules.notice.dto.PlayerInfoNotify playerInfoNotify_1 = new com.obrevel.xy.modules.notice.dto.PlayerInfoNotify();
                    ProtobufConverterNet.PlayerInfoNotifyConverter.fillFrom(playerInfoNotify_1, source.playerInfo);
                    target.playerInfo = playerInfoNotify_1;
                }
                target.mallId = source.mallId;
            }
            public static void fillInto(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_27 source, SystemNoticeNotify_27 target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // The parent part is created on first use so that SystemNotifyConverter.fillInto
                // has an object to write into.
                if (target.parentSystemNoticeNotify_27 == null) {
                    target.parentSystemNoticeNotify_27 = new SystemNotify();
                }
                ProtobufConverterNet.SystemNotifyConverter.fillInto(source, target.parentSystemNoticeNotify_27);
                // In this direction a new message object is also built on each call, and it
                // replaces any playerInfo the target message already held. A null DTO playerInfo
                // leaves the message's old one untouched.
                if (source.playerInfo != null) {
                    PlayerInfoNotify playerInfoNotify_1 = new PlayerInfoNotify();
                    ProtobufConverterNet.PlayerInfoNotifyConverter.fillInto(source.playerInfo, playerInfoNotify_1);
                    target.playerInfo = playerInfoNotify_1;
                }
                target.mallId = source.mallId;
            }
        }
        /// <summary>
        /// This converter pairs a GameVideoAction base part with one string field, tips.
        /// </summary>
        public static class GameVideoTipsActionConverter {
            public static void fillFrom(com.obrevel.xy.modules.game.dto.GameVideoTipsAction target, GameVideoTipsAction source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                if (source.parentGameVideoTipsAction != null) {
                    ProtobufConverterNet.GameVideoActionConverter.fillFrom(target, source.parentGameVideoTipsAction);
                }
                // tips is copied even when null in this direction, unlike fillInto below, which
                // skips a null value.
                target.tips = source.tips;
            }
            public static void fillInto(com.obrevel.xy.modules.game.dto.GameVideoTipsAction source, GameVideoTipsAction target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // The base action part is created only when it is missing, then filled from the
                // same DTO object.
                if (target.parentGameVideoTipsAction == null) {
                    target.parentGameVideoTipsAction = new GameVideoAction();
                }
                ProtobufConverterNet.GameVideoActionConverter.fillInto(source, target.parentGameVideoTipsAction);
                // A null tips string in the DTO leaves the message's current tips unchanged.
                if (source.tips != null) {
                    target.tips = source.tips;
                }
            }
        }
        /// <summary>
        /// A flat configuration record with ten values. name is the only field that fillInto guards
        /// against null; every other field is copied directly in both directions.
        /// </summary>
        public static class GuildBattleResourceConfigConverter {
            public static void fillFrom(com.obrevel.xy.modules.guild.data.GuildBattleResourceConfig target, GuildBattleResourceConfig source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                target.id = source.id;
                // fillFrom assigns name unconditionally, so a null name in the message becomes a
                // null name in the target.
                target.name = source.name;
                target.max = source.max;
                target.interval = source.interval;
                target.slot = source.slot;
                target.profit = source.profit;
                target.contribution = source.contribution;
                target.exp = source.exp;
                target.defenseContribution = source.defenseContribution;
                target.defenseExp = source.defenseExp;
            }
            public static void fillInto(com.obrevel.xy.modules.guild.data.GuildBattleResourceConfig source, GuildBattleResourceConfig target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                target.id = source.id;
                // A null name is skipped here, so a reused message keeps its earlier name while
                // all numeric fields are overwritten.
                if (source.name != null) {
                    target.name = source.name;
                }
                target.max = source.max;
                target.interval = source.interval;
                target.slot = source.slot;
                target.profit = source.profit;
                target.contribution = source.contribution;
                target.exp = source.exp;
                target.defenseContribution = source.defenseContribution;
                target.defenseExp = source.defenseExp;
            }
        }
        /// <summary>
        /// This converter holds one nested SimpleGuildDto, which is converted through
        /// SimpleGuildDtoConverter and so also carries that type's GeneralResponse base part.
        /// </summary>
        public static class AddAllianceNotifyConverter {
            public static void fillFrom(com.obrevel.xy.modules.guild.dto.AddAllianceNotify target, AddAllianceNotify source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // A new SimpleGuildDto is created and filled, then assigned, so the target never
                // shares the message's guild object. A null guild in the message leaves the
                // target's current guild as it was.
                if (source.guild != null) {
                    com.obrevel.xy.modules.guild.dto.SimpleGuildDto simpleGuildDto_1 = new com.obrevel.xy.modules.guild.dto.SimpleGuildDto();
                    ProtobufConverterNet.SimpleGuildDtoConverter.fillFrom(simpleGuildDto_1, source.guild);
                    target.guild = simpleGuildDto_1;
                }
            }
            public static void fillInto(com.obrevel.xy.modules.guild.dto.AddAllianceNotify source, AddAllianceNotify target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // The reverse direction builds a new message-side SimpleGuildDto on each call and
                // replaces the target's guild with it. It does nothing when the DTO has no guild.
                if (source.guild != null) {
                    SimpleGuildDto simpleGuildDto_1 = new SimpleGuildDto();
                    ProtobufConverterNet.SimpleGuildDtoConverter.fillInto(source.guild, simpleGuildDto_1);
                    target.guild = simpleGuildDto_1;
                }
            }
        }
        /// <summary>
        /// Same shape as AddAllianceNotifyConverter: one nested guild converted through
        /// SimpleGuildDtoConverter, and a null guild leaves the target's guild untouched.
        /// </summary>
        public static class AllyNotifyConverter {
            public static void fillFrom(com.obrevel.xy.modules.guild.dto.AllyNotify target, AllyNotify source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // This is a fresh copy, not a shared reference, so later changes to the message's
                // guild do not reach the target.
                if (source.guild != null) {
                    com.obrevel.xy.modules.guild.dto.SimpleGuildDto simpleGuildDto_1 = new com.obrevel.xy.modules.guild.dto.SimpleGuildDto();
                    ProtobufConverterNet.SimpleGuildDtoConverter.fillFrom(simpleGuildDto_1, source.guild);
                    target.guild = simpleGuildDto_1;
                }
            }
            public static void fillInto(com.obrevel.xy.modules.guild.dto.AllyNotify source, AllyNotify target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                if (source.guild != null) {
                    SimpleGuildDto simpleGuildDto_1 = new SimpleGuildDto();
                    ProtobufConverterNet.SimpleGuildDtoConverter.fillInto(source.guild, simpleGuildDto_1);
                    target.guild = simpleGuildDto_1;
                }
            }
        }
        /// <summary>
        /// Only guildId is carried. It is copied unconditionally in fillFrom and only when not null
        /// in fillInto.
        /// </summary>
        public static class DismissAllianceNotifyConverter {
            public static void fillFrom(com.obrevel.xy.modules.guild.dto.DismissAllianceNotify target, DismissAllianceNotify source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                target.guildId = source.guildId;
            }
            public static void fillInto(com.obrevel.xy.modules.guild.dto.DismissAllianceNotify source, DismissAllianceNotify target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // A null guildId in the DTO keeps whatever guildId the target message had before.
                if (source.guildId != null) {
                    target.guildId = source.guildId;
                }
            }
        }
        /// <summary>
        /// Only remainTime is copied, the same in both directions, with no guard.
        /// </summary>
        public static class GuildBattleBeginNotifyConverter {
            public static void fillFrom(com.obrevel.xy.modules.guild.dto.GuildBattleBeginNotify target, GuildBattleBeginNotify source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                target.remainTime = source.remainTime;
            }
            public static void fillInto(com.obrevel.xy.modules.guild.dto.GuildBattleBeginNotify source, GuildBattleBeginNotify target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                target.remainTime = source.remainTime;
            }
        }
        /// <summary>
        /// Same shape as GuildBattleBeginNotifyConverter: remainTime is copied directly both ways.
        /// </summary>
        public static class GuildBattleEnterNotifyConverter {
            public static void fillFrom(com.obrevel.xy.modules.guild.dto.GuildBattleEnterNotify target, GuildBattleEnterNotify source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                target.remainTime = source.remainTime;
            }
            public static void fillInto(com.obrevel.xy.modules.guild.dto.GuildBattleEnterNotify source, GuildBattleEnterNotify target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                target.remainTime = source.remainTime;
            }
        }
        /// <summary>
        /// This converter pairs a GeneralResponse base part with remainTime and sceneId. Both own
        /// fields are copied directly in both directions.
        /// </summary>
        public static class GuildBattleForecastConverter {
            public static void fillFrom(com.obrevel.xy.modules.guild.dto.GuildBattleForecast target, GuildBattleForecast source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                if (source.parentGuildBattleForecast != null) {
                    ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentGuildBattleForecast);
                }
                target.remainTime = source.remainTime;
                target.sceneId = source.sceneId;
            }
            public static void fillInto(com.obrevel.xy.modules.guild.dto.GuildBattleForecast source, GuildBattleForecast target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // The base part is created when it is absent and then overwritten from the DTO, so
                // it always reflects the DTO's inherited fields after this call.
                if (target.parentGuildBattleForecast == null) {
                    target.parentGuildBattleForecast = new GeneralResponse();
                }
                ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentGuildBattleForecast);
                target.remainTime = source.remainTime;
                target.sceneId = source.sceneId;
            }
        }
        /// <summary>
        /// This converter pairs a GeneralResponse base part with four fields. In fillInto, guildId
        /// and guildName are written only when not null, while totalRes and totalMoney are always
        /// written.
        /// </summary>
        public static class GuildBattleInfoDtoConverter {
            public static void fillFrom(com.obrevel.xy.modules.guild.dto.GuildBattleInfoDto target, GuildBattleInfoDto source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                if (source.parentGuildBattleInfoDto != null) {
                    ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentGuildBattleInfoDto);
                }
                target.guildId = source.guildId;
                // In this direction the name is copied even when null, clearing the target's name.
                target.guildName = source.guildName;
                target.totalRes = source.totalRes;
                target.totalMoney = source.totalMoney;
            }
            public static void fillInto(com.obrevel.xy.modules.guild.dto.GuildBattleInfoDto source, GuildBattleInfoDto target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                if (target.parentGuildBattleInfoDto == null) {
                    target.parentGuildBattleInfoDto = new GeneralResponse();
                }
                ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentGuildBattleInfoDto);
                // Each of the two guarded fields is checked on its own, so a DTO with an id but no
                // name updates the id and keeps the message's previous name.
                if (source.guildId != null) {
                    target.guildId = source.guildId;
                }
                if (source.guildName != null) {
                    target.guildName = source.guildName;
                }
                target.totalRes = source.totalRes;
                target.totalMoney = source.totalMoney;
            }
        }
        /// <summary>
        /// Its base part is a SceneDto rather than a GeneralResponse, so the inherited fields go
        /// through SceneDtoConverter. It adds state, remainTime and a nested player entry.
        /// </summary>
        public static class GuildBattleSceneDtoConverter {
            public static void fillFrom(com.obrevel.xy.modules.guild.dto.GuildBattleSceneDto target, GuildBattleSceneDto source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // The scene fields are applied first and only when the message carries them. state
                // and remainTime are copied regardless.
                if (source.parentGuildBattleSceneDto != null) {
                    ProtobufConverterNet.SceneDtoConverter.fillFrom(target, source.parentGuildBattleSceneDto);
                }
                target.state = source.state;
                target.remainTime = source.remainTime;
                // A new PlayerGuildBattleInfoDto is filled and assigned only when the message has
                // a player entry; otherwise the target's playerInfo stays as it was.
                if (source.playerInfo != null) {
                    com.obrevel.xy.modules.guild.dto.PlayerGuildBattleInfoDto playerGuildBattleInfoDto_1 = new com.obrevel.xy.modules.guild.dto.PlayerGuildBattleInfoDto();
                    ProtobufConverterNet.PlayerGuildBattleInfoDtoConverter.fillFrom(playerGuildBattleInfoDto_1, source.playerInfo);
                    target.playerInfo = playerGuildBattleInfoDto_1;
                }
            }
            public static void fillInto(com.obrevel.xy.modules.guild.dto.GuildBattleSceneDto source, GuildBattleSceneDto target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // The SceneDto part is created when missing so that SceneDtoConverter.fillInto can
                // write the scene fields into it.
                if (target.parentGuildBattleSceneDto == null) {
                    target.parentGuildBattleSceneDto = new SceneDto();
                }
                ProtobufConverterNet.SceneDtoConverter.fillInto(source, target.parentGuildBattleSceneDto);
                target.state = source.state;
                target.remainTime = source.remainTime;
                // This builds a new message object on every call, replacing the target's
                // playerInfo. A null DTO playerInfo leaves it unchanged.
                if (source.playerInfo != null) {
                    PlayerGuildBattleInfoDto playerGuildBattleInfoDto_1 = new PlayerGuildBattleInfoDto();
                    ProtobufConverterNet.PlayerGuildBattleInfoDtoConverter.fillInto(source.playerInfo, playerGuildBattleInfoDto_1);
                    target.playerInfo = playerGuildBattleInfoDto_1;
                }
            }
        }
        /// <summary>
        /// The guild summary used by AddAllianceNotifyConverter and AllyNotifyConverter. It pairs a
        /// GeneralResponse base part with guildId, guildName and grade.
        /// </summary>
        public static class SimpleGuildDtoConverter {
            public static void fillFrom(com.obrevel.xy.modules.guild.dto.SimpleGuildDto target, SimpleGuildDto source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                if (source.parentSimpleGuildDto != null) {
                    ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentSimpleGuildDto);
                }
                // The two identity fields are copied even when null, so a message without them
                // clears the target's values.
                target.guildId = source.guildId;
                target.guildName = source.guildName;
                target.grade = source.grade;
            }
            public static void fillInto(com.obrevel.xy.modules.guild.dto.SimpleGuildDto source, SimpleGuildDto target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                if (target.parentSimpleGuildDto == null) {
                    target.parentSimpleGuildDto = new GeneralResponse();
                }
                ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentSimpleGuildDto);
                // guildId and guildName are guarded separately; grade is always written.
                if (source.guildId != null) {
                    target.guildId = source.guildId;
                }
                if (source.guildName != null) {
                    target.guildName = source.guildName;
                }
                target.grade = source.grade;
            }
        }
        /// <summary>
        /// This converter pairs a GeneralResponse base part with seven values. In fillInto only
        /// serverFlag and comeFrom are null-guarded; the id and time values are always copied.
        /// </summary>
        public static class AuthcodeResponseConverter {
            public static void fillFrom(com.obrevel.xy.modules.player.dto.AuthcodeResponse target, AuthcodeResponse source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // The inherited response fields are read only from a present parent part. The
                // seven own fields follow in the same order in both methods.
                if (source.parentAuthcodeResponse != null) {
                    ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentAuthcodeResponse);
                }
                target.codeTypeId = source.codeTypeId;
                target.serverFlag = source.serverFlag;
                target.channelId = source.channelId;
                target.comeFrom = source.comeFrom;
                target.createTime = source.createTime;
                target.authTime = source.authTime;
                target.validTime = source.validTime;
            }
            public static void fillInto(com.obrevel.xy.modules.player.dto.AuthcodeResponse source, AuthcodeResponse target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                if (target.parentAuthcodeResponse == null) {
                    target.parentAuthcodeResponse = new GeneralResponse();
                }
                ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentAuthcodeResponse);
                target.codeTypeId = source.codeTypeId;
                // A null serverFlag or comeFrom in the DTO keeps the message's earlier value,
                // while codeTypeId, channelId and the three times are always overwritten.
                if (source.serverFlag != null) {
                    target.serverFlag = source.serverFlag;
                }
                target.channelId = source.channelId;
                if (source.comeFrom != null) {
                    target.comeFrom = source.comeFrom;
                }
                target.createTime = source.createTime;
                target.authTime = source.authTime;
                target.validTime = source.validTime;
            }
        }
        /// <summary>
        /// Its base part is an NpcVariable, handled by NpcVariableConverter, and it adds a single
        /// resourceId.
        /// </summary>
        public static class NpcResourceCollectConverter {
            public static void fillFrom(com.obrevel.xy.modules.scene.data.NpcResourceCollect target, NpcResourceCollect source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                if (source.parentNpcResourceCollect != null) {
                    ProtobufConverterNet.NpcVariableConverter.fillFrom(target, source.parentNpcResourceCollect);
                }
                target.resourceId = source.resourceId;
            }
            public static void fillInto(com.obrevel.xy.modules.scene.data.NpcResourceCollect source, NpcResourceCollect target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                // The NpcVariable part is created when absent, so after fillInto the message
                // always carries one.
                if (target.parentNpcResourceCollect == null) {
                    target.parentNpcResourceCollect = new NpcVariable();
                }
                ProtobufConverterNet.NpcVariableConverter.fillInto(source, target.parentNpcResourceCollect);
                target.resourceId = source.resourceId;
            }
        }
        /// <summary>
        /// This converter pairs a GeneralResponse base part with npcId, remainResource and a list
        /// of seats. Each seat is itself converted with ResourceSeatDtoConverter, including its own
        /// list of players.
        /// </summary>
        public static class ResourcePointInfoDtoConverter {
            public static void fillFrom(com.obrevel.xy.modules.guild.dto.ResourcePointInfoDto target, ResourcePointInfoDto source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                if (source.parentResourcePointInfoDto != null) {
                    ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentResourcePointInfoDto);
                }
                target.npcId = source.npcId;
                // fillFrom always gives the target a new list, discarding the old one. Each source
                // seat becomes a fresh ResourceSeatDto, and a null source list yields an empty
                // list rather than null. For example, a message with 2 seats, each holding 3
                // players, produces 2 new seats with 3 new players each.
                if (source.seats != null) {
                    System.Collections.Generic.List<com.obrevel.xy.modules.guild.dto.ResourceSeatDto> resourceSeatDto_1 = new System.Collections.Generic.List<com.obrevel.xy.modules.guild.dto.ResourceSeatDto>();
                    // The list is attached before it is filled, so if a nested converter throws
                    // partway through, target.seats already holds the seats converted so far.
                    target.seats = resourceSeatDto_1;
                    foreach (ResourceSeatDto resourceSeatDto_2 in source.seats) {
                        com.obrevel.xy.modules.guild.dto.ResourceSeatDto resourceSeatDto_3 = new com.obrevel.xy.modules.guild.dto.ResourceSeatDto();
                        ProtobufConverterNet.ResourceSeatDtoConverter.fillFrom(resourceSeatDto_3, resourceSeatDto_2);
                        resourceSeatDto_1.Add(resourceSeatDto_3);
                    }
                } else {
                    // An absent list in the message still yields a non-null, empty list on the
                    // target, so readers of seats never see null after fillFrom.
                    System.Collections.Generic.List<com.obrevel.xy.modules.guild.dto.ResourceSeatDto> resourceSeatDto_4 = new System.Collections.Generic.List<com.obrevel.xy.modules.guild.dto.ResourceSeatDto>();
                    target.seats = resourceSeatDto_4;
                }
                target.remainResource = source.remainResource;
            }
            public static void fillInto(com.obrevel.xy.modules.guild.dto.ResourcePointInfoDto source, ResourcePointInfoDto target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                if (target.parentResourcePointInfoDto == null) {
                    target.parentResourcePointInfoDto = new GeneralResponse();
                }
                ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentResourcePointInfoDto);
                target.npcId = source.npcId;
                // fillInto never creates or clears target.seats; it appends to the list the
                // message already holds. A message holding 1 seat filled from a DTO with 2 ends
                // with 3, and filling the same message twice from that DTO gives 4. The message's
                // list must already exist whenever the DTO has any seats.
                if (source.seats != null) {
                    foreach (com.obrevel.xy.modules.guild.dto.ResourceSeatDto resourceSeatDto_1 in source.seats) {
                        ResourceSeatDto resourceSeatDto_2 = new ResourceSeatDto();
                        // A new message-side seat is built for each DTO seat, and
                        // ResourceSeatDtoConverter.fillInto appends that seat's players into the
                        // new seat's own list.
                        ProtobufConverterNet.ResourceSeatDtoConverter.fillInto(resourceSeatDto_1, resourceSeatDto_2);
                        target.seats.Add(resourceSeatDto_2);
                    }
                }
                target.remainResource = source.remainResource;
            }
        }
        /// <summary>
        /// The seat entry used by ResourcePointInfoDtoConverter and ResourceNpcStateDtoConverter.
        /// It pairs a GeneralResponse base part with a player list, npcId and pos.
        /// </summary>
        public static class ResourceSeatDtoConverter {
            public static void fillFrom(com.obrevel.xy.modules.guild.dto.ResourceSeatDto target, ResourceSeatDto source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                if (source.parentResourceSeatDto != null) {
                    ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentResourceSeatDto);
                }
                // This works like the seats list above: a new list replaces the target's, each
                // player goes through SeatPlayerInfoDtoConverter, and a null source list becomes
                // an empty one.
                if (source.playerInfos != null) {
                    System.Collections.Generic.List<com.obrevel.xy.modules.guild.dto.SeatPlayerInfoDto> seatPlayerInfoDto_1 = new System.Collections.Generic.List<com.obrevel.xy.modules.guild.dto.SeatPlayerInfoDto>();
                    target.playerInfos = seatPlayerInfoDto_1;
                    foreach (SeatPlayerInfoDto seatPlayerInfoDto_2 in source.playerInfos) {
                        com.obrevel.xy.modules.guild.dto.SeatPlayerInfoDto seatPlayerInfoDto_3 = new com.obrevel.xy.modules.guild.dto.SeatPlayerInfoDto();
                        ProtobufConverterNet.SeatPlayerInfoDtoConverter.fillFrom(seatPlayerInfoDto_3, seatPlayerInfoDto_2);
                        seatPlayerInfoDto_1.Add(seatPlayerInfoDto_3);
                    }
                } else {
                    System.Collections.Generic.List<com.obrevel.xy.modules.guild.dto.SeatPlayerInfoDto> seatPlayerInfoDto_4 = new System.Collections.Generic.List<com.obrevel.xy.modules.guild.dto.SeatPlayerInfoDto>();
                    target.playerInfos = seatPlayerInfoDto_4;
                }
                target.npcId = source.npcId;
                target.pos = source.pos;
            }
            public static void fillInto(com.obrevel.xy.modules.guild.dto.ResourceSeatDto source, ResourceSeatDto target) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                if (target.parentResourceSeatDto == null) {
                    target.parentResourceSeatDto = new GeneralResponse();
                }
                ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentResourceSeatDto);
                // The players are appended to the message's existing playerInfos list without
                // clearing it. A freshly built seat gets exactly the DTO's players, but a reused
                // seat accumulates them.
                if (source.playerInfos != null) {
                    foreach (com.obrevel.xy.modules.guild.dto.SeatPlayerInfoDto seatPlayerInfoDto_1 in source.playerInfos) {
                        SeatPlayerInfoDto seatPlayerInfoDto_2 = new SeatPlayerInfoDto();
                        ProtobufConverterNet.SeatPlayerInfoDtoConverter.fillInto(seatPlayerInfoDto_1, seatPlayerInfoDto_2);
                        target.playerInfos.Add(seatPlayerInfoDto_2);
                    }
                }
                target.npcId = source.npcId;
                target.pos = source.pos;
            }
        }
        public static partial class ResourceNpcStateDtoConverter {
            /// <summary>
            /// Copies remainResources, rebuilds the seat list the same way as
            /// ResourcePointInfoDtoConverter.fillFrom, and applies the inherited NpcStateDto fields
            /// last. In the other converters here the parent part goes first. With this order, any
            /// field that NpcStateDtoConverter.fillFrom also writes ends up with the parent's
            /// value.
            /// </summary>
            public static void fillFrom(com.obrevel.xy.modules.scene.dto.ResourceNpcStateDto target, ResourceNpcStateDto source) {
                if (source == null) {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null) {
                    throw new System.ArgumentNullException("target == null");
                }
                target.remainResources = source.remainResources;
                // Each seat, with its nested players, is converted into a new object, and the
                // target's previous list is replaced. For example, 0 seats in a present list gives
                // an empty list, and 3 seats give 3 new entries.
                if (source.seats != null) {
                    System.Collections.Generic.List<com.obrevel.xy.modules.guild.dto.ResourceSeatDto> resourceSeatDto_1 = new System.Collections.Generic.List<com.obrevel.xy.modules.guild.dto.ResourceSeatDto>();
                    target.seats = resourceSeatDto_1;
                    foreach (ResourceSeatDto resourceSeatDto_2 in source.seats) {
                        com.obrevel.xy.modules.guild.dto.ResourceSeatDto resourceSeatDto_3 = new com.obrevel.xy.modules.guild.dto.ResourceSeatDto();
                        ProtobufConverterNet.ResourceSeatDtoConverter.fillFrom(resourceSeatDto_3, resourceSeatDto_2);
                        resourceSeatDto_1.Add(resourceSeatDto_3);
                    }
                } else {
                    // An absent seat list still leaves the target with an empty, non-null list.
                    System.Collections.Generic.List<com.obrevel.xy.modules.guild.dto.ResourceSeatDto> resourceSeatDto_4 = new System.Collections.Generic.List<com.obrevel.xy.modules.guild.dto.ResourceSeatDto>();
                    target.seats = resourceSeatDto_4;
                }
                // The base NPC state is read only when the message carries its parent part;
                // otherwise the target keeps its earlier base values.
                if (source.parentResourceNpcStateDto != null) {
                    ProtobufConverterNet.NpcStateDtoConverter.fillFrom(target, source.parentResourceNpcStateDto);
                }
            }
        }
    }
}

/*
 * Routes an integer message type id to the one converter that handles it, handing that converter
 * srcObject and destObject after each has been cast with `as` to the pair of types tied to that
 * id. Source types are written with their full namespace, drawn from cn.gecko.* and
 * com.obrevel.xy.modules.*. Each destination type is written bare, so C# looks it up first in
 * com.obrevel.xy.proto and its enclosing namespaces and only then through the using directives
 * below. An id with no case does nothing. This covers everything under 101 or over 814, and gaps
 * such as 230. A cast that doesn't match gives null instead of throwing, and any exception a
 * converter throws is caught and passed to Unity's Debug.LogException, so the caller always gets a
 * normal return. The method is static and keeps no state of its own.
 */
using com.obrevel.xy.modules.active.data;
using com.obrevel.xy.modules.active.dto;
using com.obrevel.xy.modules.activitys.boss.data;
using com.obrevel.xy.modules.activitys.boss.dto;
using com.obrevel.xy.modules.activitys.data;
using com.obrevel.xy.modules.activitys.dto;
using com.obrevel.xy.modules.buff.data;
using com.obrevel.xy.modules.buff.dto;
using com.obrevel.xy.modules.challenge.data;
using com.obrevel.xy.modules.challenge.dto;
using com.obrevel.xy.modules.challenge.model;
using com.obrevel.xy.modules.copy.data;
using com.obrevel.xy.modules.copy.dto;
using com.obrevel.xy.modules.cornucopia.data;
using com.obrevel.xy.modules.cornucopia.dto;
using com.obrevel.xy.modules.cross.data;
using com.obrevel.xy.modules.cross.dto;
using com.obrevel.xy.modules.debris.data;
using com.obrevel.xy.modules.debris.dto;
using com.obrevel.xy.modules.demo.dto;
using com.obrevel.xy.modules.escort.data;
using com.obrevel.xy.modules.escort.dto;
using com.obrevel.xy.modules.friend.dto;
using com.obrevel.xy.modules.game.data;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.gameonhook.dto;
using com.obrevel.xy.modules.goods.data;
using com.obrevel.xy.modules.goods.dto;
using com.obrevel.xy.modules.guild.data;
using com.obrevel.xy.modules.guild.dto;
using com.obrevel.xy.modules.journal.dto;
using com.obrevel.xy.modules.maze.data;
using com.obrevel.xy.modules.maze.dto;
using com.obrevel.xy.modules.mail.data;
using com.obrevel.xy.modules.mail.dto;
using com.obrevel.xy.modules.mission.data;
using com.obrevel.xy.modules.mission.dto;
using com.obrevel.xy.modules.mount.data;
using com.obrevel.xy.modules.mount.dto;
using com.obrevel.xy.modules.notice.data;
using com.obrevel.xy.modules.notice.dto;
using com.obrevel.xy.modules.onhook.dto;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.data.authcode;
using com.obrevel.xy.modules.player.data.props;
using com.obrevel.xy.modules.player.data.question;
using com.obrevel.xy.modules.player.data.skill;
using com.obrevel.xy.modules.player.data.talent;
using com.obrevel.xy.modules.player.data.title;
using com.obrevel.xy.modules.player.data.trick;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.player.dto.question;
using com.obrevel.xy.modules.rank.data;
using com.obrevel.xy.modules.receive.data;
using com.obrevel.xy.modules.receive.dto;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.modules.scene.model;
using com.obrevel.xy.modules.tower.data;
using com.obrevel.xy.modules.tower.dto;
using com.obrevel.xy.modules.treasure.data;
using com.obrevel.xy.modules.treasure.dto;
using UnityEngine;

namespace com.obrevel.xy.proto
{
public partial class ProtobufConverterNet
{
        /// <summary>
        /// 根据协议号填充消息
        /// </summary>
        public static void fillInto (int message_type_id, object srcObject, object destObject)
        {
                // The try block wraps the whole switch, so an exception of any type thrown inside
                // a converter call lands in the single catch below. The switch on an int and the
                // `as` casts raise no exception for a mismatched object; they only produce null.
                // Control then leaves fillInto normally, so a caller can't tell a failed
                // conversion from a successful one by the return or by an exception.
                try {
			// Only the int id picks the branch; neither object is looked at before the choice is
			// made. There is no default label, so an id that matches no case passes through with
			// no converter called and nothing logged; examples are 50, 230 and 900. A new case
			// that reuses an id already listed here will not compile, because C# rejects duplicate
			// case labels.
			switch (message_type_id)
                        {
                                // 101 is the smallest id handled, so any lower value, including 0
                                // and negative numbers, reaches no case. Ids 101 to 105 read their
                                // source objects from cn.gecko.broadcast. No using directive here
                                // imports that namespace, so it is written out in full in every
                                // such cast.
                                case 101 : //ChannelMessage
                                        // `as` returns null instead of throwing when srcObject is
                                        // null, or is neither cn.gecko.broadcast.ChannelMessage
                                        // nor a subclass of it. The same rule holds for destObject
                                        // against the bare ChannelMessage. A wrong id therefore
                                        // shows up only as null arguments reaching
                                        // ChannelMessageConverter.fillInto.
                                        ChannelMessageConverter.fillInto(srcObject as cn.gecko.broadcast.ChannelMessage, destObject as ChannelMessage);
                                        // Each case makes one converter call and then breaks, so a
                                        // single id never runs two converters. C# does not allow
                                        // control to fall from one non-empty case into the next,
                                        // so any new case needs its own break or an equivalent
                                        // jump.
                                        break;
                                case 102 : //ErrorResponse
                                        // Worked example: fillInto(102, a, b), where a is a
                                        // cn.gecko.broadcast.ErrorResponse and b is an instance of
                                        // the bare ErrorResponse type, passes both objects
                                        // through. Swap a and b and both casts produce null,
                                        // unless the two types are related by inheritance.
                                        ErrorResponseConverter.fillInto(srcObject as cn.gecko.broadcast.ErrorResponse, destObject as ErrorResponse);
                                        break;
                                case 103 : //GeneralRequest
                                        // 103 and 104 each have their own converter, and only the
                                        // id chooses between them. A
                                        // cn.gecko.broadcast.GeneralResponse sent with id 103 is
                                        // cast to GeneralRequest and arrives as null, unless
                                        // GeneralResponse inherits from GeneralRequest.
                                        GeneralRequestConverter.fillInto(srcObject as cn.gecko.broadcast.GeneralRequest, destObject as GeneralRequest);
                                        break;
                                case 104 : //GeneralResponse
                                        GeneralResponseConverter.fillInto(srcObject as cn.gecko.broadcast.GeneralResponse, destObject as GeneralResponse);
                                        break;
                                case 105 : //SuccessResponse
                                        // 105 is the last cn.gecko.broadcast entry.
                                        // SuccessResponse here and ErrorResponse at 102 go to
                                        // different converters, so the id has to match the
                                        // response type the caller actually holds.
                                        SuccessResponseConverter.fillInto(srcObject as cn.gecko.broadcast.SuccessResponse, destObject as SuccessResponse);
                                        break;
                                case 106 : //StaticConfig
                                        // Ids 106 and 107 take their sources from
                                        // cn.gecko.commons.data. StaticConfig here and
                                        // XYStaticConfigs at 121 are separate ids with different
                                        // source namespaces; each name reaches only its own
                                        // converter.
                                        StaticConfigConverter.fillInto(srcObject as cn.gecko.commons.data.StaticConfig, destObject as StaticConfig);
                                        break;
                                case 107 : //TraceType
                                        TraceTypeConverter.fillInto(srcObject as cn.gecko.commons.data.TraceType, destObject as TraceType);
                                        break;
                                case 108 : //GeneralItem
                                        // 108 to 110 take cn.gecko.player.data types. Because `as`
                                        // also accepts subclasses, a RealItem sent with id 108
                                        // reaches GeneralItemConverter as a live object only if
                                        // RealItem inherits from GeneralItem. Otherwise that
                                        // converter receives null.
                                        GeneralItemConverter.fillInto(srcObject as cn.gecko.player.data.GeneralItem, destObject as GeneralItem);
                                        break;
                                case 109 : //RealItem
                                        RealItemConverter.fillInto(srcObject as cn.gecko.player.data.RealItem, destObject as RealItem);
                                        break;
                                case 110 : //VirtualItem
                                        // VirtualItem at 110 and XYVirtualItem at 323 are separate
                                        // ids whose source types come from different namespaces:
                                        // cn.gecko.player.data here and
                                        // com.obrevel.xy.modules.player.data there.
                                        VirtualItemConverter.fillInto(srcObject as cn.gecko.player.data.VirtualItem, destObject as VirtualItem);
                                        break;
                                case 111 : //BackpackCapabillityNotify
                                        // 111 to 118 read from cn.gecko.player.msg, the last
                                        // cn.gecko namespace in the switch. From 119 on, every
                                        // source type sits under com.obrevel.xy.modules.
                                        BackpackCapabillityNotifyConverter.fillInto(srcObject as cn.gecko.player.msg.BackpackCapabillityNotify, destObject as BackpackCapabillityNotify);
                                        break;
                                case 112 : //BackpackDto
                                        BackpackDtoConverter.fillInto(srcObject as cn.gecko.player.msg.BackpackDto, destObject as BackpackDto);
                                        break;
                                case 113 : //DuplicateLoginNotify
                                        // Within 111 to 118 the ids follow the names in
                                        // alphabetical order: BackpackCapabillityNotify,
                                        // BackpackDto, DuplicateLoginNotify, then the PackItem and
                                        // Shortcut names. Finding an id by a feature area doesn't
                                        // work inside this block.
                                        DuplicateLoginNotifyConverter.fillInto(srcObject as cn.gecko.player.msg.DuplicateLoginNotify, destObject as DuplicateLoginNotify);
                                        break;
                                case 114 : //PackItemDto
                                        // PackItemDto at 114 and ShortPackItemDto at 116 are
                                        // separate ids, with PackItemNotify between them. Sending
                                        // a ShortPackItemDto with 114 makes the source argument
                                        // null unless that type inherits from PackItemDto.
                                        PackItemDtoConverter.fillInto(srcObject as cn.gecko.player.msg.PackItemDto, destObject as PackItemDto);
                                        break;
                                case 115 : //PackItemNotify
                                        PackItemNotifyConverter.fillInto(srcObject as cn.gecko.player.msg.PackItemNotify, destObject as PackItemNotify);
                                        break;
                                // The order here is case-sensitive: ShortPackItemDto (116) comes
                                // before ShortcutDto (117) because upper-case P sorts before
                                // lower-case c.
                                case 116 : //ShortPackItemDto
                                        ShortPackItemDtoConverter.fillInto(srcObject as cn.gecko.player.msg.ShortPackItemDto, destObject as ShortPackItemDto);
                                        break;
                                case 117 : //ShortcutDto
                                        ShortcutDtoConverter.fillInto(srcObject as cn.gecko.player.msg.ShortcutDto, destObject as ShortcutDto);
                                        break;
                                case 118 : //ShortcutList
                                        // ShortcutList at 118 and ShortcutDto at 117 are distinct
                                        // types with distinct converters. 118 is the last id whose
                                        // source comes from a cn.gecko namespace.
                                        ShortcutListConverter.fillInto(srcObject as cn.gecko.player.msg.ShortcutList, destObject as ShortcutList);
                                        break;
                                case 119 : //DataList
                                        // For 119 to 121 the source types sit directly in
                                        // com.obrevel.xy.modules, not in a per-module data or dto
                                        // namespace. No using directive imports that namespace, so
                                        // the casts spell it out.
                                        DataListConverter.fillInto(srcObject as com.obrevel.xy.modules.DataList, destObject as DataList);
                                        break;
                                case 120 : //DataListVersion
                                        // DataListVersion at 120 is converted separately from
                                        // DataList at 119. A DataList sent with id 120 arrives at
                                        // DataListVersionConverter as null unless it inherits from
                                        // com.obrevel.xy.modules.DataListVersion.
                                        DataListVersionConverter.fillInto(srcObject as com.obrevel.xy.modules.DataListVersion, destObject as DataListVersion);
                                        break;
                                case 121 : //XYStaticConfigs
                                        // C# resolves the bare destination names on these lines
                                        // outward from com.obrevel.xy.proto through
                                        // com.obrevel.xy, com.obrevel and com, and only then tries
                                        // the using directives at the top. A type of the same name
                                        // in any of those enclosing namespaces therefore wins over
                                        // an imported one.
                                        XYStaticConfigsConverter.fillInto(srcObject as com.obrevel.xy.modules.XYStaticConfigs, destObject as XYStaticConfigs);
                                        break;
                                // From 122 on, the ids mostly step through the
                                // com.obrevel.xy.modules folders one module at a time, usually
                                // listing data types before dto types. Here that is active.data at
                                // 122 and 123, then active.dto from 124 to 127.
                                case 122 : //ActiveEvent
                                        ActiveEventConverter.fillInto(srcObject as com.obrevel.xy.modules.active.data.ActiveEvent, destObject as ActiveEvent);
                                        break;
                                case 123 : //ActiveProcess
                                        ActiveProcessConverter.fillInto(srcObject as com.obrevel.xy.modules.active.data.ActiveProcess, destObject as ActiveProcess);
                                        break;
                                case 124 : //ActiveEventNotify
                                        // ActiveEventNotify (124) and ActiveProcessNotify (125) go
                                        // through their own converters, apart from ActiveEvent
                                        // (122) and ActiveProcess (123). A notify object sent with
                                        // a data id gives a null source unless one type inherits
                                        // from the other.
                                        ActiveEventNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.active.dto.ActiveEventNotify, destObject as ActiveEventNotify);
                                        break;
                                case 125 : //ActiveProcessNotify
                                        ActiveProcessNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.active.dto.ActiveProcessNotify, destObject as ActiveProcessNotify);
                                        break;
                                case 126 : //PlayerActiveDto
                                        PlayerActiveDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.active.dto.PlayerActiveDto, destObject as PlayerActiveDto);
                                        break;
                                case 127 : //PlayerActiveResetNotify
                                        // PlayerActiveResetNotify at 127 closes the active module.
                                        // The activitys namespaces, a separate set of types,
                                        // appear only from 679 on, so active and activitys ids
                                        // never interleave.
                                        PlayerActiveResetNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.active.dto.PlayerActiveResetNotify, destObject as PlayerActiveResetNotify);
                                        break;
                                // Buffer is written bare on the destination side. There is no
                                // using System in this file, so it cannot clash with
                                // System.Buffer. Adding that directive could make this line
                                // ambiguous if the Buffer used here arrives through a using
                                // directive, such as the one for buff.data, rather than from an
                                // enclosing namespace.
                                case 128 : //Buffer
                                        BufferConverter.fillInto(srcObject as com.obrevel.xy.modules.buff.data.Buffer, destObject as Buffer);
                                        break;
                                case 129 : //NumberEffectDto
                                        // NumberEffectDto at 129 comes from buff.dto, while the
                                        // similarly named NumberEffectState at 189 comes from
                                        // game.dto. They are different ids with different
                                        // converters and can't stand in for each other.
                                        NumberEffectDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.buff.dto.NumberEffectDto, destObject as NumberEffectDto);
                                        break;
                                case 130 : //RoundBuffState
                                        // RoundBuffState at 130 is drawn from buff.dto, not from
                                        // game.dto, where most of the *State types live (158 to
                                        // 198). It is converted only when the caller passes 130.
                                        RoundBuffStateConverter.fillInto(srcObject as com.obrevel.xy.modules.buff.dto.RoundBuffState, destObject as RoundBuffState);
                                        break;
                                case 131 : //ChallengeRankInterval
                                        // The challenge module spans data at 131, dto from 132 to
                                        // 139 and model at 140. More challenge ids appear further
                                        // down: 595, 596, 626, 633 to 635, 735 and 804.
                                        ChallengeRankIntervalConverter.fillInto(srcObject as com.obrevel.xy.modules.challenge.data.ChallengeRankInterval, destObject as ChallengeRankInterval);
                                        break;
                                case 132 : //ChallengeCountNotify
                                        ChallengeCountNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.challenge.dto.ChallengeCountNotify, destObject as ChallengeCountNotify);
                                        break;
                                case 133 : //ChallengeHeroRank
                                        // ChallengeHeroRank (133) comes from challenge.dto and
                                        // ChallengeRankInterval (131) from challenge.data. They
                                        // have separate converters even though both names contain
                                        // Rank.
                                        ChallengeHeroRankConverter.fillInto(srcObject as com.obrevel.xy.modules.challenge.dto.ChallengeHeroRank, destObject as ChallengeHeroRank);
                                        break;
                                case 134 : //ChallengeInfo
                                        ChallengeInfoConverter.fillInto(srcObject as com.obrevel.xy.modules.challenge.dto.ChallengeInfo, destObject as ChallengeInfo);
                                        break;
                                case 135 : //ChallengeList
                                        ChallengeListConverter.fillInto(srcObject as com.obrevel.xy.modules.challenge.dto.ChallengeList, destObject as ChallengeList);
                                        break;
                                case 136 : //ChallengeLobby
                                        // ChallengeLobby at 136 and CrossLobby at 753 are
                                        // different types from different modules. The id selects
                                        // the converter, not the name they share.
                                        ChallengeLobbyConverter.fillInto(srcObject as com.obrevel.xy.modules.challenge.dto.ChallengeLobby, destObject as ChallengeLobby);
                                        break;
                                case 137 : //ChallengeNotify
                                        ChallengeNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.challenge.dto.ChallengeNotify, destObject as ChallengeNotify);
                                        break;
                                case 138 : //ChallengePlayerDto
                                        ChallengePlayerDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.challenge.dto.ChallengePlayerDto, destObject as ChallengePlayerDto);
                                        break;
                                case 139 : //ChallengeRecordDto
                                        // ChallengePlayerDto (138) and ChallengeRecordDto (139)
                                        // end the challenge.dto run in alphabetical order. The
                                        // model type follows at 140.
                                        ChallengeRecordDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.challenge.dto.ChallengeRecordDto, destObject as ChallengeRecordDto);
                                        break;
                                case 140 : //ChallengeGameVideo
                                        // Of all the *GameVideo types in this switch, only three
                                        // take their source from a model namespace:
                                        // ChallengeGameVideo here from challenge.model, and
                                        // PveGameVideo at 436 and PvpGameVideo at 559 from
                                        // scene.model.
                                        ChallengeGameVideoConverter.fillInto(srcObject as com.obrevel.xy.modules.challenge.model.ChallengeGameVideo, destObject as ChallengeGameVideo);
                                        break;
                                case 141 : //Copy
                                        // Copy here is the copy module's data type. 141 to 143
                                        // cover copy, and the module returns at 648 and 649 with
                                        // PlayerCopyListDto and PlayerSimpleCopyDto.
                                        CopyConverter.fillInto(srcObject as com.obrevel.xy.modules.copy.data.Copy, destObject as Copy);
                                        break;
                                case 142 : //CopyPassNotify
                                        CopyPassNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.copy.dto.CopyPassNotify, destObject as CopyPassNotify);
                                        break;
                                case 143 : //PlayerCopyDto
                                        PlayerCopyDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.copy.dto.PlayerCopyDto, destObject as PlayerCopyDto);
                                        break;
                                case 144 : //DebrisItem
                                        // Debris ids 144 to 147 list two data types (DebrisItem,
                                        // DebrisPvpReward) and then two dto types
                                        // (DebrisPvpPlayersDto, PlayerDebrisDto). Each has its own
                                        // converter.
                                        DebrisItemConverter.fillInto(srcObject as com.obrevel.xy.modules.debris.data.DebrisItem, destObject as DebrisItem);
                                        break;
                                case 145 : //DebrisPvpReward
                                        DebrisPvpRewardConverter.fillInto(srcObject as com.obrevel.xy.modules.debris.data.DebrisPvpReward, destObject as DebrisPvpReward);
                                        break;
                                case 146 : //DebrisPvpPlayersDto
                                        DebrisPvpPlayersDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.debris.dto.DebrisPvpPlayersDto, destObject as DebrisPvpPlayersDto);
                                        break;
                                case 147 : //PlayerDebrisDto
                                        PlayerDebrisDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.debris.dto.PlayerDebrisDto, destObject as PlayerDebrisDto);
                                        break;
                                case 148 : //EscortTools
                                        // Escort covers 148 to 150, and again 551 and 552
                                        // (EscortBuffNotify, EscortRobPvpGameVideo). Only
                                        // escort.data and escort.dto are imported, and each cast
                                        // names its namespace in full anyway.
                                        EscortToolsConverter.fillInto(srcObject as com.obrevel.xy.modules.escort.data.EscortTools, destObject as EscortTools);
                                        break;
                                case 149 : //EscortDto
                                        EscortDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.escort.dto.EscortDto, destObject as EscortDto);
                                        break;
                                case 150 : //EscortResultDto
                                        EscortResultDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.escort.dto.EscortResultDto, destObject as EscortResultDto);
                                        break;
                                case 151 : //FriendRelationDto
                                        // The friend module is imported only through friend.dto.
                                        // Its ids are 151 to 153 here, plus DonateFlowerNotify at
                                        // 672.
                                        FriendRelationDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.friend.dto.FriendRelationDto, destObject as FriendRelationDto);
                                        break;
                                case 152 : //FriendRemoveNotify
                                        FriendRemoveNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.friend.dto.FriendRemoveNotify, destObject as FriendRemoveNotify);
                                        break;
                                case 153 : //PlayerFriendDto
                                        PlayerFriendDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.friend.dto.PlayerFriendDto, destObject as PlayerFriendDto);
                                        break;
                                case 154 : //GameActionSelect
                                        // The game module takes 154 to 198: game.data for 154 to
                                        // 157, game.dto for the rest, and the dto names run in
                                        // alphabetical order. Other game.data ids sit far away, at
                                        // 450 (GameFactor) and 802 (GameUIUp).
                                        GameActionSelectConverter.fillInto(srcObject as com.obrevel.xy.modules.game.data.GameActionSelect, destObject as GameActionSelect);
                                        break;
                                case 155 : //GameAi
                                        // GameAi (155) and GameMap (156) are game.data types.
                                        // GameMap is unrelated by id to SceneMap (417), AreaMap
                                        // (461) and ProvinceMap (629); each map type has its own
                                        // converter.
                                        GameAiConverter.fillInto(srcObject as com.obrevel.xy.modules.game.data.GameAi, destObject as GameAi);
                                        break;
                                case 156 : //GameMap
                                        GameMapConverter.fillInto(srcObject as com.obrevel.xy.modules.game.data.GameMap, destObject as GameMap);
                                        break;
                                case 157 : //GameTargetSelect
                                        GameTargetSelectConverter.fillInto(srcObject as com.obrevel.xy.modules.game.data.GameTargetSelect, destObject as GameTargetSelect);
                                        break;
                                case 158 : //AbsorbState
                                        // AbsorbState at 158 and AbsorbDamageState at 623 are both
                                        // game.dto types but separate ids. An AbsorbDamageState
                                        // sent with 158 arrives as null unless it inherits from
                                        // AbsorbState.
                                        AbsorbStateConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.AbsorbState, destObject as AbsorbState);
                                        break;
                                case 159 : //ActionState
                                        ActionStateConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.ActionState, destObject as ActionState);
                                        break;
                                case 160 : //BatterActionState
                                        BatterActionStateConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.BatterActionState, destObject as BatterActionState);
                                        break;
                                case 161 : //BufferClearState
                                        // BufferClearState (161), BufferRemoveState (162) and
                                        // BufferAiTypeClearState (464) are three game.dto types
                                        // with three converters. The id has to name the exact
                                        // state the caller holds.
                                        BufferClearStateConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.BufferClearState, destObject as BufferClearState);
                                        break;
                                case 162 : //BufferRemoveState
                                        BufferRemoveStateConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.BufferRemoveState, destObject as BufferRemoveState);
                                        break;
                                case 163 : //CatchPetResult
                                        // CatchPetResult at 163 is a game.dto type. CatchPetTip at
                                        // 707 comes from pet.data and goes through a different
                                        // converter.
                                        CatchPetResultConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.CatchPetResult, destObject as CatchPetResult);
                                        break;
                                case 164 : //ContingentDto
                                        // ContingentDto at 164 has a shorter counterpart,
                                        // ShortContingentDto, at 580. Mixing up the two ids makes
                                        // the source cast give null unless one type inherits from
                                        // the other.
                                        ContingentDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.ContingentDto, destObject as ContingentDto);
                                        break;
                                case 165 : //DodgeState
                                        DodgeStateConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.DodgeState, destObject as DodgeState);
                                        break;
                                case 166 : //DrawResult
                                        // DrawResult at 166 and DrawAction at 640 are both in
                                        // game.dto and are converted separately.
                                        DrawResultConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.DrawResult, destObject as DrawResult);
                                        break;
                                case 167 : //FleeDto
                                        // FleeDto (167) and FleeNotify (168) take different
                                        // converters, and GameVideoFleeFailedAction (178) has a
                                        // third. Each id covers only its own type.
                                        FleeDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.FleeDto, destObject as FleeDto);
                                        break;
                                case 168 : //FleeNotify
                                        FleeNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.FleeNotify, destObject as FleeNotify);
                                        break;
                                case 169 : //GameReport
                                        // Several report types are spread over the switch, all
                                        // from game.dto: GameReport 169, PlayerGameReport 191,
                                        // BossActivityPlayerGameReport 705, CrossPlayerGameReport
                                        // 758 and GuildBattlePvpGameReport 788.
                                        GameReportConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GameReport, destObject as GameReport);
                                        break;
                                case 170 : //GameStartNotify
                                        // GameStartNotify at 170 differs from GameStartFocusNotify
                                        // at 554 and GameFinishFocusNotify at 553. All three are
                                        // game.dto types with their own converters.
                                        GameStartNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GameStartNotify, destObject as GameStartNotify);
                                        break;
                                case 171 : //GameVideo
                                        // Many types end in GameVideo, and each has its own id:
                                        // 140, 171, 195, 436, 440, 552, 555, 556, 559, 584, 633,
                                        // 708, 754 and 784. Only 171 runs GameVideoConverter.
                                        // Since `as` admits subclasses, whether a
                                        // TowerPveGameVideo, for example, could pass this cast
                                        // depends on its inheritance.
                                        GameVideoConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GameVideo, destObject as GameVideo);
                                        break;
                                case 172 : //GameVideoAction
                                        // The GameVideo*Action types take 172 and 175 to 187, with
                                        // GameVideoActionTarget and GameVideoActionTrigger at 173
                                        // and 174. The same family continues at 460, 579 and 767.
                                        GameVideoActionConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GameVideoAction, destObject as GameVideoAction);
                                        break;
                                case 173 : //GameVideoActionTarget
                                        // GameVideoActionTarget (173) and GameVideoTargetState
                                        // (188) are converted by different converters. The id, not
                                        // the word Target in both names, decides which one runs.
                                        GameVideoActionTargetConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GameVideoActionTarget, destObject as GameVideoActionTarget);
                                        break;
                                case 174 : //GameVideoActionTrigger
                                        GameVideoActionTriggerConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GameVideoActionTrigger, destObject as GameVideoActionTrigger);
                                        break;
                                case 175 : //GameVideoApplyItemAction
                                        // The id picks the converter, so a GameVideoBuffAction
                                        // reaches GameVideoBuffActionConverter only when sent with
                                        // 176. Under any other id it is either cast to that id's
                                        // type, if it inherits from it, or passed on as null.
                                        GameVideoApplyItemActionConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GameVideoApplyItemAction, destObject as GameVideoApplyItemAction);
                                        break;
                                case 176 : //GameVideoBuffAction
                                        GameVideoBuffActionConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GameVideoBuffAction, destObject as GameVideoBuffAction);
                                        break;
                                case 177 : //GameVideoCatchPetAction
                                        GameVideoCatchPetActionConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GameVideoCatchPetAction, destObject as GameVideoCatchPetAction);
                                        break;
                                case 178 : //GameVideoFleeFailedAction
                                        GameVideoFleeFailedActionConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GameVideoFleeFailedAction, destObject as GameVideoFleeFailedAction);
                                        break;
                                case 179 : //GameVideoGeneralAction
                                        GameVideoGeneralActionConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GameVideoGeneralAction, destObject as GameVideoGeneralAction);
                                        break;
                                case 180 : //GameVideoProcess
                                        // GameVideoProcess at 180 and ActiveProcess at 123 come
                                        // from different modules, game.dto and active.data, and go
                                        // through separate converters.
                                        GameVideoProcessConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GameVideoProcess, destObject as GameVideoProcess);
                                        break;
                                case 181 : //GameVideoPromoteDefenseAction
                                        GameVideoPromoteDefenseActionConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GameVideoPromoteDefenseAction, destObject as GameVideoPromoteDefenseAction);
                                        break;
                                case 182 : //GameVideoReadyTrickAction
                                        GameVideoReadyTrickActionConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GameVideoReadyTrickAction, destObject as GameVideoReadyTrickAction);
                                        break;
                                case 183 : //GameVideoResult
                                        // GameVideoResult at 183 is distinct from GameReport at
                                        // 169 and from the Draw and CatchPet result types at 166
                                        // and 163. Each is cast only to its own type.
                                        GameVideoResultConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GameVideoResult, destObject as GameVideoResult);
                                        break;
                                case 184 : //GameVideoRound
                                        // GameVideoRound (184) and GameVideoRoundTrickAction (185)
                                        // are separate ids. So is GameVideoReadyTrickAction (182),
                                        // even though three names share the Trick or Round
                                        // wording.
                                        GameVideoRoundConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GameVideoRound, destObject as GameVideoRound);
                                        break;
                                case 185 : //GameVideoRoundTrickAction
                                        GameVideoRoundTrickActionConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GameVideoRoundTrickAction, destObject as GameVideoRoundTrickAction);
                                        break;
                                case 186 : //GameVideoStateAction
                                        GameVideoStateActionConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GameVideoStateAction, destObject as GameVideoStateAction);
                                        break;
                                case 187 : //GameVideoStopAction
                                        GameVideoStopActionConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GameVideoStopAction, destObject as GameVideoStopAction);
                                        break;
                                case 188 : //GameVideoTargetState
                                        GameVideoTargetStateConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GameVideoTargetState, destObject as GameVideoTargetState);
                                        break;
                                case 189 : //NumberEffectState
                                        // NumberEffectState at 189 comes from game.dto. The buff
                                        // module's NumberEffectDto at 129 is a different id, and
                                        // neither converter is reached through the other's id.
                                        NumberEffectStateConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.NumberEffectState, destObject as NumberEffectState);
                                        break;
                                case 190 : //ParrySuccessState
                                        ParrySuccessStateConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.ParrySuccessState, destObject as ParrySuccessState);
                                        break;
                                case 191 : //PlayerGameReport
                                        // PlayerGameReport at 191 and GameReport at 169 are
                                        // separate ids. A PlayerGameReport sent with 169 reaches
                                        // GameReportConverter as a live object only if it inherits
                                        // from GameReport.
                                        PlayerGameReportConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.PlayerGameReport, destObject as PlayerGameReport);
                                        break;
                                case 192 : //ProtectState
                                        ProtectStateConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.ProtectState, destObject as ProtectState);
                                        break;
                                case 193 : //ReboundState
                                        ReboundStateConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.ReboundState, destObject as ReboundState);
                                        break;
                                case 194 : //RoundSoldierDto
                                        // The soldier types come in full and short forms:
                                        // RoundSoldierDto 194, SoldierDto 197,
                                        // ShortRoundSoldierDto 581, ShortSoldierDto 582. Each id
                                        // casts to exactly its own name.
                                        RoundSoldierDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.RoundSoldierDto, destObject as RoundSoldierDto);
                                        break;
                                case 195 : //SimpleGameVideo
                                        // SimpleGameVideo at 195 sits inside the game.dto run, in
                                        // alphabetical order between RoundSoldierDto and
                                        // SkillFireMpState, and not beside GameVideo at 171.
                                        SimpleGameVideoConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.SimpleGameVideo, destObject as SimpleGameVideo);
                                        break;
                                case 196 : //SkillFireMpState
                                        // SkillFireMpState (196) and MpRevertState (479) are
                                        // game.dto types. MpRule (300) comes from player.data. All
                                        // three have separate converters.
                                        SkillFireMpStateConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.SkillFireMpState, destObject as SkillFireMpState);
                                        break;
                                case 197 : //SoldierDto
                                        SoldierDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.SoldierDto, destObject as SoldierDto);
                                        break;
                                case 198 : //SquelchState
                                        // SquelchState at 198 is the last id of the game.dto
                                        // block; the next id, 199, starts the guild module.
                                        SquelchStateConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.SquelchState, destObject as SquelchState);
                                        break;
                                case 199 : //GuildPosition
                                        // Guild runs from 199 to 211, data first and then dto.
                                        // Further guild ids are scattered through the switch, at
                                        // 609, 653 to 657, 660, 662 and 769 to 797. Some ids
                                        // inside that last range belong to other modules.
                                        GuildPositionConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.data.GuildPosition, destObject as GuildPosition);
                                        break;
                                case 200 : //GuildUpGrade
                                        GuildUpGradeConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.data.GuildUpGrade, destObject as GuildUpGrade);
                                        break;
                                case 201 : //GuildAddPlayerNotify
                                        GuildAddPlayerNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.GuildAddPlayerNotify, destObject as GuildAddPlayerNotify);
                                        break;
                                case 202 : //GuildApprovalPlayerDto
                                        GuildApprovalPlayerDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.GuildApprovalPlayerDto, destObject as GuildApprovalPlayerDto);
                                        break;
                                case 203 : //GuildBaseDto
                                        // GuildBaseDto (203), GuildDto (204) and SimpleGuildDto
                                        // (778) are three guild.dto types with three converters.
                                        // The caller must send the id of the exact one it holds,
                                        // unless inheritance links them.
                                        GuildBaseDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.GuildBaseDto, destObject as GuildBaseDto);
                                        break;
                                case 204 : //GuildDto
                                        GuildDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.GuildDto, destObject as GuildDto);
                                        break;
                                case 205 : //GuildInvitaDto
                                        // GuildInvitaDto at 205 and GuildInvitaResultDto at 206
                                        // are separate. The names are used exactly as declared, in
                                        // both the cast and the converter class name.
                                        GuildInvitaDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.GuildInvitaDto, destObject as GuildInvitaDto);
                                        break;
                                case 206 : //GuildInvitaResultDto
                                        GuildInvitaResultDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.GuildInvitaResultDto, destObject as GuildInvitaResultDto);
                                        break;
                                case 207 : //GuildListDto
                                        // GuildListDto at 207 is a single guild.dto type. Like
                                        // every other case here it is cast with `as`, so a list
                                        // object of another type arrives as null.
                                        GuildListDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.GuildListDto, destObject as GuildListDto);
                                        break;
                                case 208 : //GuildPlayerDto
                                        GuildPlayerDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.GuildPlayerDto, destObject as GuildPlayerDto);
                                        break;
                                case 209 : //GuildPlayerPositionDto
                                        // GuildPosition (199, guild.data), GuildPlayerPositionDto
                                        // (209) and GuildPlayerPositionUpNotify (210) are three
                                        // distinct ids. The shared word Position does not connect
                                        // their converters.
                                        GuildPlayerPositionDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.GuildPlayerPositionDto, destObject as GuildPlayerPositionDto);
                                        break;
                                case 210 : //GuildPlayerPositionUpNotify
                                        GuildPlayerPositionUpNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.GuildPlayerPositionUpNotify, destObject as GuildPlayerPositionUpNotify);
                                        break;
                                case 211 : //GuildRemovePlayerNotify
                                        GuildRemovePlayerNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.GuildRemovePlayerNotify, destObject as GuildRemovePlayerNotify);
                                        break;
                                case 212 : //MailTemeplate
                                        // Mail takes 212 to 215: the data type MailTemeplate
                                        // first, then three dto types. The spelling in the cast
                                        // has to match the declared type name exactly.
                                        MailTemeplateConverter.fillInto(srcObject as com.obrevel.xy.modules.mail.data.MailTemeplate, destObject as MailTemeplate);
                                        break;
                                case 213 : //MailAttachmentDto
                                        MailAttachmentDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.mail.dto.MailAttachmentDto, destObject as MailAttachmentDto);
                                        break;
                                case 214 : //MailDto
                                        // MailDto (214) and MailAttachmentDto (213) are converted
                                        // separately. A MailAttachmentDto sent with 214 reaches
                                        // MailDtoConverter as null unless it inherits from
                                        // MailDto.
                                        MailDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.mail.dto.MailDto, destObject as MailDto);
                                        break;
                                case 215 : //MailNotify
                                        MailNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.mail.dto.MailNotify, destObject as MailNotify);
                                        break;
                                case 216 : //AcceptCondition
                                        // AcceptCondition_1 to _6 sit at 217 to 222, so for those
                                        // six the id is 216 plus the suffix; _2, for example, is
                                        // 218. That rule stops after _6: AcceptCondition_7 is at
                                        // 512 and _8 at 811.
                                        AcceptConditionConverter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.AcceptCondition, destObject as AcceptCondition);
                                        break;
                                case 217 : //AcceptCondition_1
                                        AcceptCondition_1Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.AcceptCondition_1, destObject as AcceptCondition_1);
                                        break;
                                case 218 : //AcceptCondition_2
                                        AcceptCondition_2Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.AcceptCondition_2, destObject as AcceptCondition_2);
                                        break;
                                case 219 : //AcceptCondition_3
                                        AcceptCondition_3Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.AcceptCondition_3, destObject as AcceptCondition_3);
                                        break;
                                case 220 : //AcceptCondition_4
                                        AcceptCondition_4Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.AcceptCondition_4, destObject as AcceptCondition_4);
                                        break;
                                case 221 : //AcceptCondition_5
                                        AcceptCondition_5Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.AcceptCondition_5, destObject as AcceptCondition_5);
                                        break;
                                case 222 : //AcceptCondition_6
                                        AcceptCondition_6Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.AcceptCondition_6, destObject as AcceptCondition_6);
                                        break;
                                case 223 : //AcceptConditions
                                        // AcceptConditions (223, plural) is a separate type from
                                        // AcceptCondition (216) and has its own converter. Sending
                                        // one with the other's id gives a null source unless
                                        // inheritance links them.
                                        AcceptConditionsConverter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.AcceptConditions, destObject as AcceptConditions);
                                        break;
                                case 224 : //AcceptRewards
                                        // AcceptRewards (224) and SubmitRewards (247) come from
                                        // mission.data. DropRewards (248) comes from mission.dto.
                                        // Each rewards type has its own id.
                                        AcceptRewardsConverter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.AcceptRewards, destObject as AcceptRewards);
                                        break;
                                case 225 : //Mission
                                        // Mission (225), MissionAcceptCondition (226) and
                                        // AcceptCondition (216) are three separate types in
                                        // mission.data. The id, not the shared words, decides
                                        // which converter runs.
                                        MissionConverter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.Mission, destObject as Mission);
                                        break;
                                case 226 : //MissionAcceptCondition
                                        MissionAcceptConditionConverter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.MissionAcceptCondition, destObject as MissionAcceptCondition);
                                        break;
                                case 227 : //MissionDialog
                                        MissionDialogConverter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.MissionDialog, destObject as MissionDialog);
                                        break;
                                case 228 : //MissionSubmitCondition
                                        // MissionSubmitCondition (228), SubmitCondition (231) and
                                        // CycleSubmitCondition (517) are distinct ids with
                                        // distinct converters.
                                        MissionSubmitConditionConverter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.MissionSubmitCondition, destObject as MissionSubmitCondition);
                                        break;
                                case 229 : //MissionTarget
                                        MissionTargetConverter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.MissionTarget, destObject as MissionTarget);
                                        break;
                                // No case carries id 230, so a call with 230 leaves the switch
                                // without calling a converter and without logging anything.
                                case 231 : //SubmitCondition
                                        SubmitConditionConverter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition, destObject as SubmitCondition);
                                        break;
                                case 232 : //SubmitCondition_1
                                        // The SubmitCondition_n ids run in case-sensitive name
                                        // order, so "_10" comes right after "_1". That gives _1 =
                                        // 232, _10 = 233 up to _14 = 237, then _2 = 238 up to _9 =
                                        // 245. Worked example: SubmitCondition_5 is 241, not 236.
                                        SubmitCondition_1Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_1, destObject as SubmitCondition_1);
                                        break;
                                case 233 : //SubmitCondition_10
                                        SubmitCondition_10Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_10, destObject as SubmitCondition_10);
                                        break;
                                case 234 : //SubmitCondition_11
                                        SubmitCondition_11Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_11, destObject as SubmitCondition_11);
                                        break;
                                case 235 : //SubmitCondition_12
                                        SubmitCondition_12Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_12, destObject as SubmitCondition_12);
                                        break;
                                case 236 : //SubmitCondition_13
                                        SubmitCondition_13Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_13, destObject as SubmitCondition_13);
                                        break;
                                case 237 : //SubmitCondition_14
                                        // Suffixes above 14 do not continue at 246. They are 15 to
                                        // 17 at 446, 447 and 457; 23 to 26 at 518 to 521; 27 at
                                        // 524; 18 to 22 at 525 to 529; 28 to 31 at 533 to 536; 32
                                        // at 637; 33 at 690; 34 at 721; 35 to 41 at 741 to 747.
                                        SubmitCondition_14Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_14, destObject as SubmitCondition_14);
                                        break;
                                case 238 : //SubmitCondition_2
                                        SubmitCondition_2Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_2, destObject as SubmitCondition_2);
                                        break;
                                case 239 : //SubmitCondition_3
                                        SubmitCondition_3Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_3, destObject as SubmitCondition_3);
                                        break;
                                case 240 : //SubmitCondition_4
                                        SubmitCondition_4Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_4, destObject as SubmitCondition_4);
                                        break;
                                case 241 : //SubmitCondition_5
                                        SubmitCondition_5Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_5, destObject as SubmitCondition_5);
                                        break;
                                case 242 : //SubmitCondition_6
                                        SubmitCondition_6Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_6, destObject as SubmitCondition_6);
                                        break;
                                case 243 : //SubmitCondition_7
                                        SubmitCondition_7Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_7, destObject as SubmitCondition_7);
                                        break;
                                case 244 : //SubmitCondition_8
                                        SubmitCondition_8Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_8, destObject as SubmitCondition_8);
                                        break;
                                case 245 : //SubmitCondition_9
                                        SubmitCondition_9Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_9, destObject as SubmitCondition_9);
                                        break;
                                case 246 : //SubmitConditions
                                        // SubmitConditions at 246 (plural) is separate from
                                        // SubmitCondition at 231. Both are mission.data types,
                                        // each with its own converter.
                                        SubmitConditionsConverter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitConditions, destObject as SubmitConditions);
                                        break;
                                case 247 : //SubmitRewards
                                        SubmitRewardsConverter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitRewards, destObject as SubmitRewards);
                                        break;
                                case 248 : //DropRewards
                                        // DropRewards at 248 is the first mission.dto id. The
                                        // mission.data ids before it end at 247.
                                        DropRewardsConverter.fillInto(srcObject as com.obrevel.xy.modules.mission.dto.DropRewards, destObject as DropRewards);
                                        break;
                                case 249 : //PlayerMissionDto
                                        PlayerMissionDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.mission.dto.PlayerMissionDto, destObject as PlayerMissionDto);
                                        break;
                                case 250 : //PlayerMissionList
                                        // PlayerMissionDto (249) and PlayerMissionList (250) are
                                        // separate ids. A list object sent with 249 reaches
                                        // PlayerMissionDtoConverter as null unless it inherits
                                        // from PlayerMissionDto.
                                        PlayerMissionListConverter.fillInto(srcObject as com.obrevel.xy.modules.mission.dto.PlayerMissionList, destObject as PlayerMissionList);
                                        break;
                                case 251 : //MountMould
                                        // Mount takes 251 to 258: data types first (MountMould,
                                        // MountMouldUnlockCondition, MountMouldUnlockCondition_1,
                                        // MountUpGrade), then dto. PetMount at 730 belongs to
                                        // pet.data, not mount.
                                        MountMouldConverter.fillInto(srcObject as com.obrevel.xy.modules.mount.data.MountMould, destObject as MountMould);
                                        break;
                                case 252 : //MountMouldUnlockCondition
                                        MountMouldUnlockConditionConverter.fillInto(srcObject as com.obrevel.xy.modules.mount.data.MountMouldUnlockCondition, destObject as MountMouldUnlockCondition);
                                        break;
                                case 253 : //MountMouldUnlockCondition_1
                                        MountMouldUnlockCondition_1Converter.fillInto(srcObject as com.obrevel.xy.modules.mount.data.MountMouldUnlockCondition_1, destObject as MountMouldUnlockCondition_1);
                                        break;
                                case 254 : //MountUpGrade
                                        // MountUpGrade (254, mount.data) and MountUpgradeNotify
                                        // (257, mount.dto) differ in the case of one letter as
                                        // well as in namespace. Each is written exactly as
                                        // declared.
                                        MountUpGradeConverter.fillInto(srcObject as com.obrevel.xy.modules.mount.data.MountUpGrade, destObject as MountUpGrade);
                                        break;
                                case 255 : //MountExpNotify
                                        MountExpNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.mount.dto.MountExpNotify, destObject as MountExpNotify);
                                        break;
                                case 256 : //MountNotify
                                        MountNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.mount.dto.MountNotify, destObject as MountNotify);
                                        break;
                                case 257 : //MountUpgradeNotify
                                        MountUpgradeNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.mount.dto.MountUpgradeNotify, destObject as MountUpgradeNotify);
                                        break;
                                case 258 : //PlayerMountDto
                                        PlayerMountDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.mount.dto.PlayerMountDto, destObject as PlayerMountDto);
                                        break;
                                case 259 : //OnHookTimesUpdNotify
                                        // Only onhook.dto is imported for this module, and its ids
                                        // are 259 and 260. The separately named gameonhook module
                                        // uses 799 and 800 for its own OnHookTimesUpdNotify-like
                                        // and PlayerOnHookDto-like types.
                                        OnHookTimesUpdNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.onhook.dto.OnHookTimesUpdNotify, destObject as OnHookTimesUpdNotify);
                                        break;
                                case 260 : //PlayerOnHookDto
                                        PlayerOnHookDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.onhook.dto.PlayerOnHookDto, destObject as PlayerOnHookDto);
                                        break;
                                case 261 : //Pet
                                        // Pet runs pet.data from 261 to 268 and pet.dto from 269
                                        // to 283, each in alphabetical order. More pet ids come
                                        // later, for instance 491, 530 to 532, 544, 560 to 578 and
                                        // 724 to 740.
                                        PetConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.data.Pet, destObject as Pet);
                                        break;
                                case 262 : //PetDegree
                                        PetDegreeConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.data.PetDegree, destObject as PetDegree);
                                        break;
                                case 263 : //PetGeneralRaceCompose
                                        PetGeneralRaceComposeConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.data.PetGeneralRaceCompose, destObject as PetGeneralRaceCompose);
                                        break;
                                case 264 : //PetGrade
                                        // PetGrade (264), PetDegree (262) and PetLevel (738) are
                                        // three pet.data types with three separate ids and
                                        // converters.
                                        PetGradeConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.data.PetGrade, destObject as PetGrade);
                                        break;
                                case 265 : //PetPopulation
                                        PetPopulationConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.data.PetPopulation, destObject as PetPopulation);
                                        break;
                                case 266 : //PetSkill
                                        // PetSkill (266, pet.data), PetSkillDto (277, pet.dto) and
                                        // Skill (309, player.data) are converted separately.
                                        // Sending one with another's id gives a null source unless
                                        // inheritance links them.
                                        PetSkillConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.data.PetSkill, destObject as PetSkill);
                                        break;
                                case 267 : //PetSpecialPetCompose
                                        PetSpecialPetComposeConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.data.PetSpecialPetCompose, destObject as PetSpecialPetCompose);
                                        break;
                                case 268 : //PetSpecialRaceCompose
                                        PetSpecialRaceComposeConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.data.PetSpecialRaceCompose, destObject as PetSpecialRaceCompose);
                                        break;
                                case 269 : //LineupDto
                                        // The lineup types have their own ids: LineupDto 269,
                                        // LineupPetDto 270, ShortLineupDto 279, ShortLineupPetDto
                                        // 280, SimpleLineupPetDto 506.
                                        LineupDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.LineupDto, destObject as LineupDto);
                                        break;
                                case 270 : //LineupPetDto
                                        LineupPetDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.LineupPetDto, destObject as LineupPetDto);
                                        break;
                                case 271 : //PetAddNotify
                                        PetAddNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.PetAddNotify, destObject as PetAddNotify);
                                        break;
                                case 272 : //PetCageDto
                                        PetCageDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.PetCageDto, destObject as PetCageDto);
                                        break;
                                case 273 : //PetComposeResultDto
                                        PetComposeResultDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.PetComposeResultDto, destObject as PetComposeResultDto);
                                        break;
                                case 274 : //PetDeleteNotify
                                        PetDeleteNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.PetDeleteNotify, destObject as PetDeleteNotify);
                                        break;
                                case 275 : //PetDto
                                        // The pet record types come in several forms, each with
                                        // its own id: PetDto 275, SimplePetDto 281, ShortPetDto
                                        // 544, PetItem 532.
                                        PetDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.PetDto, destObject as PetDto);
                                        break;
                                case 276 : //PetExpDto
                                        PetExpDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.PetExpDto, destObject as PetExpDto);
                                        break;
                                case 277 : //PetSkillDto
                                        PetSkillDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.PetSkillDto, destObject as PetSkillDto);
                                        break;
                                case 278 : //PetUpgradeNotify
                                        PetUpgradeNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.PetUpgradeNotify, destObject as PetUpgradeNotify);
                                        break;
                                case 279 : //ShortLineupDto
                                        // ShortLineupDto at 279 follows PetUpgradeNotify at 278
                                        // because the pet.dto names run in alphabetical order. It
                                        // is not placed next to LineupDto at 269.
                                        ShortLineupDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.ShortLineupDto, destObject as ShortLineupDto);
                                        break;
                                case 280 : //ShortLineupPetDto
                                        ShortLineupPetDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.ShortLineupPetDto, destObject as ShortLineupPetDto);
                                        break;
                                case 281 : //SimplePetDto
                                        SimplePetDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.SimplePetDto, destObject as SimplePetDto);
                                        break;
                                case 282 : //SkillSeriesDto
                                        // SkillSeriesDto (282) comes from pet.dto, while
                                        // SkillSeries (311) comes from player.data. These are
                                        // different types with different converters.
                                        SkillSeriesDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.SkillSeriesDto, destObject as SkillSeriesDto);
                                        break;
                                case 283 : //StudySkillBackDto
                                        StudySkillBackDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.StudySkillBackDto, destObject as StudySkillBackDto);
                                        break;
                                // No case carries 284. From 285 to 323 the sources are player.data
                                // types in alphabetical order, with no case at 320.
                                case 285 : //DefaultSkillParam
                                        DefaultSkillParamConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.DefaultSkillParam, destObject as DefaultSkillParam);
                                        break;
                                case 286 : //Equipment
                                        // The Equipment family is spread out: Equipment 286,
                                        // EquipmentStar 287, EquipmentDto 378, EquipmentExtraDto
                                        // 379, EquipmentQuality 504, EquipmentRefreshLock 505,
                                        // EquipmentRefine 803.
                                        EquipmentConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.Equipment, destObject as Equipment);
                                        break;
                                case 287 : //EquipmentStar
                                        EquipmentStarConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.EquipmentStar, destObject as EquipmentStar);
                                        break;
                                case 288 : //ExpGrade
                                        ExpGradeConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.ExpGrade, destObject as ExpGrade);
                                        break;
                                case 289 : //FallGroup
                                        // FallGroup (289) and FallItem (290) come from
                                        // player.data. FallPet (530) comes from pet.data, and
                                        // FallDrawPrice (641) from player.data again. Each id
                                        // handles only its own type.
                                        FallGroupConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.FallGroup, destObject as FallGroup);
                                        break;
                                case 290 : //FallItem
                                        FallItemConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.FallItem, destObject as FallItem);
                                        break;
                                case 291 : //Fashion
                                        // Fashion at 291 (player.data) and FashionNotify at 381
                                        // (player.dto) are separate. A FashionNotify sent with 291
                                        // arrives as null unless it inherits from Fashion.
                                        FashionConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.Fashion, destObject as Fashion);
                                        break;
                                case 292 : //FunctionOpen
                                        FunctionOpenConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.FunctionOpen, destObject as FunctionOpen);
                                        break;
                                case 293 : //Gem
                                        // The Gem types sit in different namespaces: Gem 293 and
                                        // GemGradeData 645 in player.data, GemMixResultDto 491 and
                                        // GemAutoMixResultDto 646 in pet.dto, and
                                        // EmbedGemProertyDto 377 in player.dto.
                                        GemConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.Gem, destObject as Gem);
                                        break;
                                case 294 : //Hero
                                        HeroConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.Hero, destObject as Hero);
                                        break;
                                case 295 : //ItemConfig
                                        // ItemConfig (295), ItemDto (382) and XYItem (321) are
                                        // distinct types, despite the shared word Item, and each
                                        // has its own converter.
                                        ItemConfigConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.ItemConfig, destObject as ItemConfig);
                                        break;
                                case 296 : //LogicParamAdapter
                                        LogicParamAdapterConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.LogicParamAdapter, destObject as LogicParamAdapter);
                                        break;
                                case 297 : //MallItem
                                        // The mall types are MallItem 297 (player.data), then
                                        // PlayerBuyMallItemDto 666, PlayerBuyMallItemListDto 667
                                        // and MallItemUpdateNotify 762 (all player.dto).
                                        MallItemConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.MallItem, destObject as MallItem);
                                        break;
                                case 298 : //Monster
                                        // Monster at 298 differs from MonsterGrade (642) and
                                        // MonsterGradeAddition (643), and from NpcMonster (407)
                                        // and RandomTollgateMonster (452). Each is cast only to
                                        // its own type.
                                        MonsterConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.Monster, destObject as Monster);
                                        break;
                                case 299 : //Mood
                                        MoodConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.Mood, destObject as Mood);
                                        break;
                                case 300 : //MpRule
                                        MpRuleConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.MpRule, destObject as MpRule);
                                        break;
                                case 301 : //Nickname
                                        NicknameConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.Nickname, destObject as Nickname);
                                        break;
                                case 302 : //PropertyEffect
                                        PropertyEffectConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.PropertyEffect, destObject as PropertyEffect);
                                        break;
                                case 303 : //PropertyRefresh
                                        PropertyRefreshConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.PropertyRefresh, destObject as PropertyRefresh);
                                        break;
                                case 304 : //Props
                                        // Props (304) and PropsParam (305) come from player.data.
                                        // PropsDto (392) comes from player.dto. The numbered
                                        // PropsParam_n types come from the separate namespace
                                        // player.data.props.
                                        PropsConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.Props, destObject as Props);
                                        break;
                                case 305 : //PropsParam
                                        // The plain PropsParam here is
                                        // com.obrevel.xy.modules.player.data.PropsParam.
                                        // PropsParam_1 and the others from 324 on are types in
                                        // player.data.props, each with its own converter.
                                        PropsParamConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.PropsParam, destObject as PropsParam);
                                        break;
                                case 306 : //Race
                                        RaceConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.Race, destObject as Race);
                                        break;
                                case 307 : //Shop
                                        // Shop (307) and ShopItem (308) are player.data types.
                                        // RandomShopItem (630), RandomShopDto (631) and
                                        // RandomShopItemDto (632) are separate ids further down.
                                        ShopConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.Shop, destObject as Shop);
                                        break;
                                case 308 : //ShopItem
                                        ShopItemConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.ShopItem, destObject as ShopItem);
                                        break;
                                case 309 : //Skill
                                        // Skill and SkillParam (309, 310) come from player.data.
                                        // The numbered SkillParam_n types come from
                                        // player.data.skill and use the ids listed at 357 and
                                        // beyond.
                                        SkillConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.Skill, destObject as Skill);
                                        break;
                                case 310 : //SkillParam
                                        SkillParamConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.SkillParam, destObject as SkillParam);
                                        break;
                                case 311 : //SkillSeries
                                        SkillSeriesConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.SkillSeries, destObject as SkillSeries);
                                        break;
                                case 312 : //Suit
                                        SuitConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.Suit, destObject as Suit);
                                        break;
                                case 313 : //Tab
                                        TabConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.Tab, destObject as Tab);
                                        break;
                                case 314 : //Talent
                                        // Talent (314), TalentGrade (315) and TalentGradeParam
                                        // (316) come from player.data. TalentGradeParam_0 to _3
                                        // come from player.data.talent, at 360 to 363.
                                        TalentConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.Talent, destObject as Talent);
                                        break;
                                case 315 : //TalentGrade
                                        TalentGradeConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.TalentGrade, destObject as TalentGrade);
                                        break;
                                case 316 : //TalentGradeParam
                                        TalentGradeParamConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.TalentGradeParam, destObject as TalentGradeParam);
                                        break;
                                case 317 : //Trick
                                        // Trick (317) and TrickParam (318) come from player.data.
                                        // TrickParam_1 to _4 are at 369 to 372 and TrickParam_5 is
                                        // at 749, all in player.data.trick. TrickState (577)
                                        // belongs to game.dto.
                                        TrickConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.Trick, destObject as Trick);
                                        break;
                                case 318 : //TrickParam
                                        TrickParamConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.TrickParam, destObject as TrickParam);
                                        break;
                                case 319 : //Vip
                                        // Vip at 319 comes from player.data and VipDto at 399 from
                                        // player.dto. No case carries 320, so that id is skipped.
                                        VipConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.Vip, destObject as Vip);
                                        break;
                                case 321 : //XYItem
                                        XYItemConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.XYItem, destObject as XYItem);
                                        break;
                                case 322 : //XYProperty
                                        XYPropertyConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.XYProperty, destObject as XYProperty);
                                        break;
                                case 323 : //XYVirtualItem
                                        XYVirtualItemConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.XYVirtualItem, destObject as XYVirtualItem);
                                        break;
                                case 324 : //PropsParam_1
                                        // The PropsParam_n ids run in case-sensitive name order:
                                        // _1 = 324, _10 to _19 = 325 to 334, _2 = 335, _20 to _29
                                        // = 336 to 345, _3 = 346, _30 to _33 = 347 to 350, _4 to
                                        // _9 = 351 to 356. Worked example: PropsParam_25 is 341.
                                        PropsParam_1Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_1, destObject as PropsParam_1);
                                        break;
                                case 325 : //PropsParam_10
                                        PropsParam_10Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_10, destObject as PropsParam_10);
                                        break;
                                case 326 : //PropsParam_11
                                        PropsParam_11Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_11, destObject as PropsParam_11);
                                        break;
                                case 327 : //PropsParam_12
                                        PropsParam_12Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_12, destObject as PropsParam_12);
                                        break;
                                case 328 : //PropsParam_13
                                        PropsParam_13Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_13, destObject as PropsParam_13);
                                        break;
                                case 329 : //PropsParam_14
                                        PropsParam_14Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_14, destObject as PropsParam_14);
                                        break;
                                case 330 : //PropsParam_15
                                        PropsParam_15Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_15, destObject as PropsParam_15);
                                        break;
                                case 331 : //PropsParam_16
                                        PropsParam_16Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_16, destObject as PropsParam_16);
                                        break;
                                case 332 : //PropsParam_17
                                        PropsParam_17Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_17, destObject as PropsParam_17);
                                        break;
                                case 333 : //PropsParam_18
                                        PropsParam_18Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_18, destObject as PropsParam_18);
                                        break;
                                case 334 : //PropsParam_19
                                        PropsParam_19Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_19, destObject as PropsParam_19);
                                        break;
                                case 335 : //PropsParam_2
                                        // PropsParam_2 lands at 335, after the whole _10 to _19
                                        // run, because "_2" sorts after "_19" as text. An id
                                        // worked out as 324 plus the suffix would give 325, which
                                        // is PropsParam_10.
                                        PropsParam_2Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_2, destObject as PropsParam_2);
                                        break;
                                case 336 : //PropsParam_20
                                        PropsParam_20Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_20, destObject as PropsParam_20);
                                        break;
                                case 337 : //PropsParam_21
                                        PropsParam_21Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_21, destObject as PropsParam_21);
                                        break;
                                case 338 : //PropsParam_22
                                        PropsParam_22Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_22, destObject as PropsParam_22);
                                        break;
                                case 339 : //PropsParam_23
                                        PropsParam_23Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_23, destObject as PropsParam_23);
                                        break;
                                case 340 : //PropsParam_24
                                        PropsParam_24Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_24, destObject as PropsParam_24);
                                        break;
                                case 341 : //PropsParam_25
                                        PropsParam_25Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_25, destObject as PropsParam_25);
                                        break;
                                case 342 : //PropsParam_26
                                        PropsParam_26Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_26, destObject as PropsParam_26);
                                        break;
                                case 343 : //PropsParam_27
                                        PropsParam_27Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_27, destObject as PropsParam_27);
                                        break;
                                case 344 : //PropsParam_28
                                        PropsParam_28Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_28, destObject as PropsParam_28);
                                        break;
                                case 345 : //PropsParam_29
                                        PropsParam_29Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_29, destObject as PropsParam_29);
                                        break;
                                case 346 : //PropsParam_3
                                        PropsParam_3Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_3, destObject as PropsParam_3);
                                        break;
                                case 347 : //PropsParam_30
                                        // PropsParam_30 is at 347, immediately after PropsParam_3
                                        // at 346, and the run _31 to _33 follows before the ids
                                        // jump down to _4.
                                        PropsParam_30Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_30, destObject as PropsParam_30);
                                        break;
                                case 348 : //PropsParam_31
                                        PropsParam_31Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_31, destObject as PropsParam_31);
                                        break;
                                case 349 : //PropsParam_32
                                        PropsParam_32Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_32, destObject as PropsParam_32);
                                        break;
                                case 350 : //PropsParam_33
                                        PropsParam_33Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_33, destObject as PropsParam_33);
                                        break;
                                case 351 : //PropsParam_4
                                        PropsParam_4Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_4, destObject as PropsParam_4);
                                        break;
                                case 352 : //PropsParam_5
                                        PropsParam_5Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_5, destObject as PropsParam_5);
                                        break;
                                case 353 : //PropsParam_6
                                        PropsParam_6Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_6, destObject as PropsParam_6);
                                        break;
                                case 354 : //PropsParam_7
                                        PropsParam_7Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_7, destObject as PropsParam_7);
                                        break;
                                case 355 : //PropsParam_8
                                        PropsParam_8Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_8, destObject as PropsParam_8);
                                        break;
                                case 356 : //PropsParam_9
                                        // PropsParam_9 at 356 ends this block. Higher suffixes are
                                        // placed far down: _34 at 443, _35 at 492, _37 at 599, _38
                                        // at 604, _39 at 622, _40 at 644, _41 at 671, _42 at 801.
                                        PropsParam_9Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_9, destObject as PropsParam_9);
                                        break;
                                case 357 : //SkillParam_1
                                        // SkillParam_n ids are spread out: _1 to _3 at 357 to 359,
                                        // _10 and _11 at 465 and 466, _6 to _9 at 467 to 470, _12
                                        // at 471, _13 to _21 at 482 to 490, _22 and _23 at 812 and
                                        // 813.
                                        SkillParam_1Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.skill.SkillParam_1, destObject as SkillParam_1);
                                        break;
                                case 358 : //SkillParam_2
                                        SkillParam_2Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.skill.SkillParam_2, destObject as SkillParam_2);
                                        break;
                                case 359 : //SkillParam_3
                                        SkillParam_3Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.skill.SkillParam_3, destObject as SkillParam_3);
                                        break;
                                case 360 : //TalentGradeParam_0
                                        // TalentGradeParam_0 starts at 360, so for this family the
                                        // id is 360 plus the suffix: TalentGradeParam_3 is 363.
                                        TalentGradeParam_0Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.talent.TalentGradeParam_0, destObject as TalentGradeParam_0);
                                        break;
                                case 361 : //TalentGradeParam_1
                                        TalentGradeParam_1Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.talent.TalentGradeParam_1, destObject as TalentGradeParam_1);
                                        break;
                                case 362 : //TalentGradeParam_2
                                        TalentGradeParam_2Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.talent.TalentGradeParam_2, destObject as TalentGradeParam_2);
                                        break;
                                case 363 : //TalentGradeParam_3
                                        TalentGradeParam_3Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.talent.TalentGradeParam_3, destObject as TalentGradeParam_3);
                                        break;
                                case 364 : //Title
                                        // Title (364) and TitleUnlockCondition (365) come from
                                        // player.data.title. TitleUnlockCondition_1 to _3 are at
                                        // 366 to 368, and the rest at 612 to 618. TitleNotify at
                                        // 398 comes from player.dto.
                                        TitleConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.title.Title, destObject as Title);
                                        break;
                                case 365 : //TitleUnlockCondition
                                        TitleUnlockConditionConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.title.TitleUnlockCondition, destObject as TitleUnlockCondition);
                                        break;
                                case 366 : //TitleUnlockCondition_1
                                        TitleUnlockCondition_1Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_1, destObject as TitleUnlockCondition_1);
                                        break;
                                case 367 : //TitleUnlockCondition_2
                                        TitleUnlockCondition_2Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_2, destObject as TitleUnlockCondition_2);
                                        break;
                                case 368 : //TitleUnlockCondition_3
                                        TitleUnlockCondition_3Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_3, destObject as TitleUnlockCondition_3);
                                        break;
                                case 369 : //TrickParam_1
                                        // TrickParam_1 to _4 map to 368 plus the suffix, so _4 is
                                        // 372. TrickParam_5 does not follow at 373; it sits at
                                        // 749.
                                        TrickParam_1Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.trick.TrickParam_1, destObject as TrickParam_1);
                                        break;
                                case 370 : //TrickParam_2
                                        TrickParam_2Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.trick.TrickParam_2, destObject as TrickParam_2);
                                        break;
                                case 371 : //TrickParam_3
                                        TrickParam_3Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.trick.TrickParam_3, destObject as TrickParam_3);
                                        break;
                                case 372 : //TrickParam_4
                                        TrickParam_4Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.trick.TrickParam_4, destObject as TrickParam_4);
                                        break;
                                case 374 : //BattlePropertiesDto
                                        // No case carries 373. From 374 to 401 the sources come
                                        // from player.dto in alphabetical order.
                                        // SimpleBattlePropertiesDto at 748 is separate from
                                        // BattlePropertiesDto here.
                                        BattlePropertiesDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.BattlePropertiesDto, destObject as BattlePropertiesDto);
                                        break;
                                case 375 : //ChannelTalk
                                        // ChannelTalk (375) is separate from ChannelMessage (101,
                                        // cn.gecko.broadcast) and from ChannelShowEquipment,
                                        // ChannelShowPet and ChannelShowProp (601 to 603).
                                        ChannelTalkConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.ChannelTalk, destObject as ChannelTalk);
                                        break;
                                case 376 : //CheckInResultDto
                                        // CheckInResultDto (376) and PlayerCheckInDto (385) come
                                        // from player.dto. CheckInAccumulate, CheckInDaily and
                                        // CheckInSpecial (475 to 477) come from player.data. Each
                                        // has its own converter.
                                        CheckInResultDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.CheckInResultDto, destObject as CheckInResultDto);
                                        break;
                                case 377 : //EmbedGemProertyDto
                                        EmbedGemProertyDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.EmbedGemProertyDto, destObject as EmbedGemProertyDto);
                                        break;
                                case 378 : //EquipmentDto
                                        EquipmentDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.EquipmentDto, destObject as EquipmentDto);
                                        break;
                                case 379 : //EquipmentExtraDto
                                        EquipmentExtraDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.EquipmentExtraDto, destObject as EquipmentExtraDto);
                                        break;
                                case 380 : //ExtraPropertyDto
                                        ExtraPropertyDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.ExtraPropertyDto, destObject as ExtraPropertyDto);
                                        break;
                                case 381 : //FashionNotify
                                        FashionNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.FashionNotify, destObject as FashionNotify);
                                        break;
                                case 382 : //ItemDto
                                        ItemDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.ItemDto, destObject as ItemDto);
                                        break;
                                case 383 : //PetIllustrationNotify
                                        // PetIllustrationNotify at 383 is taken from player.dto,
                                        // not pet.dto, so its source namespace is the player
                                        // module's.
                                        PetIllustrationNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.PetIllustrationNotify, destObject as PetIllustrationNotify);
                                        break;
                                case 384 : //PlayerBuffNotify
                                        // PlayerBuffNotify (384) is a player.dto type, unrelated
                                        // by id to the buff module at 128 to 130 and to BuffDto at
                                        // 706.
                                        PlayerBuffNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.PlayerBuffNotify, destObject as PlayerBuffNotify);
                                        break;
                                case 385 : //PlayerCheckInDto
                                        PlayerCheckInDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.PlayerCheckInDto, destObject as PlayerCheckInDto);
                                        break;
                                case 386 : //PlayerExpNotify
                                        PlayerExpNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.PlayerExpNotify, destObject as PlayerExpNotify);
                                        break;
                                case 387 : //PlayerIdDto
                                        PlayerIdDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.PlayerIdDto, destObject as PlayerIdDto);
                                        break;
                                case 388 : //PlayerNickNameDto
                                        PlayerNickNameDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.PlayerNickNameDto, destObject as PlayerNickNameDto);
                                        break;
                                case 389 : //PlayerTalentBodyDto
                                        // PlayerTalentBodyDto (389) and PlayerTalentDto (390) are
                                        // separate ids, as are PlayerCornucopiaBodyDto (692) and
                                        // PlayerCornucopiaDto (693). In each pair one object sent
                                        // with the other's id arrives as null unless it inherits
                                        // from that type.
                                        PlayerTalentBodyDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.PlayerTalentBodyDto, destObject as PlayerTalentBodyDto);
                                        break;
                                case 390 : //PlayerTalentDto
                                        PlayerTalentDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.PlayerTalentDto, destObject as PlayerTalentDto);
                                        break;
                                case 392 : //PropsDto
                                        // No case carries 391, so PropsDto follows PlayerTalentDto
                                        // directly at 392.
                                        PropsDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.PropsDto, destObject as PropsDto);
                                        break;
                                case 393 : //ServerTimeDto
                                        ServerTimeDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.ServerTimeDto, destObject as ServerTimeDto);
                                        break;
                                case 394 : //ShortXYPlayerDto
                                        // Three player records have separate ids: ShortXYPlayerDto
                                        // 394, SimpleXYPlayerDto 396 and XYPlayerDto 401.
                                        // ShowNotify (395) falls between them because of
                                        // alphabetical order.
                                        ShortXYPlayerDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.ShortXYPlayerDto, destObject as ShortXYPlayerDto);
                                        break;
                                case 395 : //ShowNotify
                                        ShowNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.ShowNotify, destObject as ShowNotify);
                                        break;
                                case 396 : //SimpleXYPlayerDto
                                        SimpleXYPlayerDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.SimpleXYPlayerDto, destObject as SimpleXYPlayerDto);
                                        break;
                                case 397 : //SystemNotify
                                        // SystemNotify at 397 comes from player.dto. SystemNotice
                                        // (493), TimingSystemNotice (624) and the
                                        // SystemNoticeNotify_n types come from the notice
                                        // namespaces and use other ids.
                                        SystemNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.SystemNotify, destObject as SystemNotify);
                                        break;
                                case 398 : //TitleNotify
                                        TitleNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.TitleNotify, destObject as TitleNotify);
                                        break;
                                case 399 : //VipDto
                                        VipDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.VipDto, destObject as VipDto);
                                        break;
                                case 400 : //WealthNotify
                                        WealthNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.WealthNotify, destObject as WealthNotify);
                                        break;
                                case 401 : //XYPlayerDto
                                        XYPlayerDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.XYPlayerDto, destObject as XYPlayerDto);
                                        break;
                                case 402 : //Npc
                                        // scene.data runs from 402 to 420 in alphabetical order,
                                        // starting with the Npc* types. Later scene.data ids
                                        // include 451, 452, 458, 459, 461, 480, 508 to 511, 515,
                                        // 516, 583, 629, 780 and 787.
                                        NpcConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.Npc, destObject as Npc);
                                        break;
                                case 403 : //NpcCollection
                                        // NpcCollection at 403 differs from NpcCollectionParam
                                        // (508) and from NpcCollectionParam_1 to _3 (509 to 511).
                                        // Each has its own converter.
                                        NpcCollectionConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.NpcCollection, destObject as NpcCollection);
                                        break;
                                case 404 : //NpcDoubleTeleport
                                        NpcDoubleTeleportConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.NpcDoubleTeleport, destObject as NpcDoubleTeleport);
                                        break;
                                case 405 : //NpcFunction
                                        NpcFunctionConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.NpcFunction, destObject as NpcFunction);
                                        break;
                                case 406 : //NpcGeneral
                                        NpcGeneralConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.NpcGeneral, destObject as NpcGeneral);
                                        break;
                                case 407 : //NpcMonster
                                        NpcMonsterConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.NpcMonster, destObject as NpcMonster);
                                        break;
                                case 408 : //NpcOrnament
                                        NpcOrnamentConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.NpcOrnament, destObject as NpcOrnament);
                                        break;
                                case 409 : //NpcPlot
                                        NpcPlotConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.NpcPlot, destObject as NpcPlot);
                                        break;
                                case 410 : //NpcRandom
                                        NpcRandomConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.NpcRandom, destObject as NpcRandom);
                                        break;
                                case 411 : //NpcSingleTeleport
                                        NpcSingleTeleportConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.NpcSingleTeleport, destObject as NpcSingleTeleport);
                                        break;
                                case 412 : //NpcVariable
                                        NpcVariableConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.NpcVariable, destObject as NpcVariable);
                                        break;
                                case 413 : //Plot
                                        // Plot (413) is distinct from NpcPlot (409),
                                        // PlotMissionDto (444, scene.dto) and GameVideoPlotAction
                                        // (460, game.dto).
                                        PlotConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.Plot, destObject as Plot);
                                        break;
                                case 414 : //RandomTollgate
                                        // The tollgate types include RandomTollgate 414,
                                        // RandomTollgateInfo 415, RandomTollgateMissionInfo 416,
                                        // Tollgate 420, TollgateOverGuide 451,
                                        // RandomTollgateMonster 452, TollgateEvent 458 and
                                        // TollgateEvents 459.
                                        RandomTollgateConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.RandomTollgate, destObject as RandomTollgate);
                                        break;
                                case 415 : //RandomTollgateInfo
                                        RandomTollgateInfoConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.RandomTollgateInfo, destObject as RandomTollgateInfo);
                                        break;
                                case 416 : //RandomTollgateMissionInfo
                                        RandomTollgateMissionInfoConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.RandomTollgateMissionInfo, destObject as RandomTollgateMissionInfo);
                                        break;
                                case 417 : //SceneMap
                                        SceneMapConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.SceneMap, destObject as SceneMap);
                                        break;
                                case 418 : //SceneWeather
                                        // SceneWeather (418), SceneWeatherPercent (419) and
                                        // SceneWeatherNotify (434) are three separate ids.
                                        // DayNightNotify at 421 comes from scene.dto as well.
                                        SceneWeatherConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.SceneWeather, destObject as SceneWeather);
                                        break;
                                case 419 : //SceneWeatherPercent
                                        SceneWeatherPercentConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.SceneWeatherPercent, destObject as SceneWeatherPercent);
                                        break;
                                case 420 : //Tollgate
                                        TollgateConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.Tollgate, destObject as Tollgate);
                                        break;
                                case 421 : //DayNightNotify
                                        // 421 begins the scene.dto block, which runs
                                        // alphabetically to ShortSceneDto at 435. The scene.model
                                        // type PveGameVideo comes next, at 436.
                                        DayNightNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.dto.DayNightNotify, destObject as DayNightNotify);
                                        break;
                                case 422 : //EnterSceneNotify
                                        EnterSceneNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.dto.EnterSceneNotify, destObject as EnterSceneNotify);
                                        break;
                                case 423 : //KickoutSceneNotify
                                        KickoutSceneNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.dto.KickoutSceneNotify, destObject as KickoutSceneNotify);
                                        break;
                                case 424 : //LeaveSceneNotify
                                        LeaveSceneNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.dto.LeaveSceneNotify, destObject as LeaveSceneNotify);
                                        break;
                                case 425 : //NpcAppearNotify
                                        NpcAppearNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.dto.NpcAppearNotify, destObject as NpcAppearNotify);
                                        break;
                                case 426 : //NpcBusyNotify
                                        NpcBusyNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.dto.NpcBusyNotify, destObject as NpcBusyNotify);
                                        break;
                                case 427 : //NpcDisappearNotify
                                        NpcDisappearNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.dto.NpcDisappearNotify, destObject as NpcDisappearNotify);
                                        break;
                                case 428 : //NpcStateDto
                                        NpcStateDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.dto.NpcStateDto, destObject as NpcStateDto);
                                        break;
                                case 429 : //NpcTalkDto
                                        NpcTalkDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.dto.NpcTalkDto, destObject as NpcTalkDto);
                                        break;
                                case 430 : //PlanWalkPointNotify
                                        PlanWalkPointNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.dto.PlanWalkPointNotify, destObject as PlanWalkPointNotify);
                                        break;
                                case 431 : //PointResetNotify
                                        // PointResetNotify (431, scene.dto), PointChangeNotify
                                        // (474, scene.dto) and PointReset (686, player.data) are
                                        // separate types with separate converters.
                                        PointResetNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.dto.PointResetNotify, destObject as PointResetNotify);
                                        break;
                                case 432 : //RandomNpcStateDto
                                        // The NPC state types come from scene.dto and use
                                        // different ids: NpcStateDto 428, RandomNpcStateDto 432,
                                        // ResourceNpcStateDto 783, GateNpcStateDto 794.
                                        RandomNpcStateDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.dto.RandomNpcStateDto, destObject as RandomNpcStateDto);
                                        break;
                                case 433 : //SceneDto
                                        // SceneDto (433) and ShortSceneDto (435) are separate; so
                                        // are SceneBossDto (717) and MazeSceneDto (593, maze.dto).
                                        SceneDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.dto.SceneDto, destObject as SceneDto);
                                        break;
                                case 434 : //SceneWeatherNotify
                                        SceneWeatherNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.dto.SceneWeatherNotify, destObject as SceneWeatherNotify);
                                        break;
                                case 435 : //ShortSceneDto
                                        ShortSceneDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.dto.ShortSceneDto, destObject as ShortSceneDto);
                                        break;
                                case 436 : //PveGameVideo
                                        // PveGameVideo at 436 is the first of two scene.model
                                        // types; PvpGameVideo follows at 559. The tower module's
                                        // TowerPveGameVideo at 440 is a different id.
                                        PveGameVideoConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.model.PveGameVideo, destObject as PveGameVideo);
                                        break;
                                case 437 : //Tower
                                        // Tower takes 437 to 440, with the data type first and
                                        // then dto. More tower.dto ids come at 675, 676, 718 to
                                        // 720 and 723.
                                        TowerConverter.fillInto(srcObject as com.obrevel.xy.modules.tower.data.Tower, destObject as Tower);
                                        break;
                                case 438 : //TowerDto
                                        TowerDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.tower.dto.TowerDto, destObject as TowerDto);
                                        break;
                                case 439 : //TowerNotify
                                        TowerNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.tower.dto.TowerNotify, destObject as TowerNotify);
                                        break;
                                case 440 : //TowerPveGameVideo
                                        TowerPveGameVideoConverter.fillInto(srcObject as com.obrevel.xy.modules.tower.dto.TowerPveGameVideo, destObject as TowerPveGameVideo);
                                        break;
                                case 441 : //Treasure
                                        // Treasure (441, treasure.data) and PlayerTreasureDto
                                        // (442) start the module. TreasureResultDto (538) and
                                        // PlayerTreasuresDto (541, plural) follow much further
                                        // down.
                                        TreasureConverter.fillInto(srcObject as com.obrevel.xy.modules.treasure.data.Treasure, destObject as Treasure);
                                        break;
                                case 442 : //PlayerTreasureDto
                                        PlayerTreasureDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.treasure.dto.PlayerTreasureDto, destObject as PlayerTreasureDto);
                                        break;
                                case 443 : //PropsParam_34
                                        // From 443 on the ids no longer follow module order.
                                        // Neighbouring ids come from unrelated namespaces: 443 is
                                        // player.data.props, 444 scene.dto, 446 mission.data and
                                        // 448 player.data.authcode.
                                        PropsParam_34Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_34, destObject as PropsParam_34);
                                        break;
                                case 444 : //PlotMissionDto
                                        // No case carries 445, so PlotMissionDto at 444 is
                                        // followed directly by SubmitCondition_15 at 446.
                                        PlotMissionDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.dto.PlotMissionDto, destObject as PlotMissionDto);
                                        break;
                                case 446 : //SubmitCondition_15
                                        // SubmitCondition_15 and _16 take 446 and 447; _17 is at
                                        // 457. All three are mission.data types like the lower
                                        // suffixes.
                                        SubmitCondition_15Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_15, destObject as SubmitCondition_15);
                                        break;
                                case 447 : //SubmitCondition_16
                                        SubmitCondition_16Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_16, destObject as SubmitCondition_16);
                                        break;
                                case 448 : //AuthcodeChannel
                                        // AuthcodeChannel (448) and AuthcodeType (449) come from
                                        // player.data.authcode, which is imported separately.
                                        // AuthcodeResponse at 779 comes from player.dto.
                                        AuthcodeChannelConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.authcode.AuthcodeChannel, destObject as AuthcodeChannel);
                                        break;
                                case 449 : //AuthcodeType
                                        AuthcodeTypeConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.authcode.AuthcodeType, destObject as AuthcodeType);
                                        break;
                                case 450 : //GameFactor
                                        // GameFactor at 450 is a game.data type even though it
                                        // falls well outside the 154 to 157 game.data block.
                                        GameFactorConverter.fillInto(srcObject as com.obrevel.xy.modules.game.data.GameFactor, destObject as GameFactor);
                                        break;
                                case 451 : //TollgateOverGuide
                                        TollgateOverGuideConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.TollgateOverGuide, destObject as TollgateOverGuide);
                                        break;
                                case 452 : //RandomTollgateMonster
                                        RandomTollgateMonsterConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.RandomTollgateMonster, destObject as RandomTollgateMonster);
                                        break;
                                case 453 : //Question
                                        // Question (453) and QuestionType (454) come from
                                        // player.data.question. PlayerQuestionDto (455) and
                                        // QuestionAnswerResultDto (456) come from
                                        // player.dto.question, another separately imported
                                        // namespace.
                                        QuestionConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.question.Question, destObject as Question);
                                        break;
                                case 454 : //QuestionType
                                        QuestionTypeConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.question.QuestionType, destObject as QuestionType);
                                        break;
                                case 455 : //PlayerQuestionDto
                                        PlayerQuestionDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.question.PlayerQuestionDto, destObject as PlayerQuestionDto);
                                        break;
                                case 456 : //QuestionAnswerResultDto
                                        QuestionAnswerResultDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.question.QuestionAnswerResultDto, destObject as QuestionAnswerResultDto);
                                        break;
                                case 457 : //SubmitCondition_17
                                        SubmitCondition_17Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_17, destObject as SubmitCondition_17);
                                        break;
                                case 458 : //TollgateEvent
                                        // TollgateEvent (458) and TollgateEvents (459, plural) are
                                        // distinct types. Sending one with the other's id gives a
                                        // null source unless inheritance links them.
                                        TollgateEventConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.TollgateEvent, destObject as TollgateEvent);
                                        break;
                                case 459 : //TollgateEvents
                                        TollgateEventsConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.TollgateEvents, destObject as TollgateEvents);
                                        break;
                                case 460 : //GameVideoPlotAction
                                        // GameVideoPlotAction at 460 belongs to the
                                        // GameVideo*Action family but sits outside its 172 to 187
                                        // run. The id on this line is the one that reaches its
                                        // converter.
                                        GameVideoPlotActionConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GameVideoPlotAction, destObject as GameVideoPlotAction);
                                        break;
                                case 461 : //AreaMap
                                        // AreaMap (461, scene.data) differs from AreaMapDto (650)
                                        // and AreaMapSceneDto (651). WorldMapDto (462) and
                                        // WorldMapSceneDto (463) are a separate pair.
                                        AreaMapConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.AreaMap, destObject as AreaMap);
                                        break;
                                case 462 : //WorldMapDto
                                        WorldMapDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.dto.WorldMapDto, destObject as WorldMapDto);
                                        break;
                                case 463 : //WorldMapSceneDto
                                        WorldMapSceneDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.dto.WorldMapSceneDto, destObject as WorldMapSceneDto);
                                        break;
                                case 464 : //BufferAiTypeClearState
                                        // BufferAiTypeClearState at 464 sits in game.dto next to
                                        // the other buffer-state types by name only; its id is far
                                        // from BufferClearState at 161.
                                        BufferAiTypeClearStateConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.BufferAiTypeClearState, destObject as BufferAiTypeClearState);
                                        break;
                                case 465 : //SkillParam_10
                                        // SkillParam_10 is at 465 and _11 at 466, ahead of _6 to
                                        // _9 at 467 to 470, because "_10" and "_11" sort before
                                        // "_6" as text. _12 is at 471, after _9.
                                        SkillParam_10Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.skill.SkillParam_10, destObject as SkillParam_10);
                                        break;
                                case 466 : //SkillParam_11
                                        SkillParam_11Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.skill.SkillParam_11, destObject as SkillParam_11);
                                        break;
                                case 467 : //SkillParam_6
                                        SkillParam_6Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.skill.SkillParam_6, destObject as SkillParam_6);
                                        break;
                                case 468 : //SkillParam_7
                                        SkillParam_7Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.skill.SkillParam_7, destObject as SkillParam_7);
                                        break;
                                case 469 : //SkillParam_8
                                        SkillParam_8Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.skill.SkillParam_8, destObject as SkillParam_8);
                                        break;
                                case 470 : //SkillParam_9
                                        SkillParam_9Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.skill.SkillParam_9, destObject as SkillParam_9);
                                        break;
                                case 471 : //SkillParam_12
                                        SkillParam_12Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.skill.SkillParam_12, destObject as SkillParam_12);
                                        break;
                                case 472 : //WorldMapShowTransmitNotify
                                        // WorldMapShowTransmitNotify at 472 comes from scene.dto;
                                        // it is not one of the WorldMapDto types at 462 and 463.
                                        WorldMapShowTransmitNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.dto.WorldMapShowTransmitNotify, destObject as WorldMapShowTransmitNotify);
                                        break;
                                case 473 : //Help
                                        // Help (473) comes from player.data, HelpDesc (598) from
                                        // pet.data and LittleHelper (636) from player.data. Each
                                        // has its own converter.
                                        HelpConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.Help, destObject as Help);
                                        break;
                                case 474 : //PointChangeNotify
                                        PointChangeNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.dto.PointChangeNotify, destObject as PointChangeNotify);
                                        break;
                                case 475 : //CheckInAccumulate
                                        // CheckInAccumulate, CheckInDaily and CheckInSpecial take
                                        // 475 to 477 in alphabetical order, all from player.data.
                                        CheckInAccumulateConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.CheckInAccumulate, destObject as CheckInAccumulate);
                                        break;
                                case 476 : //CheckInDaily
                                        CheckInDailyConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.CheckInDaily, destObject as CheckInDaily);
                                        break;
                                case 477 : //CheckInSpecial
                                        CheckInSpecialConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.CheckInSpecial, destObject as CheckInSpecial);
                                        break;
                                case 478 : //LoginQueuePlayerDto
                                        // LoginQueuePlayerDto (478) differs from LogonNotify
                                        // (608), PlayerLogonNotify (610), PlayerLogoutNotify (611)
                                        // and LogonPvpGameVideo (584).
                                        LoginQueuePlayerDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.LoginQueuePlayerDto, destObject as LoginQueuePlayerDto);
                                        break;
                                case 479 : //MpRevertState
                                        // MpRevertState at 479 is a game.dto type and is converted
                                        // separately from SkillFireMpState at 196.
                                        MpRevertStateConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.MpRevertState, destObject as MpRevertState);
                                        break;
                                case 480 : //NpcMaze
                                        // NpcMaze at 480 comes from scene.data. The maze module's
                                        // own types are at 585 to 588 (maze.data) and at 593 and
                                        // 638 (maze.dto).
                                        NpcMazeConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.NpcMaze, destObject as NpcMaze);
                                        break;
                                case 482 : //SkillParam_13
                                        // No case carries 481. SkillParam_13 to _21 then take 482
                                        // to 490, so in this run the id is 469 plus the suffix:
                                        // _20 is 489.
                                        SkillParam_13Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.skill.SkillParam_13, destObject as SkillParam_13);
                                        break;
                                case 483 : //SkillParam_14
                                        SkillParam_14Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.skill.SkillParam_14, destObject as SkillParam_14);
                                        break;
                                case 484 : //SkillParam_15
                                        SkillParam_15Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.skill.SkillParam_15, destObject as SkillParam_15);
                                        break;
                                case 485 : //SkillParam_16
                                        SkillParam_16Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.skill.SkillParam_16, destObject as SkillParam_16);
                                        break;
                                case 486 : //SkillParam_17
                                        SkillParam_17Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.skill.SkillParam_17, destObject as SkillParam_17);
                                        break;
                                case 487 : //SkillParam_18
                                        SkillParam_18Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.skill.SkillParam_18, destObject as SkillParam_18);
                                        break;
                                case 488 : //SkillParam_19
                                        SkillParam_19Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.skill.SkillParam_19, destObject as SkillParam_19);
                                        break;
                                case 489 : //SkillParam_20
                                        SkillParam_20Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.skill.SkillParam_20, destObject as SkillParam_20);
                                        break;
                                case 490 : //SkillParam_21
                                        SkillParam_21Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.skill.SkillParam_21, destObject as SkillParam_21);
                                        break;
                                case 491 : //GemMixResultDto
                                        // GemMixResultDto at 491 and GemAutoMixResultDto at 646
                                        // both come from pet.dto, not from player.data where Gem
                                        // itself lives.
                                        GemMixResultDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.GemMixResultDto, destObject as GemMixResultDto);
                                        break;
                                case 492 : //PropsParam_35
                                        PropsParam_35Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_35, destObject as PropsParam_35);
                                        break;
                                case 493 : //SystemNotice
                                        // SystemNotice (493) comes from notice.data and
                                        // TimingSystemNotice (624) from notice.data as well. The
                                        // SystemNoticeNotify_n types come from notice.dto.
                                        SystemNoticeConverter.fillInto(srcObject as com.obrevel.xy.modules.notice.data.SystemNotice, destObject as SystemNotice);
                                        break;
                                case 494 : //PlayerInfoNotify
                                        // PlayerInfoNotify at 494 comes from notice.dto, not
                                        // player.dto, and has its own converter.
                                        PlayerInfoNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.PlayerInfoNotify, destObject as PlayerInfoNotify);
                                        break;
                                case 495 : //SystemNoticeNotify_1
                                        // SystemNoticeNotify_1 to _8 take 495 to 502, so in this
                                        // run the id is 494 plus the suffix. Higher suffixes are
                                        // at 542, 543, 589 to 591, 619, 625, 639, 678, 711 to 716,
                                        // 722, 750, 755, 766, 806 and 807.
                                        SystemNoticeNotify_1Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_1, destObject as SystemNoticeNotify_1);
                                        break;
                                case 496 : //SystemNoticeNotify_2
                                        SystemNoticeNotify_2Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_2, destObject as SystemNoticeNotify_2);
                                        break;
                                case 497 : //SystemNoticeNotify_3
                                        SystemNoticeNotify_3Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_3, destObject as SystemNoticeNotify_3);
                                        break;
                                case 498 : //SystemNoticeNotify_4
                                        SystemNoticeNotify_4Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_4, destObject as SystemNoticeNotify_4);
                                        break;
                                case 499 : //SystemNoticeNotify_5
                                        SystemNoticeNotify_5Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_5, destObject as SystemNoticeNotify_5);
                                        break;
                                case 500 : //SystemNoticeNotify_6
                                        SystemNoticeNotify_6Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_6, destObject as SystemNoticeNotify_6);
                                        break;
                                case 501 : //SystemNoticeNotify_7
                                        SystemNoticeNotify_7Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_7, destObject as SystemNoticeNotify_7);
                                        break;
                                case 502 : //SystemNoticeNotify_8
                                        SystemNoticeNotify_8Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_8, destObject as SystemNoticeNotify_8);
                                        break;
                                case 503 : //TextNotify
                                        // TextNotify at 503 comes from player.dto; it sits between
                                        // the notice ids and the equipment ids only by number.
                                        TextNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.TextNotify, destObject as TextNotify);
                                        break;
                                case 504 : //EquipmentQuality
                                        // EquipmentQuality (504) and EquipmentRefreshLock (505)
                                        // are player.data types separate from Equipment at 286.
                                        EquipmentQualityConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.EquipmentQuality, destObject as EquipmentQuality);
                                        break;
                                case 505 : //EquipmentRefreshLock
                                        EquipmentRefreshLockConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.EquipmentRefreshLock, destObject as EquipmentRefreshLock);
                                        break;
                                case 506 : //SimpleLineupPetDto
                                        // SimpleLineupPetDto at 506 is a pet.dto type distinct
                                        // from LineupPetDto (270) and ShortLineupPetDto (280).
                                        SimpleLineupPetDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.SimpleLineupPetDto, destObject as SimpleLineupPetDto);
                                        break;
                                case 507 : //RoundCustomer
                                        // RoundCustomer at 507 comes from player.data. Its
                                        // converter is reached only through this id.
                                        RoundCustomerConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.RoundCustomer, destObject as RoundCustomer);
                                        break;
                                case 508 : //NpcCollectionParam
                                        // NpcCollectionParam (508) and NpcCollectionParam_1 to _3
                                        // (509 to 511) come from scene.data. For the numbered ones
                                        // the id is 508 plus the suffix.
                                        NpcCollectionParamConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.NpcCollectionParam, destObject as NpcCollectionParam);
                                        break;
                                case 509 : //NpcCollectionParam_1
                                        NpcCollectionParam_1Converter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.NpcCollectionParam_1, destObject as NpcCollectionParam_1);
                                        break;
                                case 510 : //NpcCollectionParam_2
                                        NpcCollectionParam_2Converter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.NpcCollectionParam_2, destObject as NpcCollectionParam_2);
                                        break;
                                case 511 : //NpcCollectionParam_3
                                        NpcCollectionParam_3Converter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.NpcCollectionParam_3, destObject as NpcCollectionParam_3);
                                        break;
                                case 512 : //AcceptCondition_7
                                        // AcceptCondition_7 at 512 is not next to
                                        // AcceptCondition_6 at 222; the id has to be taken from
                                        // this line and not computed from the suffix.
                                        AcceptCondition_7Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.AcceptCondition_7, destObject as AcceptCondition_7);
                                        break;
                                case 513 : //CycleMission
                                        // The cycle types spread over several namespaces:
                                        // CycleMission 513 and CycleMissionType 514
                                        // (mission.data), NpcCycleMission 516 (scene.data),
                                        // CycleSubmitCondition 517, notifies 522 and 523
                                        // (mission.dto), and CycleRefresh* at 732 to 734 and 798.
                                        CycleMissionConverter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.CycleMission, destObject as CycleMission);
                                        break;
                                case 514 : //CycleMissionType
                                        CycleMissionTypeConverter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.CycleMissionType, destObject as CycleMissionType);
                                        break;
                                case 515 : //RandomPoint
                                        // RandomPoint at 515 comes from scene.data, unrelated by
                                        // id to the Point notifies at 431 and 474.
                                        RandomPointConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.RandomPoint, destObject as RandomPoint);
                                        break;
                                case 516 : //NpcCycleMission
                                        NpcCycleMissionConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.NpcCycleMission, destObject as NpcCycleMission);
                                        break;
                                case 517 : //CycleSubmitCondition
                                        // CycleSubmitCondition at 517 is separate from
                                        // SubmitCondition at 231. A cycle condition object sent
                                        // with 231 arrives as null unless it inherits from
                                        // SubmitCondition.
                                        CycleSubmitConditionConverter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.CycleSubmitCondition, destObject as CycleSubmitCondition);
                                        break;
                                case 518 : //SubmitCondition_23
                                        // Here suffix and id don't rise together: _23 to _26 are
                                        // at 518 to 521, _27 at 524, and the lower _18 to _22 come
                                        // after them, at 525 to 529.
                                        SubmitCondition_23Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_23, destObject as SubmitCondition_23);
                                        break;
                                case 519 : //SubmitCondition_24
                                        SubmitCondition_24Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_24, destObject as SubmitCondition_24);
                                        break;
                                case 520 : //SubmitCondition_25
                                        SubmitCondition_25Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_25, destObject as SubmitCondition_25);
                                        break;
                                case 521 : //SubmitCondition_26
                                        SubmitCondition_26Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_26, destObject as SubmitCondition_26);
                                        break;
                                case 522 : //CycleMissionProgressNotify
                                        CycleMissionProgressNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.mission.dto.CycleMissionProgressNotify, destObject as CycleMissionProgressNotify);
                                        break;
                                case 523 : //CycleMissionTypeNotify
                                        CycleMissionTypeNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.mission.dto.CycleMissionTypeNotify, destObject as CycleMissionTypeNotify);
                                        break;
                                case 524 : //SubmitCondition_27
                                        SubmitCondition_27Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_27, destObject as SubmitCondition_27);
                                        break;
                                case 525 : //SubmitCondition_18
                                        // SubmitCondition_18 is at 525. Its id is higher than that
                                        // of SubmitCondition_26 at 521, so the suffix can't be
                                        // used to place a new id in order.
                                        SubmitCondition_18Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_18, destObject as SubmitCondition_18);
                                        break;
                                case 526 : //SubmitCondition_19
                                        SubmitCondition_19Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_19, destObject as SubmitCondition_19);
                                        break;
                                case 527 : //SubmitCondition_20
                                        SubmitCondition_20Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_20, destObject as SubmitCondition_20);
                                        break;
                                case 528 : //SubmitCondition_21
                                        SubmitCondition_21Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_21, destObject as SubmitCondition_21);
                                        break;
                                case 529 : //SubmitCondition_22
                                        SubmitCondition_22Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_22, destObject as SubmitCondition_22);
                                        break;
                                case 530 : //FallPet
                                        // FallPet at 530 comes from pet.data, unlike FallGroup and
                                        // FallItem (289, 290), which come from player.data.
                                        FallPetConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.data.FallPet, destObject as FallPet);
                                        break;
                                case 531 : //PetDraw
                                        // PetDraw (531) starts a family: PetDrawPrize 565 and
                                        // PetDrawQuantity 566 (pet.data), PetDrawDto to
                                        // PetDrawResultDto 567 to 570, PlayerPetDrawDto 572,
                                        // notifies 575, 576 and 731, and result dtos 627 and 628.
                                        PetDrawConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.data.PetDraw, destObject as PetDraw);
                                        break;
                                case 532 : //PetItem
                                        // PetItem at 532 comes from pet.dto. It is a separate id
                                        // from PetDto (275) and from the player module's item
                                        // types.
                                        PetItemConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.PetItem, destObject as PetItem);
                                        break;
                                case 533 : //SubmitCondition_28
                                        SubmitCondition_28Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_28, destObject as SubmitCondition_28);
                                        break;
                                case 534 : //SubmitCondition_29
                                        SubmitCondition_29Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_29, destObject as SubmitCondition_29);
                                        break;
                                case 535 : //SubmitCondition_30
                                        SubmitCondition_30Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_30, destObject as SubmitCondition_30);
                                        break;
                                case 536 : //SubmitCondition_31
                                        SubmitCondition_31Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_31, destObject as SubmitCondition_31);
                                        break;
                                case 538 : //TreasureResultDto
                                        // No case carries 537, so TreasureResultDto follows
                                        // SubmitCondition_31 directly at 538.
                                        TreasureResultDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.treasure.dto.TreasureResultDto, destObject as TreasureResultDto);
                                        break;
                                case 539 : //Rank
                                        // Rank (539) and RankAwards (540) come from rank.data, the
                                        // only rank namespace imported. Tower and activity rank
                                        // dtos use other ids.
                                        RankConverter.fillInto(srcObject as com.obrevel.xy.modules.rank.data.Rank, destObject as Rank);
                                        break;
                                case 540 : //RankAwards
                                        RankAwardsConverter.fillInto(srcObject as com.obrevel.xy.modules.rank.data.RankAwards, destObject as RankAwards);
                                        break;
                                case 541 : //PlayerTreasuresDto
                                        PlayerTreasuresDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.treasure.dto.PlayerTreasuresDto, destObject as PlayerTreasuresDto);
                                        break;
                                case 542 : //SystemNoticeNotify_9
                                        SystemNoticeNotify_9Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_9, destObject as SystemNoticeNotify_9);
                                        break;
                                case 543 : //SystemNoticeNotify_10
                                        SystemNoticeNotify_10Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_10, destObject as SystemNoticeNotify_10);
                                        break;
                                case 544 : //ShortPetDto
                                        // ShortPetDto at 544 is separate from SimplePetDto at 281
                                        // and PetDto at 275; each is cast only to its own type.
                                        ShortPetDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.ShortPetDto, destObject as ShortPetDto);
                                        break;
                                case 545 : //AnnouncementDto
                                        // The receive module takes 545 to 550 from receive.dto. It
                                        // reappears at 557 (ActivityLogicType, receive.data), 558,
                                        // 563, 594 and 670.
                                        AnnouncementDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.receive.dto.AnnouncementDto, destObject as AnnouncementDto);
                                        break;
                                case 546 : //AnnouncementExpiredNotify
                                        AnnouncementExpiredNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.receive.dto.AnnouncementExpiredNotify, destObject as AnnouncementExpiredNotify);
                                        break;
                                case 547 : //AnnouncementList
                                        AnnouncementListConverter.fillInto(srcObject as com.obrevel.xy.modules.receive.dto.AnnouncementList, destObject as AnnouncementList);
                                        break;
                                case 548 : //ActivityDto
                                        // ActivityDto (548), ActivityExpiredNotify (549) and
                                        // ActivityListDto (550) are separate ids, like the
                                        // Announcement types at 545 to 547.
                                        ActivityDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.receive.dto.ActivityDto, destObject as ActivityDto);
                                        break;
                                case 549 : //ActivityExpiredNotify
                                        ActivityExpiredNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.receive.dto.ActivityExpiredNotify, destObject as ActivityExpiredNotify);
                                        break;
                                case 550 : //ActivityListDto
                                        ActivityListDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.receive.dto.ActivityListDto, destObject as ActivityListDto);
                                        break;
                                case 551 : //EscortBuffNotify
                                        EscortBuffNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.escort.dto.EscortBuffNotify, destObject as EscortBuffNotify);
                                        break;
                                case 552 : //EscortRobPvpGameVideo
                                        EscortRobPvpGameVideoConverter.fillInto(srcObject as com.obrevel.xy.modules.escort.dto.EscortRobPvpGameVideo, destObject as EscortRobPvpGameVideo);
                                        break;
                                case 553 : //GameFinishFocusNotify
                                        // GameFinishFocusNotify (553) and GameStartFocusNotify
                                        // (554) come from game.dto. Neither is routed through
                                        // GameStartNotify at 170.
                                        GameFinishFocusNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GameFinishFocusNotify, destObject as GameFinishFocusNotify);
                                        break;
                                case 554 : //GameStartFocusNotify
                                        GameStartFocusNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GameStartFocusNotify, destObject as GameStartFocusNotify);
                                        break;
                                case 555 : //DemoGameVideo
                                        // DemoGameVideo (555) and ExampleGameVideo (556) come from
                                        // demo.dto, the only demo namespace imported. Each has its
                                        // own converter.
                                        DemoGameVideoConverter.fillInto(srcObject as com.obrevel.xy.modules.demo.dto.DemoGameVideo, destObject as DemoGameVideo);
                                        break;
                                case 556 : //ExampleGameVideo
                                        ExampleGameVideoConverter.fillInto(srcObject as com.obrevel.xy.modules.demo.dto.ExampleGameVideo, destObject as ExampleGameVideo);
                                        break;
                                case 557 : //ActivityLogicType
                                        ActivityLogicTypeConverter.fillInto(srcObject as com.obrevel.xy.modules.receive.data.ActivityLogicType, destObject as ActivityLogicType);
                                        break;
                                case 558 : //ActivityRewardReceiveNotify
                                        ActivityRewardReceiveNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.receive.dto.ActivityRewardReceiveNotify, destObject as ActivityRewardReceiveNotify);
                                        break;
                                case 559 : //PvpGameVideo
                                        // PvpGameVideo at 559 comes from scene.model, whereas the
                                        // other Pvp video types come from escort.dto (552),
                                        // game.dto (584), challenge.dto (633), cross.dto (754) and
                                        // com.obrevel.xy.modules.guild (784).
                                        PvpGameVideoConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.model.PvpGameVideo, destObject as PvpGameVideo);
                                        break;
                                case 560 : //PetGrowthHole
                                        // PetGrowthHole is at 560 and PetGrowthTool at 562; no
                                        // case carries 561. PlayerPetGrowthDto (573) and
                                        // PlayerPetGrowthsDto (574) come from pet.dto.
                                        PetGrowthHoleConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.data.PetGrowthHole, destObject as PetGrowthHole);
                                        break;
                                case 562 : //PetGrowthTool
                                        PetGrowthToolConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.data.PetGrowthTool, destObject as PetGrowthTool);
                                        break;
                                case 563 : //ActivityRewardItemDto
                                        // No case carries 564, so ActivityRewardItemDto at 563 is
                                        // followed by PetDrawPrize at 565.
                                        ActivityRewardItemDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.receive.dto.ActivityRewardItemDto, destObject as ActivityRewardItemDto);
                                        break;
                                case 565 : //PetDrawPrize
                                        // PetDrawPrize (565) and PetDrawQuantity (566) come from
                                        // pet.data. PetPrizeDto at 571 comes from pet.dto and has
                                        // its own converter.
                                        PetDrawPrizeConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.data.PetDrawPrize, destObject as PetDrawPrize);
                                        break;
                                case 566 : //PetDrawQuantity
                                        PetDrawQuantityConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.data.PetDrawQuantity, destObject as PetDrawQuantity);
                                        break;
                                case 567 : //PetDrawDto
                                        PetDrawDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.PetDrawDto, destObject as PetDrawDto);
                                        break;
                                case 568 : //PetDrawRecordDto
                                        PetDrawRecordDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.PetDrawRecordDto, destObject as PetDrawRecordDto);
                                        break;
                                case 569 : //PetDrawRecordListDto
                                        PetDrawRecordListDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.PetDrawRecordListDto, destObject as PetDrawRecordListDto);
                                        break;
                                case 570 : //PetDrawResultDto
                                        PetDrawResultDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.PetDrawResultDto, destObject as PetDrawResultDto);
                                        break;
                                case 571 : //PetPrizeDto
                                        // PetPrizeDto at 571 and PetDrawPrize at 565 are separate
                                        // types in different namespaces. Sending one with the
                                        // other's id gives a null source.
                                        PetPrizeDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.PetPrizeDto, destObject as PetPrizeDto);
                                        break;
                                case 572 : //PlayerPetDrawDto
                                        PlayerPetDrawDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.PlayerPetDrawDto, destObject as PlayerPetDrawDto);
                                        break;
                                case 573 : //PlayerPetGrowthDto
                                        PlayerPetGrowthDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.PlayerPetGrowthDto, destObject as PlayerPetGrowthDto);
                                        break;
                                case 574 : //PlayerPetGrowthsDto
                                        // PlayerPetGrowthsDto (574, plural) and PlayerPetGrowthDto
                                        // (573) are separate ids with separate converters.
                                        PlayerPetGrowthsDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.PlayerPetGrowthsDto, destObject as PlayerPetGrowthsDto);
                                        break;
                                case 575 : //PetDrawUpdateNotify
                                        PetDrawUpdateNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.PetDrawUpdateNotify, destObject as PetDrawUpdateNotify);
                                        break;
                                case 576 : //PetDrawResultNotify
                                        PetDrawResultNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.PetDrawResultNotify, destObject as PetDrawResultNotify);
                                        break;
                                case 577 : //TrickState
                                        // TrickState at 577 is a game.dto type; it is unrelated by
                                        // id to Trick (317) and TrickParam (318) in player.data.
                                        TrickStateConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.TrickState, destObject as TrickState);
                                        break;
                                case 578 : //PetGenealogy
                                        // PetGenealogy at 578 comes from pet.data and is converted
                                        // only through this id.
                                        PetGenealogyConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.data.PetGenealogy, destObject as PetGenealogy);
                                        break;
                                case 579 : //GameVideoLineupAction
                                        // GameVideoLineupAction at 579 joins the GameVideo*Action
                                        // family by name but has its own id and converter, apart
                                        // from the lineup dtos at 269 and 506.
                                        GameVideoLineupActionConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GameVideoLineupAction, destObject as GameVideoLineupAction);
                                        break;
                                case 580 : //ShortContingentDto
                                        // ShortContingentDto, ShortRoundSoldierDto and
                                        // ShortSoldierDto take 580 to 582. Their full forms are at
                                        // 164, 194 and 197.
                                        ShortContingentDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.ShortContingentDto, destObject as ShortContingentDto);
                                        break;
                                case 581 : //ShortRoundSoldierDto
                                        ShortRoundSoldierDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.ShortRoundSoldierDto, destObject as ShortRoundSoldierDto);
                                        break;
                                case 582 : //ShortSoldierDto
                                        ShortSoldierDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.ShortSoldierDto, destObject as ShortSoldierDto);
                                        break;
                                case 583 : //BrushBoss
                                        // BrushBoss at 583 comes from scene.data; the boss
                                        // activity types start at 694 in activitys.boss.
                                        BrushBossConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.BrushBoss, destObject as BrushBoss);
                                        break;
                                case 584 : //LogonPvpGameVideo
                                        // LogonPvpGameVideo at 584 is a game.dto type, with its
                                        // own converter apart from PvpGameVideo at 559.
                                        LogonPvpGameVideoConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.LogonPvpGameVideo, destObject as LogonPvpGameVideo);
                                        break;
                                case 585 : //MazeBornPoint
                                        // maze.data covers 585 to 588 (MazeBornPoint, MazeData,
                                        // MazeMonsterGroupData, MazeTypeData). MazeSceneDto (593)
                                        // and MazeDelayResultDto (638) come from maze.dto.
                                        MazeBornPointConverter.fillInto(srcObject as com.obrevel.xy.modules.maze.data.MazeBornPoint, destObject as MazeBornPoint);
                                        break;
                                case 586 : //MazeData
                                        MazeDataConverter.fillInto(srcObject as com.obrevel.xy.modules.maze.data.MazeData, destObject as MazeData);
                                        break;
                                case 587 : //MazeMonsterGroupData
                                        MazeMonsterGroupDataConverter.fillInto(srcObject as com.obrevel.xy.modules.maze.data.MazeMonsterGroupData, destObject as MazeMonsterGroupData);
                                        break;
                                case 588 : //MazeTypeData
                                        MazeTypeDataConverter.fillInto(srcObject as com.obrevel.xy.modules.maze.data.MazeTypeData, destObject as MazeTypeData);
                                        break;
                                case 589 : //SystemNoticeNotify_11
                                        SystemNoticeNotify_11Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_11, destObject as SystemNoticeNotify_11);
                                        break;
                                case 590 : //SystemNoticeNotify_12
                                        SystemNoticeNotify_12Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_12, destObject as SystemNoticeNotify_12);
                                        break;
                                case 591 : //SystemNoticeNotify_13
                                        SystemNoticeNotify_13Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_13, destObject as SystemNoticeNotify_13);
                                        break;
                                case 592 : //FirstDepositDto
                                        // FirstDepositDto at 592 and DepositNotify at 805 both
                                        // come from player.dto but use separate converters.
                                        FirstDepositDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.FirstDepositDto, destObject as FirstDepositDto);
                                        break;
                                case 593 : //MazeSceneDto
                                        MazeSceneDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.maze.dto.MazeSceneDto, destObject as MazeSceneDto);
                                        break;
                                case 594 : //ActivityPlayerRankDto
                                        // ActivityPlayerRankDto at 594 comes from receive.dto, not
                                        // from the rank module at 539 and 540.
                                        ActivityPlayerRankDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.receive.dto.ActivityPlayerRankDto, destObject as ActivityPlayerRankDto);
                                        break;
                                case 595 : //ChallengeInviteNotify
                                        // ChallengeInviteNotify (595) and ChallengeInviteResultDto
                                        // (596) differ from PvpInviteNotify (634) and
                                        // PvpInviteResultDto (635), even though all four come from
                                        // challenge.dto.
                                        ChallengeInviteNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.challenge.dto.ChallengeInviteNotify, destObject as ChallengeInviteNotify);
                                        break;
                                case 596 : //ChallengeInviteResultDto
                                        ChallengeInviteResultDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.challenge.dto.ChallengeInviteResultDto, destObject as ChallengeInviteResultDto);
                                        break;
                                case 597 : //PlayerConfigDto
                                        // No using directive names
                                        // com.obrevel.xy.modules.config.dto, so the bare
                                        // PlayerConfigDto here has to resolve from
                                        // com.obrevel.xy.proto or one of its enclosing namespaces,
                                        // or from an imported namespace that declares a type of
                                        // that name. DisableTalkNotify at 765 works the same way.
                                        PlayerConfigDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.config.dto.PlayerConfigDto, destObject as PlayerConfigDto);
                                        break;
                                case 598 : //HelpDesc
                                        // HelpDesc at 598 comes from pet.data even though Help
                                        // (473) comes from player.data; the two have separate ids
                                        // and converters.
                                        HelpDescConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.data.HelpDesc, destObject as HelpDesc);
                                        break;
                                case 599 : //PropsParam_37
                                        PropsParam_37Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_37, destObject as PropsParam_37);
                                        break;
                                case 600 : //PetFollowNotify
                                        // PetFollowNotify at 600 comes from pet.dto and is reached
                                        // only through this id.
                                        PetFollowNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.PetFollowNotify, destObject as PetFollowNotify);
                                        break;
                                case 601 : //ChannelShowEquipment
                                        // ChannelShowEquipment, ChannelShowPet and ChannelShowProp
                                        // take 601 to 603, all from player.dto and each with its
                                        // own converter.
                                        ChannelShowEquipmentConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.ChannelShowEquipment, destObject as ChannelShowEquipment);
                                        break;
                                case 602 : //ChannelShowPet
                                        ChannelShowPetConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.ChannelShowPet, destObject as ChannelShowPet);
                                        break;
                                case 603 : //ChannelShowProp
                                        ChannelShowPropConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.ChannelShowProp, destObject as ChannelShowProp);
                                        break;
                                case 604 : //PropsParam_38
                                        PropsParam_38Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_38, destObject as PropsParam_38);
                                        break;
                                case 605 : //PlayerUpdateNicknameNotify
                                        // PlayerUpdateNicknameNotify (605) is separate from
                                        // Nickname (301, player.data) and PlayerNickNameDto (388,
                                        // player.dto); the names also differ in case.
                                        PlayerUpdateNicknameNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.PlayerUpdateNicknameNotify, destObject as PlayerUpdateNicknameNotify);
                                        break;
                                case 606 : //NewGuyBenefitGoldConfig
                                        // NewGuyBenefitGoldConfig (606) comes from player.data and
                                        // NewGuyBenefitDto (607) from player.dto. The
                                        // NewGuyAchievement types at 679 to 683 and 689 come from
                                        // activitys.
                                        NewGuyBenefitGoldConfigConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.NewGuyBenefitGoldConfig, destObject as NewGuyBenefitGoldConfig);
                                        break;
                                case 607 : //NewGuyBenefitDto
                                        NewGuyBenefitDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.NewGuyBenefitDto, destObject as NewGuyBenefitDto);
                                        break;
                                case 608 : //LogonNotify
                                        LogonNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.LogonNotify, destObject as LogonNotify);
                                        break;
                                case 609 : //GuildPlayerContributionNotify
                                        GuildPlayerContributionNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.GuildPlayerContributionNotify, destObject as GuildPlayerContributionNotify);
                                        break;
                                case 610 : //PlayerLogonNotify
                                        PlayerLogonNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.PlayerLogonNotify, destObject as PlayerLogonNotify);
                                        break;
                                case 611 : //PlayerLogoutNotify
                                        PlayerLogoutNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.PlayerLogoutNotify, destObject as PlayerLogoutNotify);
                                        break;
                                case 612 : //TitleUnlockCondition_10
                                        // This title batch follows text order again:
                                        // TitleUnlockCondition_10 is at 612, before _4 to _9 at
                                        // 613 to 618. So _7 is 616.
                                        TitleUnlockCondition_10Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_10, destObject as TitleUnlockCondition_10);
                                        break;
                                case 613 : //TitleUnlockCondition_4
                                        TitleUnlockCondition_4Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_4, destObject as TitleUnlockCondition_4);
                                        break;
                                case 614 : //TitleUnlockCondition_5
                                        TitleUnlockCondition_5Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_5, destObject as TitleUnlockCondition_5);
                                        break;
                                case 615 : //TitleUnlockCondition_6
                                        TitleUnlockCondition_6Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_6, destObject as TitleUnlockCondition_6);
                                        break;
                                case 616 : //TitleUnlockCondition_7
                                        TitleUnlockCondition_7Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_7, destObject as TitleUnlockCondition_7);
                                        break;
                                case 617 : //TitleUnlockCondition_8
                                        TitleUnlockCondition_8Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_8, destObject as TitleUnlockCondition_8);
                                        break;
                                case 618 : //TitleUnlockCondition_9
                                        TitleUnlockCondition_9Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_9, destObject as TitleUnlockCondition_9);
                                        break;
                                case 619 : //SystemNoticeNotify_14
                                        // SystemNoticeNotify_14 at 619 sits alone; _15 is at 625,
                                        // _16 at 639 and _17 at 678.
                                        SystemNoticeNotify_14Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_14, destObject as SystemNoticeNotify_14);
                                        break;
                                case 622 : //PropsParam_39
                                        // No case carries 620 or 621, so PropsParam_39 follows
                                        // SystemNoticeNotify_14 at 622.
                                        PropsParam_39Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_39, destObject as PropsParam_39);
                                        break;
                                case 623 : //AbsorbDamageState
                                        // AbsorbDamageState at 623 comes from game.dto. It is
                                        // separate from AbsorbState at 158.
                                        AbsorbDamageStateConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.AbsorbDamageState, destObject as AbsorbDamageState);
                                        break;
                                case 624 : //TimingSystemNotice
                                        // TimingSystemNotice at 624 comes from notice.data, as
                                        // SystemNotice at 493 does, but the two have separate
                                        // converters.
                                        TimingSystemNoticeConverter.fillInto(srcObject as com.obrevel.xy.modules.notice.data.TimingSystemNotice, destObject as TimingSystemNotice);
                                        break;
                                case 625 : //SystemNoticeNotify_15
                                        SystemNoticeNotify_15Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_15, destObject as SystemNoticeNotify_15);
                                        break;
                                case 626 : //ChallengeBonus
                                        // ChallengeBonus at 626 comes from challenge.data; it is
                                        // the only challenge.data type after ChallengeRankInterval
                                        // at 131.
                                        ChallengeBonusConverter.fillInto(srcObject as com.obrevel.xy.modules.challenge.data.ChallengeBonus, destObject as ChallengeBonus);
                                        break;
                                case 627 : //PetDrawAdvanceRefreshResultDto
                                        // PetDrawAdvanceRefreshResultDto (627) and
                                        // PetDrawResultListDto (628) come from pet.dto and have
                                        // converters of their own, apart from PetDrawResultDto at
                                        // 570.
                                        PetDrawAdvanceRefreshResultDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.PetDrawAdvanceRefreshResultDto, destObject as PetDrawAdvanceRefreshResultDto);
                                        break;
                                case 628 : //PetDrawResultListDto
                                        PetDrawResultListDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.PetDrawResultListDto, destObject as PetDrawResultListDto);
                                        break;
                                case 629 : //ProvinceMap
                                        // ProvinceMap at 629 comes from scene.data, alongside
                                        // SceneMap (417) and AreaMap (461), each with its own id.
                                        ProvinceMapConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.ProvinceMap, destObject as ProvinceMap);
                                        break;
                                case 630 : //RandomShopItem
                                        // RandomShopItem (630) comes from player.data;
                                        // RandomShopDto (631) and RandomShopItemDto (632) come
                                        // from player.dto.
                                        RandomShopItemConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.RandomShopItem, destObject as RandomShopItem);
                                        break;
                                case 631 : //RandomShopDto
                                        RandomShopDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.RandomShopDto, destObject as RandomShopDto);
                                        break;
                                case 632 : //RandomShopItemDto
                                        RandomShopItemDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.RandomShopItemDto, destObject as RandomShopItemDto);
                                        break;
                                case 633 : //PvpInviteGameVideo
                                        // PvpInviteGameVideo at 633 comes from challenge.dto. It
                                        // is a separate id from ChallengeGameVideo at 140, which
                                        // comes from challenge.model.
                                        PvpInviteGameVideoConverter.fillInto(srcObject as com.obrevel.xy.modules.challenge.dto.PvpInviteGameVideo, destObject as PvpInviteGameVideo);
                                        break;
                                case 634 : //PvpInviteNotify
                                        PvpInviteNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.challenge.dto.PvpInviteNotify, destObject as PvpInviteNotify);
                                        break;
                                case 635 : //PvpInviteResultDto
                                        PvpInviteResultDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.challenge.dto.PvpInviteResultDto, destObject as PvpInviteResultDto);
                                        break;
                                case 636 : //LittleHelper
                                        // LittleHelper at 636 comes from player.data and is
                                        // unrelated by id to Help (473) and HelpDesc (598).
                                        LittleHelperConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.LittleHelper, destObject as LittleHelper);
                                        break;
                                case 637 : //SubmitCondition_32
                                        SubmitCondition_32Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_32, destObject as SubmitCondition_32);
                                        break;
                                case 638 : //MazeDelayResultDto
                                        // MazeDelayResultDto at 638 is the second maze.dto type,
                                        // after MazeSceneDto at 593.
                                        MazeDelayResultDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.maze.dto.MazeDelayResultDto, destObject as MazeDelayResultDto);
                                        break;
                                case 639 : //SystemNoticeNotify_16
                                        SystemNoticeNotify_16Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_16, destObject as SystemNoticeNotify_16);
                                        break;
                                case 640 : //DrawAction
                                        // DrawAction at 640 is a game.dto type converted
                                        // separately from DrawResult at 166.
                                        DrawActionConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.DrawAction, destObject as DrawAction);
                                        break;
                                case 641 : //FallDrawPrice
                                        // FallDrawPrice at 641 comes from player.data. It does not
                                        // share an id with the PetDraw types or the Fall* data at
                                        // 289 and 290.
                                        FallDrawPriceConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.FallDrawPrice, destObject as FallDrawPrice);
                                        break;
                                case 642 : //MonsterGrade
                                        // MonsterGrade (642) and MonsterGradeAddition (643) come
                                        // from player.data, separate from Monster at 298.
                                        MonsterGradeConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.MonsterGrade, destObject as MonsterGrade);
                                        break;
                                case 643 : //MonsterGradeAddition
                                        MonsterGradeAdditionConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.MonsterGradeAddition, destObject as MonsterGradeAddition);
                                        break;
                                case 644 : //PropsParam_40
                                        PropsParam_40Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_40, destObject as PropsParam_40);
                                        break;
                                case 645 : //GemGradeData
                                        // GemGradeData at 645 comes from player.data, while
                                        // GemAutoMixResultDto at 646 comes from pet.dto.
                                        GemGradeDataConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.GemGradeData, destObject as GemGradeData);
                                        break;
                                case 646 : //GemAutoMixResultDto
                                        GemAutoMixResultDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.GemAutoMixResultDto, destObject as GemAutoMixResultDto);
                                        break;
                                case 647 : //PropertyRarity
                                        // PropertyRarity at 647 stands apart from PropertyEffect
                                        // (302) and PropertyRefresh (303), although all three come
                                        // from player.data.
                                        PropertyRarityConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.PropertyRarity, destObject as PropertyRarity);
                                        break;
                                case 648 : //PlayerCopyListDto
                                        PlayerCopyListDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.copy.dto.PlayerCopyListDto, destObject as PlayerCopyListDto);
                                        break;
                                case 649 : //PlayerSimpleCopyDto
                                        PlayerSimpleCopyDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.copy.dto.PlayerSimpleCopyDto, destObject as PlayerSimpleCopyDto);
                                        break;
                                case 650 : //AreaMapDto
                                        // AreaMapDto (650) and AreaMapSceneDto (651) come from
                                        // scene.dto and each runs its own converter.
                                        AreaMapDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.dto.AreaMapDto, destObject as AreaMapDto);
                                        break;
                                case 651 : //AreaMapSceneDto
                                        AreaMapSceneDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.dto.AreaMapSceneDto, destObject as AreaMapSceneDto);
                                        break;
                                case 653 : //GuildHolyTree
                                        // No case carries 652. GuildHolyTree (653),
                                        // GuildHolyTreeGrowth (654) and HolyTreeEvent (655) come
                                        // from guild.data. GuildHolyTreeDto (656) and the notifies
                                        // at 657, 660 and 662 come from guild.dto.
                                        GuildHolyTreeConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.data.GuildHolyTree, destObject as GuildHolyTree);
                                        break;
                                case 654 : //GuildHolyTreeGrowth
                                        GuildHolyTreeGrowthConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.data.GuildHolyTreeGrowth, destObject as GuildHolyTreeGrowth);
                                        break;
                                case 655 : //HolyTreeEvent
                                        HolyTreeEventConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.data.HolyTreeEvent, destObject as HolyTreeEvent);
                                        break;
                                case 656 : //GuildHolyTreeDto
                                        GuildHolyTreeDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.GuildHolyTreeDto, destObject as GuildHolyTreeDto);
                                        break;
                                case 657 : //GuildHolyTreeUpGradeNotify
                                        GuildHolyTreeUpGradeNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.GuildHolyTreeUpGradeNotify, destObject as GuildHolyTreeUpGradeNotify);
                                        break;
                                case 658 : //Section
                                        // Section at 658 comes from player.data and is converted
                                        // only under this id.
                                        SectionConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.Section, destObject as Section);
                                        break;
                                case 659 : //Dress
                                        // Dress (659) and DressProp (661) come from player.data;
                                        // DressDto (663), PlayerDressDto (664) and
                                        // DressUpdateNotify (665) come from player.dto.
                                        DressConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.Dress, destObject as Dress);
                                        break;
                                case 660 : //GuildHolyTreeMatureNotify
                                        GuildHolyTreeMatureNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.GuildHolyTreeMatureNotify, destObject as GuildHolyTreeMatureNotify);
                                        break;
                                case 661 : //DressProp
                                        DressPropConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.DressProp, destObject as DressProp);
                                        break;
                                case 662 : //GuildHolytreeNofity
                                        // GuildHolytreeNofity at 662 is written with that exact
                                        // spelling and casing. It is separate from
                                        // GuildHolyTreeUpGradeNotify (657) and
                                        // GuildHolyTreeMatureNotify (660).
                                        GuildHolytreeNofityConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.GuildHolytreeNofity, destObject as GuildHolytreeNofity);
                                        break;
                                case 663 : //DressDto
                                        DressDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.DressDto, destObject as DressDto);
                                        break;
                                case 664 : //PlayerDressDto
                                        PlayerDressDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.PlayerDressDto, destObject as PlayerDressDto);
                                        break;
                                case 665 : //DressUpdateNotify
                                        DressUpdateNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.DressUpdateNotify, destObject as DressUpdateNotify);
                                        break;
                                case 666 : //PlayerBuyMallItemDto
                                        // PlayerBuyMallItemDto (666) and PlayerBuyMallItemListDto
                                        // (667) are separate ids; the list type reaches its own
                                        // converter only through 667.
                                        PlayerBuyMallItemDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.PlayerBuyMallItemDto, destObject as PlayerBuyMallItemDto);
                                        break;
                                case 667 : //PlayerBuyMallItemListDto
                                        PlayerBuyMallItemListDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.PlayerBuyMallItemListDto, destObject as PlayerBuyMallItemListDto);
                                        break;
                                case 668 : //PetPartOpenGrade
                                        // PetPartOpenGrade at 668 comes from pet.data and is
                                        // converted only through this id.
                                        PetPartOpenGradeConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.data.PetPartOpenGrade, destObject as PetPartOpenGrade);
                                        break;
                                case 670 : //ActivityUIShowNotify
                                        // No case carries 669, so ActivityUIShowNotify at 670,
                                        // from receive.dto, follows PetPartOpenGrade.
                                        ActivityUIShowNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.receive.dto.ActivityUIShowNotify, destObject as ActivityUIShowNotify);
                                        break;
                                case 671 : //PropsParam_41
                                        PropsParam_41Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_41, destObject as PropsParam_41);
                                        break;
                                case 672 : //DonateFlowerNotify
                                        // DonateFlowerNotify at 672 is the friend module's only id
                                        // outside 151 to 153.
                                        DonateFlowerNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.friend.dto.DonateFlowerNotify, destObject as DonateFlowerNotify);
                                        break;
                                case 674 : //PetQualificationDto
                                        // No case carries 673. PetQualificationDto at 674 comes
                                        // from pet.dto.
                                        PetQualificationDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.PetQualificationDto, destObject as PetQualificationDto);
                                        break;
                                case 675 : //TowerRankDto
                                        // TowerRankDto (675) and TowerRankListDto (676) come from
                                        // tower.dto, separate from the rank module and from
                                        // CrossPlayerScoreRankDto at 756.
                                        TowerRankDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.tower.dto.TowerRankDto, destObject as TowerRankDto);
                                        break;
                                case 676 : //TowerRankListDto
                                        TowerRankListDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.tower.dto.TowerRankListDto, destObject as TowerRankListDto);
                                        break;
                                case 677 : //CharmUpdateNotify
                                        // CharmUpdateNotify at 677 comes from player.dto and is
                                        // routed only by this id.
                                        CharmUpdateNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.CharmUpdateNotify, destObject as CharmUpdateNotify);
                                        break;
                                case 678 : //SystemNoticeNotify_17
                                        SystemNoticeNotify_17Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_17, destObject as SystemNoticeNotify_17);
                                        break;
                                case 679 : //NewGuyAchievement
                                        // The activitys module, not active, supplies 679 to 683
                                        // and 689: NewGuyAchievement and
                                        // NewGuyAchievementCondition from activitys.data, the rest
                                        // from activitys.dto.
                                        NewGuyAchievementConverter.fillInto(srcObject as com.obrevel.xy.modules.activitys.data.NewGuyAchievement, destObject as NewGuyAchievement);
                                        break;
                                case 680 : //NewGuyAchievementCondition
                                        NewGuyAchievementConditionConverter.fillInto(srcObject as com.obrevel.xy.modules.activitys.data.NewGuyAchievementCondition, destObject as NewGuyAchievementCondition);
                                        break;
                                case 681 : //NewGuyAchievementConditionDto
                                        NewGuyAchievementConditionDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.activitys.dto.NewGuyAchievementConditionDto, destObject as NewGuyAchievementConditionDto);
                                        break;
                                case 682 : //NewGuyAchievementDto
                                        NewGuyAchievementDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.activitys.dto.NewGuyAchievementDto, destObject as NewGuyAchievementDto);
                                        break;
                                case 683 : //PlayerNewGuyAchievementDto
                                        PlayerNewGuyAchievementDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.activitys.dto.PlayerNewGuyAchievementDto, destObject as PlayerNewGuyAchievementDto);
                                        break;
                                case 684 : //PlayerGoodsDto
                                        // Goods takes PlayerGoodsDto (684) and
                                        // PlayerGoodsExpiredNotify (685) from goods.dto, and Goods
                                        // (687) from goods.data. PointReset (686, player.data)
                                        // sits between them.
                                        PlayerGoodsDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.goods.dto.PlayerGoodsDto, destObject as PlayerGoodsDto);
                                        break;
                                case 685 : //PlayerGoodsExpiredNotify
                                        PlayerGoodsExpiredNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.goods.dto.PlayerGoodsExpiredNotify, destObject as PlayerGoodsExpiredNotify);
                                        break;
                                case 686 : //PointReset
                                        // PointReset at 686 comes from player.data; the scene
                                        // module's PointResetNotify at 431 is a different type
                                        // with its own converter.
                                        PointResetConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.PointReset, destObject as PointReset);
                                        break;
                                case 687 : //Goods
                                        GoodsConverter.fillInto(srcObject as com.obrevel.xy.modules.goods.data.Goods, destObject as Goods);
                                        break;
                                case 688 : //PetIntimateNotify
                                        // PetIntimateNotify at 688 comes from pet.dto and is
                                        // reached only under this id.
                                        PetIntimateNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.PetIntimateNotify, destObject as PetIntimateNotify);
                                        break;
                                case 689 : //NewGuyAchievementUpdateNotify
                                        NewGuyAchievementUpdateNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.activitys.dto.NewGuyAchievementUpdateNotify, destObject as NewGuyAchievementUpdateNotify);
                                        break;
                                case 690 : //SubmitCondition_33
                                        SubmitCondition_33Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_33, destObject as SubmitCondition_33);
                                        break;
                                case 691 : //Cornucopia
                                        // Cornucopia takes 691 (cornucopia.data) and 692 to 693
                                        // (cornucopia.dto), with the Body variant at 692 separate
                                        // from PlayerCornucopiaDto at 693.
                                        CornucopiaConverter.fillInto(srcObject as com.obrevel.xy.modules.cornucopia.data.Cornucopia, destObject as Cornucopia);
                                        break;
                                case 692 : //PlayerCornucopiaBodyDto
                                        PlayerCornucopiaBodyDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.cornucopia.dto.PlayerCornucopiaBodyDto, destObject as PlayerCornucopiaBodyDto);
                                        break;
                                case 693 : //PlayerCornucopiaDto
                                        PlayerCornucopiaDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.cornucopia.dto.PlayerCornucopiaDto, destObject as PlayerCornucopiaDto);
                                        break;
                                case 694 : //BossActivityEnterNotify
                                        // The boss activity types come from activitys.boss.dto at
                                        // 694 to 701, 703, 704, 706 and 708, and from
                                        // activitys.boss.data at 702 and 709.
                                        BossActivityEnterNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.activitys.boss.dto.BossActivityEnterNotify, destObject as BossActivityEnterNotify);
                                        break;
                                case 695 : //BossActivityBeginNotify
                                        BossActivityBeginNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.activitys.boss.dto.BossActivityBeginNotify, destObject as BossActivityBeginNotify);
                                        break;
                                case 696 : //BossActivityEndNotify
                                        BossActivityEndNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.activitys.boss.dto.BossActivityEndNotify, destObject as BossActivityEndNotify);
                                        break;
                                case 697 : //BossActivitySceneDto
                                        BossActivitySceneDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.activitys.boss.dto.BossActivitySceneDto, destObject as BossActivitySceneDto);
                                        break;
                                case 698 : //BossActivityInfoDto
                                        BossActivityInfoDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.activitys.boss.dto.BossActivityInfoDto, destObject as BossActivityInfoDto);
                                        break;
                                case 699 : //BossActivityTopListUpdateNotify
                                        BossActivityTopListUpdateNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.activitys.boss.dto.BossActivityTopListUpdateNotify, destObject as BossActivityTopListUpdateNotify);
                                        break;
                                case 700 : //BossUpdateNotify
                                        BossUpdateNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.activitys.boss.dto.BossUpdateNotify, destObject as BossUpdateNotify);
                                        break;
                                case 701 : //PlayerBossActivityInfoDto
                                        PlayerBossActivityInfoDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto, destObject as PlayerBossActivityInfoDto);
                                        break;
                                case 702 : //BossActivityRankBonus
                                        // BossActivityRankBonus (702, activitys.boss.data) and
                                        // GuildBattleRankBonus (789, guild.data) are separate
                                        // types in different modules.
                                        BossActivityRankBonusConverter.fillInto(srcObject as com.obrevel.xy.modules.activitys.boss.data.BossActivityRankBonus, destObject as BossActivityRankBonus);
                                        break;
                                case 703 : //BossInfoDto
                                        BossInfoDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.activitys.boss.dto.BossInfoDto, destObject as BossInfoDto);
                                        break;
                                case 704 : //BossActivityPlayerCountUpdateNotify
                                        BossActivityPlayerCountUpdateNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.activitys.boss.dto.BossActivityPlayerCountUpdateNotify, destObject as BossActivityPlayerCountUpdateNotify);
                                        break;
                                case 705 : //BossActivityPlayerGameReport
                                        // BossActivityPlayerGameReport at 705 comes from game.dto,
                                        // not from activitys.boss.dto like its neighbours.
                                        BossActivityPlayerGameReportConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.BossActivityPlayerGameReport, destObject as BossActivityPlayerGameReport);
                                        break;
                                case 706 : //BuffDto
                                        // BuffDto at 706 comes from activitys.boss.dto; it is
                                        // unrelated by id to Buffer (128) and PlayerBuffNotify
                                        // (384).
                                        BuffDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.activitys.boss.dto.BuffDto, destObject as BuffDto);
                                        break;
                                case 707 : //CatchPetTip
                                        // CatchPetTip at 707 comes from pet.data, separate from
                                        // CatchPetResult at 163 in game.dto.
                                        CatchPetTipConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.data.CatchPetTip, destObject as CatchPetTip);
                                        break;
                                case 708 : //BossActivityPveGameVideo
                                        BossActivityPveGameVideoConverter.fillInto(srcObject as com.obrevel.xy.modules.activitys.boss.dto.BossActivityPveGameVideo, destObject as BossActivityPveGameVideo);
                                        break;
                                case 709 : //BossGradeReward
                                        BossGradeRewardConverter.fillInto(srcObject as com.obrevel.xy.modules.activitys.boss.data.BossGradeReward, destObject as BossGradeReward);
                                        break;
                                case 710 : //GuildTitleNofity
                                        // GuildTitleNofity at 710 comes from player.dto, not
                                        // guild.dto, and is spelled exactly as declared.
                                        GuildTitleNofityConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.GuildTitleNofity, destObject as GuildTitleNofity);
                                        break;
                                case 711 : //SystemNoticeNotify_18
                                        SystemNoticeNotify_18Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_18, destObject as SystemNoticeNotify_18);
                                        break;
                                case 712 : //SystemNoticeNotify_19
                                        SystemNoticeNotify_19Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_19, destObject as SystemNoticeNotify_19);
                                        break;
                                case 713 : //SystemNoticeNotify_20
                                        // SystemNoticeNotify_18 to _23 take 711 to 716, so in this
                                        // run the id is 693 plus the suffix: _20 is 713.
                                        SystemNoticeNotify_20Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_20, destObject as SystemNoticeNotify_20);
                                        break;
                                case 714 : //SystemNoticeNotify_21
                                        SystemNoticeNotify_21Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_21, destObject as SystemNoticeNotify_21);
                                        break;
                                case 715 : //SystemNoticeNotify_22
                                        SystemNoticeNotify_22Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_22, destObject as SystemNoticeNotify_22);
                                        break;
                                case 716 : //SystemNoticeNotify_23
                                        SystemNoticeNotify_23Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_23, destObject as SystemNoticeNotify_23);
                                        break;
                                case 717 : //SceneBossDto
                                        // SceneBossDto at 717 comes from scene.dto, separate from
                                        // BossInfoDto at 703 in activitys.boss.dto.
                                        SceneBossDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.dto.SceneBossDto, destObject as SceneBossDto);
                                        break;
                                case 718 : //TowerAutoGameDto
                                        // TowerAutoGameDto (718), TowerAutoGameStopNotify (719),
                                        // TowerLevelUpdateNotify (720) and TowerStateUpdateNotify
                                        // (723) come from tower.dto, each with its own converter.
                                        TowerAutoGameDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.tower.dto.TowerAutoGameDto, destObject as TowerAutoGameDto);
                                        break;
                                case 719 : //TowerAutoGameStopNotify
                                        TowerAutoGameStopNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.tower.dto.TowerAutoGameStopNotify, destObject as TowerAutoGameStopNotify);
                                        break;
                                case 720 : //TowerLevelUpdateNotify
                                        TowerLevelUpdateNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.tower.dto.TowerLevelUpdateNotify, destObject as TowerLevelUpdateNotify);
                                        break;
                                case 721 : //SubmitCondition_34
                                        SubmitCondition_34Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_34, destObject as SubmitCondition_34);
                                        break;
                                case 722 : //SystemNoticeNotify_24
                                        SystemNoticeNotify_24Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_24, destObject as SystemNoticeNotify_24);
                                        break;
                                case 723 : //TowerStateUpdateNotify
                                        TowerStateUpdateNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.tower.dto.TowerStateUpdateNotify, destObject as TowerStateUpdateNotify);
                                        break;
                                case 724 : //PetCallPlatform
                                        // PetCallPlatform at 724 comes from pet.data;
                                        // PetCallResultDto at 728 comes from another namespace.
                                        PetCallPlatformConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.data.PetCallPlatform, destObject as PetCallPlatform);
                                        break;
                                case 725 : //Chapter
                                        // Chapter (725) and Journal (726) come from player.data.
                                        // JournalDto (727) and JournalNotify (729) come from
                                        // journal.dto, the only journal namespace imported.
                                        ChapterConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.Chapter, destObject as Chapter);
                                        break;
                                case 726 : //Journal
                                        JournalConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.Journal, destObject as Journal);
                                        break;
                                case 727 : //JournalDto
                                        JournalDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.journal.dto.JournalDto, destObject as JournalDto);
                                        break;
                                case 728 : //PetCallResultDto
                                        // The source here is
                                        // com.obrevel.xy.modules.pet.PetCallResultDto, directly in
                                        // the pet namespace and not in pet.dto. That namespace has
                                        // no using directive, so the bare destination name
                                        // resolves through the enclosing namespaces or another
                                        // import.
                                        PetCallResultDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.PetCallResultDto, destObject as PetCallResultDto);
                                        break;
                                case 729 : //JournalNotify
                                        JournalNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.journal.dto.JournalNotify, destObject as JournalNotify);
                                        break;
                                case 730 : //PetMount
                                        // PetMount at 730 comes from pet.data and does not go
                                        // through the mount module's converters at 251 to 258.
                                        PetMountConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.data.PetMount, destObject as PetMount);
                                        break;
                                case 731 : //PlayerPetDrawUpdateNotify
                                        PlayerPetDrawUpdateNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.PlayerPetDrawUpdateNotify, destObject as PlayerPetDrawUpdateNotify);
                                        break;
                                case 732 : //CycleRefreshRewardLevel
                                        // CycleRefreshRewardLevel (732, mission.data),
                                        // CycleRefreshMissonDto (733) and
                                        // PlayerCycleRefreshMissonDto (734, mission.dto) are
                                        // separate ids, with CycleRefreshGradeInterval at 798.
                                        CycleRefreshRewardLevelConverter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.CycleRefreshRewardLevel, destObject as CycleRefreshRewardLevel);
                                        break;
                                case 733 : //CycleRefreshMissonDto
                                        CycleRefreshMissonDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.mission.dto.CycleRefreshMissonDto, destObject as CycleRefreshMissonDto);
                                        break;
                                case 734 : //PlayerCycleRefreshMissonDto
                                        PlayerCycleRefreshMissonDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.mission.dto.PlayerCycleRefreshMissonDto, destObject as PlayerCycleRefreshMissonDto);
                                        break;
                                case 735 : //ChallengeWinStreakNotify
                                        // ChallengeWinStreakNotify at 735 and
                                        // ChallengeStreakNotify at 804 are separate challenge.dto
                                        // types with separate converters.
                                        ChallengeWinStreakNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.challenge.dto.ChallengeWinStreakNotify, destObject as ChallengeWinStreakNotify);
                                        break;
                                case 736 : //Cultivation
                                        // Cultivation (736), GodsConfig (737) and PetLevel (738)
                                        // come from pet.data; CultivationProperty (739) and
                                        // PetCultivationUpgradeNotify (740) come from pet.dto.
                                        CultivationConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.data.Cultivation, destObject as Cultivation);
                                        break;
                                case 737 : //GodsConfig
                                        GodsConfigConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.data.GodsConfig, destObject as GodsConfig);
                                        break;
                                case 738 : //PetLevel
                                        PetLevelConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.data.PetLevel, destObject as PetLevel);
                                        break;
                                case 739 : //CultivationProperty
                                        CultivationPropertyConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.CultivationProperty, destObject as CultivationProperty);
                                        break;
                                case 740 : //PetCultivationUpgradeNotify
                                        PetCultivationUpgradeNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.dto.PetCultivationUpgradeNotify, destObject as PetCultivationUpgradeNotify);
                                        break;
                                case 741 : //SubmitCondition_35
                                        // SubmitCondition_35 to _41 take 741 to 747, so in this
                                        // run the id is 706 plus the suffix: _38 is 744.
                                        SubmitCondition_35Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_35, destObject as SubmitCondition_35);
                                        break;
                                case 742 : //SubmitCondition_36
                                        SubmitCondition_36Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_36, destObject as SubmitCondition_36);
                                        break;
                                case 743 : //SubmitCondition_37
                                        SubmitCondition_37Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_37, destObject as SubmitCondition_37);
                                        break;
                                case 744 : //SubmitCondition_38
                                        SubmitCondition_38Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_38, destObject as SubmitCondition_38);
                                        break;
                                case 745 : //SubmitCondition_39
                                        SubmitCondition_39Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_39, destObject as SubmitCondition_39);
                                        break;
                                case 746 : //SubmitCondition_40
                                        SubmitCondition_40Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_40, destObject as SubmitCondition_40);
                                        break;
                                case 747 : //SubmitCondition_41
                                        SubmitCondition_41Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.SubmitCondition_41, destObject as SubmitCondition_41);
                                        break;
                                case 748 : //SimpleBattlePropertiesDto
                                        // SimpleBattlePropertiesDto at 748 comes from player.dto
                                        // and is separate from BattlePropertiesDto at 374.
                                        SimpleBattlePropertiesDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.SimpleBattlePropertiesDto, destObject as SimpleBattlePropertiesDto);
                                        break;
                                case 749 : //TrickParam_5
                                        // TrickParam_5 at 749 comes from player.data.trick like _1
                                        // to _4, but its id doesn't follow 372.
                                        TrickParam_5Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.trick.TrickParam_5, destObject as TrickParam_5);
                                        break;
                                case 750 : //SystemNoticeNotify_25
                                        SystemNoticeNotify_25Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_25, destObject as SystemNoticeNotify_25);
                                        break;
                                case 751 : //Score
                                        // Score (751) and Stair (752) come from cross.data.
                                        // CrossLobby, CrossPvpGameVideo, the rank types,
                                        // CancelCrossSignupNotify and CrossPvpBattleReport come
                                        // from cross.dto. CrossPlayerGameReport (758) comes from
                                        // game.dto.
                                        ScoreConverter.fillInto(srcObject as com.obrevel.xy.modules.cross.data.Score, destObject as Score);
                                        break;
                                case 752 : //Stair
                                        StairConverter.fillInto(srcObject as com.obrevel.xy.modules.cross.data.Stair, destObject as Stair);
                                        break;
                                case 753 : //CrossLobby
                                        CrossLobbyConverter.fillInto(srcObject as com.obrevel.xy.modules.cross.dto.CrossLobby, destObject as CrossLobby);
                                        break;
                                case 754 : //CrossPvpGameVideo
                                        // CrossPvpGameVideo (754) and CrossPvpBattleReport (760)
                                        // are separate cross.dto types. A report object sent with
                                        // 754 arrives as null unless it inherits from
                                        // CrossPvpGameVideo.
                                        CrossPvpGameVideoConverter.fillInto(srcObject as com.obrevel.xy.modules.cross.dto.CrossPvpGameVideo, destObject as CrossPvpGameVideo);
                                        break;
                                case 755 : //SystemNoticeNotify_26
                                        SystemNoticeNotify_26Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_26, destObject as SystemNoticeNotify_26);
                                        break;
                                case 756 : //CrossPlayerScoreRankDto
                                        CrossPlayerScoreRankDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.cross.dto.CrossPlayerScoreRankDto, destObject as CrossPlayerScoreRankDto);
                                        break;
                                case 757 : //CrossPlayerScoreRankList
                                        CrossPlayerScoreRankListConverter.fillInto(srcObject as com.obrevel.xy.modules.cross.dto.CrossPlayerScoreRankList, destObject as CrossPlayerScoreRankList);
                                        break;
                                case 758 : //CrossPlayerGameReport
                                        CrossPlayerGameReportConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.CrossPlayerGameReport, destObject as CrossPlayerGameReport);
                                        break;
                                case 759 : //CancelCrossSignupNotify
                                        // CancelCrossSignupNotify at 759 comes from cross.dto and
                                        // is converted only under this id.
                                        CancelCrossSignupNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.cross.dto.CancelCrossSignupNotify, destObject as CancelCrossSignupNotify);
                                        break;
                                case 760 : //CrossPvpBattleReport
                                        CrossPvpBattleReportConverter.fillInto(srcObject as com.obrevel.xy.modules.cross.dto.CrossPvpBattleReport, destObject as CrossPvpBattleReport);
                                        break;
                                case 761 : //GameDestroyNotify
                                        // GameDestroyNotify at 761 comes from game.dto, separate
                                        // from the Focus notifies at 553 and 554.
                                        GameDestroyNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GameDestroyNotify, destObject as GameDestroyNotify);
                                        break;
                                case 762 : //MallItemUpdateNotify
                                        // MallItemUpdateNotify at 762 comes from player.dto, while
                                        // MallItem at 297 comes from player.data.
                                        MallItemUpdateNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.MallItemUpdateNotify, destObject as MallItemUpdateNotify);
                                        break;
                                case 763 : //OnlineBonusData
                                        // OnlineBonusData (763) comes from activitys.data and
                                        // PlayerOnlineBonusDto (764) from activitys.dto.
                                        OnlineBonusDataConverter.fillInto(srcObject as com.obrevel.xy.modules.activitys.data.OnlineBonusData, destObject as OnlineBonusData);
                                        break;
                                case 764 : //PlayerOnlineBonusDto
                                        PlayerOnlineBonusDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.activitys.dto.PlayerOnlineBonusDto, destObject as PlayerOnlineBonusDto);
                                        break;
                                case 765 : //DisableTalkNotify
                                        // DisableTalkNotify at 765 comes from config.dto, which
                                        // has no using directive. The bare destination name is
                                        // therefore resolved by the same lookup as PlayerConfigDto
                                        // at 597.
                                        DisableTalkNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.config.dto.DisableTalkNotify, destObject as DisableTalkNotify);
                                        break;
                                case 766 : //SystemNoticeNotify_27
                                        SystemNoticeNotify_27Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_27, destObject as SystemNoticeNotify_27);
                                        break;
                                case 767 : //GameVideoTipsAction
                                        // GameVideoTipsAction at 767 joins GameVideoPlotAction
                                        // (460) and GameVideoLineupAction (579) as
                                        // GameVideo*Action types placed outside the 172 to 187
                                        // run.
                                        GameVideoTipsActionConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GameVideoTipsAction, destObject as GameVideoTipsAction);
                                        break;
                                case 769 : //GuildBattleResourceConfig
                                        // No case carries 768. Guild battle types start at 769,
                                        // with GuildBattleResourceConfig from guild.data.
                                        GuildBattleResourceConfigConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.data.GuildBattleResourceConfig, destObject as GuildBattleResourceConfig);
                                        break;
                                case 770 : //AddAllianceNotify
                                        // The alliance notifies AddAllianceNotify (770),
                                        // AllyNotify (771), DismissAllianceNotify (772) and
                                        // AllyRemoveNotify (797) come from guild.dto and each has
                                        // its own converter.
                                        AddAllianceNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.AddAllianceNotify, destObject as AddAllianceNotify);
                                        break;
                                case 771 : //AllyNotify
                                        AllyNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.AllyNotify, destObject as AllyNotify);
                                        break;
                                case 772 : //DismissAllianceNotify
                                        DismissAllianceNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.DismissAllianceNotify, destObject as DismissAllianceNotify);
                                        break;
                                case 773 : //GuildBattleBeginNotify
                                        // GuildBattleBeginNotify (773), GuildBattleEnterNotify
                                        // (774), GuildBattleEndNotify (785) and
                                        // GuildBattleCleanNotify (795) are four separate guild.dto
                                        // ids.
                                        GuildBattleBeginNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.GuildBattleBeginNotify, destObject as GuildBattleBeginNotify);
                                        break;
                                case 774 : //GuildBattleEnterNotify
                                        GuildBattleEnterNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.GuildBattleEnterNotify, destObject as GuildBattleEnterNotify);
                                        break;
                                case 775 : //GuildBattleForecast
                                        GuildBattleForecastConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.GuildBattleForecast, destObject as GuildBattleForecast);
                                        break;
                                case 776 : //GuildBattleInfoDto
                                        GuildBattleInfoDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.GuildBattleInfoDto, destObject as GuildBattleInfoDto);
                                        break;
                                case 777 : //GuildBattleSceneDto
                                        GuildBattleSceneDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.GuildBattleSceneDto, destObject as GuildBattleSceneDto);
                                        break;
                                case 778 : //SimpleGuildDto
                                        SimpleGuildDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.SimpleGuildDto, destObject as SimpleGuildDto);
                                        break;
                                case 779 : //AuthcodeResponse
                                        // AuthcodeResponse at 779 comes from player.dto and falls
                                        // in the middle of the guild battle ids; it is not a guild
                                        // type.
                                        AuthcodeResponseConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.AuthcodeResponse, destObject as AuthcodeResponse);
                                        break;
                                case 780 : //NpcResourceCollect
                                        // NpcResourceCollect at 780 comes from scene.data, and
                                        // ResourceNpcStateDto at 783 from scene.dto, even though
                                        // both sit among guild ids.
                                        NpcResourceCollectConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.NpcResourceCollect, destObject as NpcResourceCollect);
                                        break;
                                case 781 : //ResourcePointInfoDto
                                        // ResourcePointInfoDto (781), ResourceSeatDto (782),
                                        // ResourcePointUpdateNotify (786) and SeatPlayerInfoDto
                                        // (793) come from guild.dto, each routed only by its own
                                        // id.
                                        ResourcePointInfoDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.ResourcePointInfoDto, destObject as ResourcePointInfoDto);
                                        break;
                                case 782 : //ResourceSeatDto
                                        ResourceSeatDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.ResourceSeatDto, destObject as ResourceSeatDto);
                                        break;
                                case 783 : //ResourceNpcStateDto
                                        ResourceNpcStateDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.dto.ResourceNpcStateDto, destObject as ResourceNpcStateDto);
                                        break;
                                case 784 : //GuildBattlePvpGameVideo
                                        // The source here is
                                        // com.obrevel.xy.modules.guild.GuildBattlePvpGameVideo,
                                        // directly in the guild namespace and not guild.dto. That
                                        // namespace is not imported, so the bare destination
                                        // resolves through the enclosing namespaces or another
                                        // import.
                                        GuildBattlePvpGameVideoConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.GuildBattlePvpGameVideo, destObject as GuildBattlePvpGameVideo);
                                        break;
                                case 785 : //GuildBattleEndNotify
                                        GuildBattleEndNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.GuildBattleEndNotify, destObject as GuildBattleEndNotify);
                                        break;
                                case 786 : //ResourcePointUpdateNotify
                                        ResourcePointUpdateNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.ResourcePointUpdateNotify, destObject as ResourcePointUpdateNotify);
                                        break;
                                case 787 : //NpcGate
                                        // NpcGate (787) comes from scene.data and GateNpcStateDto
                                        // (794) from scene.dto; both sit inside the guild battle
                                        // range by id only.
                                        NpcGateConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.data.NpcGate, destObject as NpcGate);
                                        break;
                                case 788 : //GuildBattlePvpGameReport
                                        GuildBattlePvpGameReportConverter.fillInto(srcObject as com.obrevel.xy.modules.game.dto.GuildBattlePvpGameReport, destObject as GuildBattlePvpGameReport);
                                        break;
                                case 789 : //GuildBattleRankBonus
                                        GuildBattleRankBonusConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.data.GuildBattleRankBonus, destObject as GuildBattleRankBonus);
                                        break;
                                case 790 : //PlayerGuildBattleInfoDto
                                        PlayerGuildBattleInfoDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.PlayerGuildBattleInfoDto, destObject as PlayerGuildBattleInfoDto);
                                        break;
                                case 791 : //QueueInNotify
                                        // QueueInNotify (791) and QueueOutNotify (792) come from
                                        // guild.dto. An object of either type sent with the
                                        // other's id arrives as null unless inheritance links
                                        // them.
                                        QueueInNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.QueueInNotify, destObject as QueueInNotify);
                                        break;
                                case 792 : //QueueOutNotify
                                        QueueOutNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.QueueOutNotify, destObject as QueueOutNotify);
                                        break;
                                case 793 : //SeatPlayerInfoDto
                                        SeatPlayerInfoDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.SeatPlayerInfoDto, destObject as SeatPlayerInfoDto);
                                        break;
                                case 794 : //GateNpcStateDto
                                        GateNpcStateDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.scene.dto.GateNpcStateDto, destObject as GateNpcStateDto);
                                        break;
                                case 795 : //GuildBattleCleanNotify
                                        GuildBattleCleanNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.GuildBattleCleanNotify, destObject as GuildBattleCleanNotify);
                                        break;
                                case 796 : //PlayerCollectResultNotify
                                        // PlayerCollectResultNotify at 796 comes from guild.dto
                                        // and is converted only under this id.
                                        PlayerCollectResultNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.PlayerCollectResultNotify, destObject as PlayerCollectResultNotify);
                                        break;
                                case 797 : //AllyRemoveNotify
                                        AllyRemoveNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.guild.dto.AllyRemoveNotify, destObject as AllyRemoveNotify);
                                        break;
                                case 798 : //CycleRefreshGradeInterval
                                        // CycleRefreshGradeInterval at 798 comes from
                                        // mission.data, separate from the other CycleRefresh types
                                        // at 732 to 734.
                                        CycleRefreshGradeIntervalConverter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.CycleRefreshGradeInterval, destObject as CycleRefreshGradeInterval);
                                        break;
                                case 799 : //GameOnHookTimesUpdNotify
                                        // GameOnHookTimesUpdNotify (799) and PlayerGameOnHookDto
                                        // (800) come from gameonhook.dto. They are distinct from
                                        // OnHookTimesUpdNotify (259) and PlayerOnHookDto (260) in
                                        // onhook.dto.
                                        GameOnHookTimesUpdNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.gameonhook.dto.GameOnHookTimesUpdNotify, destObject as GameOnHookTimesUpdNotify);
                                        break;
                                case 800 : //PlayerGameOnHookDto
                                        PlayerGameOnHookDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.gameonhook.dto.PlayerGameOnHookDto, destObject as PlayerGameOnHookDto);
                                        break;
                                case 801 : //PropsParam_42
                                        // PropsParam_42 at 801 is the highest PropsParam suffix in
                                        // the switch. Like the others it comes from
                                        // player.data.props.
                                        PropsParam_42Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.props.PropsParam_42, destObject as PropsParam_42);
                                        break;
                                case 802 : //GameUIUp
                                        // GameUIUp at 802 is a game.data type, far from the main
                                        // game.data block at 154 to 157.
                                        GameUIUpConverter.fillInto(srcObject as com.obrevel.xy.modules.game.data.GameUIUp, destObject as GameUIUp);
                                        break;
                                case 803 : //EquipmentRefine
                                        // EquipmentRefine at 803 comes from player.data, next to
                                        // the other Equipment data types only by name.
                                        EquipmentRefineConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.EquipmentRefine, destObject as EquipmentRefine);
                                        break;
                                case 804 : //ChallengeStreakNotify
                                        ChallengeStreakNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.challenge.dto.ChallengeStreakNotify, destObject as ChallengeStreakNotify);
                                        break;
                                case 805 : //DepositNotify
                                        // DepositNotify at 805 comes from player.dto.
                                        // FirstDepositDto (592) is a separate type with its own
                                        // converter.
                                        DepositNotifyConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.DepositNotify, destObject as DepositNotify);
                                        break;
                                case 806 : //SystemNoticeNotify_28
                                        SystemNoticeNotify_28Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_28, destObject as SystemNoticeNotify_28);
                                        break;
                                case 807 : //SystemNoticeNotify_29
                                        SystemNoticeNotify_29Converter.fillInto(srcObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_29, destObject as SystemNoticeNotify_29);
                                        break;
                                case 809 : //GradeReward
                                        // No case carries 808. GradeReward (809) comes from
                                        // player.data and PlayerGradeRewardDto (810) from
                                        // player.dto.
                                        GradeRewardConverter.fillInto(srcObject as com.obrevel.xy.modules.player.data.GradeReward, destObject as GradeReward);
                                        break;
                                case 810 : //PlayerGradeRewardDto
                                        PlayerGradeRewardDtoConverter.fillInto(srcObject as com.obrevel.xy.modules.player.dto.PlayerGradeRewardDto, destObject as PlayerGradeRewardDto);
                                        break;
                                case 811 : //AcceptCondition_8
                                        // AcceptCondition_8 at 811 is far from AcceptCondition_7
                                        // at 512; both come from mission.data.
                                        AcceptCondition_8Converter.fillInto(srcObject as com.obrevel.xy.modules.mission.data.AcceptCondition_8, destObject as AcceptCondition_8);
                                        break;
                                case 812 : //SkillParam_22
                                        // SkillParam_22 and _23 take 812 and 813, the last
                                        // SkillParam_n ids in the switch.
                                        SkillParam_22Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.skill.SkillParam_22, destObject as SkillParam_22);
                                        break;
                                case 813 : //SkillParam_23
                                        SkillParam_23Converter.fillInto(srcObject as com.obrevel.xy.modules.player.data.skill.SkillParam_23, destObject as SkillParam_23);
                                        break;
                                case 814 : //Nature
                                        // Nature at 814 comes from pet.data and is the highest id
                                        // handled; any id above 814 falls out of the switch with
                                        // nothing done.
                                        NatureConverter.fillInto(srcObject as com.obrevel.xy.modules.pet.data.Nature, destObject as Nature);
                                        break;
			}
                } catch (System.Exception ex) {
			// Unity's Debug.LogException writes the exception to the console and does not rethrow,
			// so fillInto returns as usual. Nothing here undoes what a converter did to destObject
			// before it threw.
			Debug.LogException(ex);
		}
	}
}
}

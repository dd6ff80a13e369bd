/*
 * Copies data from a proto message object into a matching game-side object, choosing the pair of
 * types by a numeric message type id. The caller passes both objects as System.Object. fillFrom
 * switches on the id, casts destObject to the game type and srcObject to the proto type with as,
 * and hands both to that type's nested converter in ProtobufConverterNet. Nothing is returned: the
 * result is whatever the converter writes into destObject. An id with no case does nothing, and
 * any exception a converter throws is caught and logged through Unity's Debug.LogException instead
 * of reaching the caller.
 */
namespace com.obrevel.xy.proto
{
	using System;
	using UnityEngine;
	using cn.gecko.broadcast;
	using cn.gecko.commons.data;
	using cn.gecko.player.data;
	using cn.gecko.player.msg;
	using com.obrevel.xy.modules;
	using com.obrevel.xy.modules.active.data;
	using com.obrevel.xy.modules.active.dto;
	using com.obrevel.xy.modules.buff.data;
	using com.obrevel.xy.modules.buff.dto;
	using com.obrevel.xy.modules.challenge.data;
	using com.obrevel.xy.modules.challenge.dto;
	using com.obrevel.xy.modules.challenge.model;
	using com.obrevel.xy.modules.copy.data;
	using com.obrevel.xy.modules.copy.dto;
	using com.obrevel.xy.modules.debris.data;
	using com.obrevel.xy.modules.debris.dto;
	using com.obrevel.xy.modules.escort.data;
	using com.obrevel.xy.modules.escort.dto;
	using com.obrevel.xy.modules.friend.dto;
	using com.obrevel.xy.modules.game.data;
	using com.obrevel.xy.modules.game.dto;
	using com.obrevel.xy.modules.guild.data;
	using com.obrevel.xy.modules.guild.dto;
	using com.obrevel.xy.modules.mail.data;
	using com.obrevel.xy.modules.mail.dto;
	using com.obrevel.xy.modules.mission.data;
	using com.obrevel.xy.modules.mission.dto;
	using com.obrevel.xy.modules.mount.data;
	using com.obrevel.xy.modules.mount.dto;
	using com.obrevel.xy.modules.onhook.dto;
	using com.obrevel.xy.modules.pet.data;
	using com.obrevel.xy.modules.pet.dto;
	using com.obrevel.xy.modules.player.data;
	using com.obrevel.xy.modules.player.data.props;
	using com.obrevel.xy.modules.player.data.skill;
	using com.obrevel.xy.modules.player.data.talent;
	using com.obrevel.xy.modules.player.data.title;
	using com.obrevel.xy.modules.player.data.trick;
	using com.obrevel.xy.modules.player.dto;
	using com.obrevel.xy.modules.scene.data;
	using com.obrevel.xy.modules.scene.dto;
	using com.obrevel.xy.modules.tower.data;
	using com.obrevel.xy.modules.tower.dto;
	using com.obrevel.xy.modules.treasure.data;
	using com.obrevel.xy.modules.treasure.dto;
	using com.obrevel.xy.modules.player.data.authcode;
	using com.obrevel.xy.modules.player.data.question;
	using com.obrevel.xy.modules.player.dto.question;
	using com.obrevel.xy.modules.rank.data;
	using com.obrevel.xy.modules.notice.data;
	using com.obrevel.xy.modules.notice.dto;
	using com.obrevel.xy.modules.receive.data;
	using com.obrevel.xy.modules.receive.dto;
	using com.obrevel.xy.modules.demo.dto;
	using com.obrevel.xy.modules.maze.data;
	using com.obrevel.xy.modules.pet;
	using com.obrevel.xy.modules.journal.dto;
	using com.obrevel.xy.modules.activitys.boss.data;
	using com.obrevel.xy.modules.activitys.boss.dto;
	using com.obrevel.xy.modules.cross.data;
	using com.obrevel.xy.modules.cross.dto;
	using com.obrevel.xy.modules.cornucopia.data;
	using com.obrevel.xy.modules.cornucopia.dto;
	using com.obrevel.xy.modules.maze.dto;
	using com.obrevel.xy.modules.activitys.data;
	using com.obrevel.xy.modules.activitys.dto;
	using com.obrevel.xy.modules.gameonhook.dto;
	using com.obrevel.xy.modules.goods.data;
	using com.obrevel.xy.modules.goods.dto;

	public partial class ProtobufConverterNet
	{

		// fill an object
		public static void fillFrom(int message_type_id, System.Object destObject, System.Object srcObject)
		  {
    // The whole switch runs inside this try, so a failure in one converter ends only that call.
    // Control jumps to the catch, the exception is logged, and fillFrom returns normally. The
    // caller gets no signal that destObject may have been left partly filled or untouched.
    try {
      // Each case maps one integer id to one destination type and one source type. Ids run from
      // 101 to 814 with some values skipped, and there is no default branch. An id such as 230 or
      // 900 therefore matches nothing, and the method returns without touching destObject.
      switch (message_type_id) {

      
          // 初始化 ChannelMessage 对象

          case 101: // ChannelMessage
          // Worked example: fillFrom(101, dest, src), with dest a
          // cn.gecko.broadcast.ChannelMessage and src a proto.ChannelMessage, passes both objects
          // through the casts unchanged. If dest were an unrelated class, as would give null
          // instead of throwing, and the converter would receive null as its first argument.
          ProtobufConverterNet.ChannelMessageConverter.fillFrom(destObject as cn.gecko.broadcast.ChannelMessage, srcObject as proto.ChannelMessage);
          break;
        
          // 初始化 ErrorResponse 对象

          case 102: // ErrorResponse
          // Ids 101 to 105 all take their destination from cn.gecko.broadcast. Only the id picks
          // the casts. An ErrorResponse pair sent under 103 would be cast to the GeneralRequest
          // types, giving null unless those objects also derive from them.
          ProtobufConverterNet.ErrorResponseConverter.fillFrom(destObject as cn.gecko.broadcast.ErrorResponse, srcObject as proto.ErrorResponse);
          break;
        
          // 初始化 GeneralRequest 对象

          case 103: // GeneralRequest
          // In every case the destination class and the source class share a simple name and
          // differ only by namespace. The proto. prefix on the source cast is what keeps the two
          // apart.
          ProtobufConverterNet.GeneralRequestConverter.fillFrom(destObject as cn.gecko.broadcast.GeneralRequest, srcObject as proto.GeneralRequest);
          break;
        
          // 初始化 GeneralResponse 对象

          case 104: // GeneralResponse
          // The arguments' runtime types are never inspected beyond these as casts. A
          // GeneralResponse pair must be sent as 104, because 105 would hand it to the
          // SuccessResponse converter instead.
          ProtobufConverterNet.GeneralResponseConverter.fillFrom(destObject as cn.gecko.broadcast.GeneralResponse, srcObject as proto.GeneralResponse);
          break;
        
          // 初始化 SuccessResponse 对象

          case 105: // SuccessResponse
          // Case 105 ends the cn.gecko.broadcast group. From 106 the destinations move to
          // cn.gecko.commons.data.
          ProtobufConverterNet.SuccessResponseConverter.fillFrom(destObject as cn.gecko.broadcast.SuccessResponse, srcObject as proto.SuccessResponse);
          break;
        
          // 初始化 StaticConfig 对象

          case 106: // StaticConfig
          // Ids 106 and 107 target cn.gecko.commons.data. A null srcObject needs no special path:
          // as on null gives null, and what follows is up to StaticConfigConverter.
          ProtobufConverterNet.StaticConfigConverter.fillFrom(destObject as cn.gecko.commons.data.StaticConfig, srcObject as proto.StaticConfig);
          break;
        
          // 初始化 TraceType 对象

          case 107: // TraceType
          // TraceType at 107 ends the commons group. Ids 108 to 110 switch to item types under
          // cn.gecko.player.data.
          ProtobufConverterNet.TraceTypeConverter.fillFrom(destObject as cn.gecko.commons.data.TraceType, srcObject as proto.TraceType);
          break;
        
          // 初始化 GeneralItem 对象

          case 108: // GeneralItem
          // GeneralItem, RealItem and VirtualItem each have their own id: 108, 109 and 110. A
          // RealItem sent under 108 would cast only if its class derives from the GeneralItem
          // types, since each cast targets exactly the named class.
          ProtobufConverterNet.GeneralItemConverter.fillFrom(destObject as cn.gecko.player.data.GeneralItem, srcObject as proto.GeneralItem);
          break;
        
          // 初始化 RealItem 对象

          case 109: // RealItem
          ProtobufConverterNet.RealItemConverter.fillFrom(destObject as cn.gecko.player.data.RealItem, srcObject as proto.RealItem);
          break;
        
          // 初始化 VirtualItem 对象

          case 110: // VirtualItem
          // VirtualItem at 110 closes the cn.gecko.player.data group.
          ProtobufConverterNet.VirtualItemConverter.fillFrom(destObject as cn.gecko.player.data.VirtualItem, srcObject as proto.VirtualItem);
          break;
        
          // 初始化 BackpackCapabillityNotify 对象

          case 111: // BackpackCapabillityNotify
          // Ids 111 to 118 target cn.gecko.player.msg, the last of the cn.gecko namespaces. From
          // 119 on, every destination sits under com.obrevel.xy.modules.
          ProtobufConverterNet.BackpackCapabillityNotifyConverter.fillFrom(destObject as cn.gecko.player.msg.BackpackCapabillityNotify, srcObject as proto.BackpackCapabillityNotify);
          break;
        
          // 初始化 BackpackDto 对象

          case 112: // BackpackDto
          // BackpackDto at 112 and BackpackCapabillityNotify at 111 are separate ids with separate
          // converters. The spellings must match across the destination class, the proto class and
          // the converter name for this line to compile.
          ProtobufConverterNet.BackpackDtoConverter.fillFrom(destObject as cn.gecko.player.msg.BackpackDto, srcObject as proto.BackpackDto);
          break;
        
          // 初始化 DuplicateLoginNotify 对象

          case 113: // DuplicateLoginNotify
          ProtobufConverterNet.DuplicateLoginNotifyConverter.fillFrom(destObject as cn.gecko.player.msg.DuplicateLoginNotify, srcObject as proto.DuplicateLoginNotify);
          break;
        
          // 初始化 PackItemDto 对象

          case 114: // PackItemDto
          // PackItemDto (114), PackItemNotify (115) and ShortPackItemDto (116) are three distinct
          // cases. One converter is never reached through another's id.
          ProtobufConverterNet.PackItemDtoConverter.fillFrom(destObject as cn.gecko.player.msg.PackItemDto, srcObject as proto.PackItemDto);
          break;
        
          // 初始化 PackItemNotify 对象

          case 115: // PackItemNotify
          ProtobufConverterNet.PackItemNotifyConverter.fillFrom(destObject as cn.gecko.player.msg.PackItemNotify, srcObject as proto.PackItemNotify);
          break;
        
          // 初始化 ShortPackItemDto 对象

          case 116: // ShortPackItemDto
          ProtobufConverterNet.ShortPackItemDtoConverter.fillFrom(destObject as cn.gecko.player.msg.ShortPackItemDto, srcObject as proto.ShortPackItemDto);
          break;
        
          // 初始化 ShortcutDto 对象

          case 117: // ShortcutDto
          // ShortcutDto at 117 and ShortcutList at 118 are adjacent ids but separate conversions.
          // fillFrom does not call itself, so any handling of the list's members happens inside
          // ShortcutListConverter.
          ProtobufConverterNet.ShortcutDtoConverter.fillFrom(destObject as cn.gecko.player.msg.ShortcutDto, srcObject as proto.ShortcutDto);
          break;
        
          // 初始化 ShortcutList 对象

          case 118: // ShortcutList
          ProtobufConverterNet.ShortcutListConverter.fillFrom(destObject as cn.gecko.player.msg.ShortcutList, srcObject as proto.ShortcutList);
          break;
        
          // 初始化 DataList 对象

          case 119: // DataList
          // Ids 119 to 121 target types that sit directly in com.obrevel.xy.modules, with no
          // module sub-namespace.
          ProtobufConverterNet.DataListConverter.fillFrom(destObject as com.obrevel.xy.modules.DataList, srcObject as proto.DataList);
          break;
        
          // 初始化 DataListVersion 对象

          case 120: // DataListVersion
          ProtobufConverterNet.DataListVersionConverter.fillFrom(destObject as com.obrevel.xy.modules.DataListVersion, srcObject as proto.DataListVersion);
          break;
        
          // 初始化 XYStaticConfigs 对象

          case 121: // XYStaticConfigs
          // XYStaticConfigs at 121 is the last root-namespace type. From 122 to 442, cases follow
          // module names in alphabetical order (active, buff, challenge, copy, debris, escort,
          // friend, game, guild, mail, mission, mount, onhook, pet, player, scene, tower,
          // treasure). Within a module, data comes before dto, and type names are sorted inside
          // each namespace.
          ProtobufConverterNet.XYStaticConfigsConverter.fillFrom(destObject as com.obrevel.xy.modules.XYStaticConfigs, srcObject as proto.XYStaticConfigs);
          break;
        
          // 初始化 ActiveEvent 对象

          case 122: // ActiveEvent
          // Ids 122 to 127 cover the active module: two types from active.data, then four from
          // active.dto.
          ProtobufConverterNet.ActiveEventConverter.fillFrom(destObject as com.obrevel.xy.modules.active.data.ActiveEvent, srcObject as proto.ActiveEvent);
          break;
        
          // 初始化 ActiveProcess 对象

          case 123: // ActiveProcess
          ProtobufConverterNet.ActiveProcessConverter.fillFrom(destObject as com.obrevel.xy.modules.active.data.ActiveProcess, srcObject as proto.ActiveProcess);
          break;
        
          // 初始化 ActiveEventNotify 对象

          case 124: // ActiveEventNotify
          // ActiveEventNotify (124) and ActiveProcessNotify (125) pair with ActiveEvent (122) and
          // ActiveProcess (123) by name only. Each id still runs its own converter.
          ProtobufConverterNet.ActiveEventNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.active.dto.ActiveEventNotify, srcObject as proto.ActiveEventNotify);
          break;
        
          // 初始化 ActiveProcessNotify 对象

          case 125: // ActiveProcessNotify
          ProtobufConverterNet.ActiveProcessNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.active.dto.ActiveProcessNotify, srcObject as proto.ActiveProcessNotify);
          break;
        
          // 初始化 PlayerActiveDto 对象

          case 126: // PlayerActiveDto
          // PlayerActiveDto at 126 and PlayerActiveResetNotify at 127 end the active module. Names
          // beginning with Player sort after those beginning with Active.
          ProtobufConverterNet.PlayerActiveDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.active.dto.PlayerActiveDto, srcObject as proto.PlayerActiveDto);
          break;
        
          // 初始化 PlayerActiveResetNotify 对象

          case 127: // PlayerActiveResetNotify
          ProtobufConverterNet.PlayerActiveResetNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.active.dto.PlayerActiveResetNotify, srcObject as proto.PlayerActiveResetNotify);
          break;
        
          // 初始化 Buffer 对象

          case 128: // Buffer
          // Ids 128 to 130 cover the buff module: Buffer from buff.data, then NumberEffectDto and
          // RoundBuffState from buff.dto. The destination is written in full, so it binds to the
          // buff.data class named Buffer, and no other Buffer type can be picked.
          ProtobufConverterNet.BufferConverter.fillFrom(destObject as com.obrevel.xy.modules.buff.data.Buffer, srcObject as proto.Buffer);
          break;
        
          // 初始化 NumberEffectDto 对象

          case 129: // NumberEffectDto
          // NumberEffectDto here is a buff.dto type. NumberEffectState at 189 is a different
          // game.dto type with its own case.
          ProtobufConverterNet.NumberEffectDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.buff.dto.NumberEffectDto, srcObject as proto.NumberEffectDto);
          break;
        
          // 初始化 RoundBuffState 对象

          case 130: // RoundBuffState
          ProtobufConverterNet.RoundBuffStateConverter.fillFrom(destObject as com.obrevel.xy.modules.buff.dto.RoundBuffState, srcObject as proto.RoundBuffState);
          break;
        
          // 初始化 ChallengeRankInterval 对象

          case 131: // ChallengeRankInterval
          // Ids 131 to 140 cover the challenge module in three namespaces: challenge.data (131),
          // challenge.dto (132 to 139) and challenge.model (140). Other challenge types sit far
          // from this block, at 595, 596, 626, 633 to 635, 735 and 804.
          ProtobufConverterNet.ChallengeRankIntervalConverter.fillFrom(destObject as com.obrevel.xy.modules.challenge.data.ChallengeRankInterval, srcObject as proto.ChallengeRankInterval);
          break;
        
          // 初始化 ChallengeCountNotify 对象

          case 132: // ChallengeCountNotify
          ProtobufConverterNet.ChallengeCountNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.challenge.dto.ChallengeCountNotify, srcObject as proto.ChallengeCountNotify);
          break;
        
          // 初始化 ChallengeHeroRank 对象

          case 133: // ChallengeHeroRank
          // ChallengeHeroRank at 133 is sorted by name between ChallengeCountNotify and
          // ChallengeInfo, not grouped by purpose.
          ProtobufConverterNet.ChallengeHeroRankConverter.fillFrom(destObject as com.obrevel.xy.modules.challenge.dto.ChallengeHeroRank, srcObject as proto.ChallengeHeroRank);
          break;
        
          // 初始化 ChallengeInfo 对象

          case 134: // ChallengeInfo
          ProtobufConverterNet.ChallengeInfoConverter.fillFrom(destObject as com.obrevel.xy.modules.challenge.dto.ChallengeInfo, srcObject as proto.ChallengeInfo);
          break;
        
          // 初始化 ChallengeList 对象

          case 135: // ChallengeList
          // ChallengeList (135) and ChallengeLobby (136) are separate ids. CrossLobby at 753 is a
          // cross.dto type, not a challenge one.
          ProtobufConverterNet.ChallengeListConverter.fillFrom(destObject as com.obrevel.xy.modules.challenge.dto.ChallengeList, srcObject as proto.ChallengeList);
          break;
        
          // 初始化 ChallengeLobby 对象

          case 136: // ChallengeLobby
          ProtobufConverterNet.ChallengeLobbyConverter.fillFrom(destObject as com.obrevel.xy.modules.challenge.dto.ChallengeLobby, srcObject as proto.ChallengeLobby);
          break;
        
          // 初始化 ChallengeNotify 对象

          case 137: // ChallengeNotify
          ProtobufConverterNet.ChallengeNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.challenge.dto.ChallengeNotify, srcObject as proto.ChallengeNotify);
          break;
        
          // 初始化 ChallengePlayerDto 对象

          case 138: // ChallengePlayerDto
          // ChallengePlayerDto (138) and ChallengeRecordDto (139) close the challenge.dto run in
          // name order.
          ProtobufConverterNet.ChallengePlayerDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.challenge.dto.ChallengePlayerDto, srcObject as proto.ChallengePlayerDto);
          break;
        
          // 初始化 ChallengeRecordDto 对象

          case 139: // ChallengeRecordDto
          ProtobufConverterNet.ChallengeRecordDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.challenge.dto.ChallengeRecordDto, srcObject as proto.ChallengeRecordDto);
          break;
        
          // 初始化 ChallengeGameVideo 对象

          case 140: // ChallengeGameVideo
          // ChallengeGameVideo is the first case whose destination sits in a .model namespace.
          // Cases 436 and 559 do the same with scene.model.
          ProtobufConverterNet.ChallengeGameVideoConverter.fillFrom(destObject as com.obrevel.xy.modules.challenge.model.ChallengeGameVideo, srcObject as proto.ChallengeGameVideo);
          break;
        
          // 初始化 Copy 对象

          case 141: // Copy
          // Ids 141 to 143 cover the copy module. PlayerCopyListDto and PlayerSimpleCopyDto from
          // the same copy.dto namespace sit at 648 and 649.
          ProtobufConverterNet.CopyConverter.fillFrom(destObject as com.obrevel.xy.modules.copy.data.Copy, srcObject as proto.Copy);
          break;
        
          // 初始化 CopyPassNotify 对象

          case 142: // CopyPassNotify
          ProtobufConverterNet.CopyPassNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.copy.dto.CopyPassNotify, srcObject as proto.CopyPassNotify);
          break;
        
          // 初始化 PlayerCopyDto 对象

          case 143: // PlayerCopyDto
          // PlayerCopyDto at 143 is distinct from PlayerSimpleCopyDto at 649. A simple object sent
          // under 143 casts only if its class derives from PlayerCopyDto.
          ProtobufConverterNet.PlayerCopyDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.copy.dto.PlayerCopyDto, srcObject as proto.PlayerCopyDto);
          break;
        
          // 初始化 DebrisItem 对象

          case 144: // DebrisItem
          // Ids 144 to 147 cover debris: two debris.data types, then two debris.dto types.
          ProtobufConverterNet.DebrisItemConverter.fillFrom(destObject as com.obrevel.xy.modules.debris.data.DebrisItem, srcObject as proto.DebrisItem);
          break;
        
          // 初始化 DebrisPvpReward 对象

          case 145: // DebrisPvpReward
          ProtobufConverterNet.DebrisPvpRewardConverter.fillFrom(destObject as com.obrevel.xy.modules.debris.data.DebrisPvpReward, srcObject as proto.DebrisPvpReward);
          break;
        
          // 初始化 DebrisPvpPlayersDto 对象

          case 146: // DebrisPvpPlayersDto
          // DebrisPvpPlayersDto (146) and PlayerDebrisDto (147) sort as D before P, which fixes
          // their ids.
          ProtobufConverterNet.DebrisPvpPlayersDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.debris.dto.DebrisPvpPlayersDto, srcObject as proto.DebrisPvpPlayersDto);
          break;
        
          // 初始化 PlayerDebrisDto 对象

          case 147: // PlayerDebrisDto
          ProtobufConverterNet.PlayerDebrisDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.debris.dto.PlayerDebrisDto, srcObject as proto.PlayerDebrisDto);
          break;
        
          // 初始化 EscortTools 对象

          case 148: // EscortTools
          // Ids 148 to 150 cover escort. EscortBuffNotify and EscortRobPvpGameVideo from
          // escort.dto sit at 551 and 552.
          ProtobufConverterNet.EscortToolsConverter.fillFrom(destObject as com.obrevel.xy.modules.escort.data.EscortTools, srcObject as proto.EscortTools);
          break;
        
          // 初始化 EscortDto 对象

          case 149: // EscortDto
          // EscortDto (149) and EscortResultDto (150) are separate conversions. A result object
          // needs id 150.
          ProtobufConverterNet.EscortDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.escort.dto.EscortDto, srcObject as proto.EscortDto);
          break;
        
          // 初始化 EscortResultDto 对象

          case 150: // EscortResultDto
          ProtobufConverterNet.EscortResultDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.escort.dto.EscortResultDto, srcObject as proto.EscortResultDto);
          break;
        
          // 初始化 FriendRelationDto 对象

          case 151: // FriendRelationDto
          // Ids 151 to 153 cover friend.dto. DonateFlowerNotify from the same namespace is at 672.
          ProtobufConverterNet.FriendRelationDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.friend.dto.FriendRelationDto, srcObject as proto.FriendRelationDto);
          break;
        
          // 初始化 FriendRemoveNotify 对象

          case 152: // FriendRemoveNotify
          ProtobufConverterNet.FriendRemoveNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.friend.dto.FriendRemoveNotify, srcObject as proto.FriendRemoveNotify);
          break;
        
          // 初始化 PlayerFriendDto 对象

          case 153: // PlayerFriendDto
          // PlayerFriendDto at 153 ends the friend module.
          ProtobufConverterNet.PlayerFriendDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.friend.dto.PlayerFriendDto, srcObject as proto.PlayerFriendDto);
          break;
        
          // 初始化 GameActionSelect 对象

          case 154: // GameActionSelect
          // Ids 154 to 157 come from game.data, and 158 to 198 from game.dto, the longest
          // single-namespace run in the sorted block. The game.data types GameFactor and GameUIUp
          // sit at 450 and 802.
          ProtobufConverterNet.GameActionSelectConverter.fillFrom(destObject as com.obrevel.xy.modules.game.data.GameActionSelect, srcObject as proto.GameActionSelect);
          break;
        
          // 初始化 GameAi 对象

          case 155: // GameAi
          ProtobufConverterNet.GameAiConverter.fillFrom(destObject as com.obrevel.xy.modules.game.data.GameAi, srcObject as proto.GameAi);
          break;
        
          // 初始化 GameMap 对象

          case 156: // GameMap
          ProtobufConverterNet.GameMapConverter.fillFrom(destObject as com.obrevel.xy.modules.game.data.GameMap, srcObject as proto.GameMap);
          break;
        
          // 初始化 GameTargetSelect 对象

          case 157: // GameTargetSelect
          ProtobufConverterNet.GameTargetSelectConverter.fillFrom(destObject as com.obrevel.xy.modules.game.data.GameTargetSelect, srcObject as proto.GameTargetSelect);
          break;
        
          // 初始化 AbsorbState 对象

          case 158: // AbsorbState
          // Cases 158 to 198 are ordered by type name within game.dto. Each state or action type
          // is found near its first letter, not near related types.
          ProtobufConverterNet.AbsorbStateConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.AbsorbState, srcObject as proto.AbsorbState);
          break;
        
          // 初始化 ActionState 对象

          case 159: // ActionState
          // ActionState (159) and BatterActionState (160) sort as A before B. GameVideoAction at
          // 172 is another type with its own converter.
          ProtobufConverterNet.ActionStateConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.ActionState, srcObject as proto.ActionState);
          break;
        
          // 初始化 BatterActionState 对象

          case 160: // BatterActionState
          ProtobufConverterNet.BatterActionStateConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.BatterActionState, srcObject as proto.BatterActionState);
          break;
        
          // 初始化 BufferClearState 对象

          case 161: // BufferClearState
          // BufferClearState (161) and BufferRemoveState (162) are game.dto types.
          // BufferAiTypeClearState from the same namespace is at 464, away from this run.
          ProtobufConverterNet.BufferClearStateConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.BufferClearState, srcObject as proto.BufferClearState);
          break;
        
          // 初始化 BufferRemoveState 对象

          case 162: // BufferRemoveState
          ProtobufConverterNet.BufferRemoveStateConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.BufferRemoveState, srcObject as proto.BufferRemoveState);
          break;
        
          // 初始化 CatchPetResult 对象

          case 163: // CatchPetResult
          // CatchPetResult (163) differs from GameVideoCatchPetAction (177) and from CatchPetTip
          // (707, in pet.data). Each has its own id and converter.
          ProtobufConverterNet.CatchPetResultConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.CatchPetResult, srcObject as proto.CatchPetResult);
          break;
        
          // 初始化 ContingentDto 对象

          case 164: // ContingentDto
          // ContingentDto at 164 has a short form, ShortContingentDto, at 580. The two are
          // converted by different classes.
          ProtobufConverterNet.ContingentDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.ContingentDto, srcObject as proto.ContingentDto);
          break;
        
          // 初始化 DodgeState 对象

          case 165: // DodgeState
          ProtobufConverterNet.DodgeStateConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.DodgeState, srcObject as proto.DodgeState);
          break;
        
          // 初始化 DrawResult 对象

          case 166: // DrawResult
          // DrawResult at 166 is distinct from DrawAction at 640, although both are game.dto
          // types.
          ProtobufConverterNet.DrawResultConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.DrawResult, srcObject as proto.DrawResult);
          break;
        
          // 初始化 FleeDto 对象

          case 167: // FleeDto
          // FleeDto (167) and FleeNotify (168) are separate ids. GameVideoFleeFailedAction at 178
          // is a third, unrelated case.
          ProtobufConverterNet.FleeDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.FleeDto, srcObject as proto.FleeDto);
          break;
        
          // 初始化 FleeNotify 对象

          case 168: // FleeNotify
          ProtobufConverterNet.FleeNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.FleeNotify, srcObject as proto.FleeNotify);
          break;
        
          // 初始化 GameReport 对象

          case 169: // GameReport
          // GameReport (169) and PlayerGameReport (191) are distinct. BossActivityPlayerGameReport
          // (705), CrossPlayerGameReport (758) and GuildBattlePvpGameReport (788) share the
          // game.dto namespace but sit far from this run.
          ProtobufConverterNet.GameReportConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GameReport, srcObject as proto.GameReport);
          break;
        
          // 初始化 GameStartNotify 对象

          case 170: // GameStartNotify
          // GameStartNotify at 170 differs from GameStartFocusNotify at 554 and
          // GameFinishFocusNotify at 553.
          ProtobufConverterNet.GameStartNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GameStartNotify, srcObject as proto.GameStartNotify);
          break;
        
          // 初始化 GameVideo 对象

          case 171: // GameVideo
          // Ids 171 to 188 hold GameVideo and the GameVideo-prefixed types in name order.
          // GameVideoPlotAction (460), GameVideoLineupAction (579) and GameVideoTipsAction (767)
          // share the prefix and namespace but not this position.
          ProtobufConverterNet.GameVideoConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GameVideo, srcObject as proto.GameVideo);
          break;
        
          // 初始化 GameVideoAction 对象

          case 172: // GameVideoAction
          ProtobufConverterNet.GameVideoActionConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GameVideoAction, srcObject as proto.GameVideoAction);
          break;
        
          // 初始化 GameVideoActionTarget 对象

          case 173: // GameVideoActionTarget
          // GameVideoActionTarget (173) and GameVideoActionTrigger (174) sort Ta before Tr, which
          // sets their order.
          ProtobufConverterNet.GameVideoActionTargetConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GameVideoActionTarget, srcObject as proto.GameVideoActionTarget);
          break;
        
          // 初始化 GameVideoActionTrigger 对象

          case 174: // GameVideoActionTrigger
          ProtobufConverterNet.GameVideoActionTriggerConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GameVideoActionTrigger, srcObject as proto.GameVideoActionTrigger);
          break;
        
          // 初始化 GameVideoApplyItemAction 对象

          case 175: // GameVideoApplyItemAction
          ProtobufConverterNet.GameVideoApplyItemActionConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GameVideoApplyItemAction, srcObject as proto.GameVideoApplyItemAction);
          break;
        
          // 初始化 GameVideoBuffAction 对象

          case 176: // GameVideoBuffAction
          // GameVideoBuffAction at 176 is a game.dto type. Buffer at 128 and BuffDto at 706 live
          // in other namespaces.
          ProtobufConverterNet.GameVideoBuffActionConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GameVideoBuffAction, srcObject as proto.GameVideoBuffAction);
          break;
        
          // 初始化 GameVideoCatchPetAction 对象

          case 177: // GameVideoCatchPetAction
          ProtobufConverterNet.GameVideoCatchPetActionConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GameVideoCatchPetAction, srcObject as proto.GameVideoCatchPetAction);
          break;
        
          // 初始化 GameVideoFleeFailedAction 对象

          case 178: // GameVideoFleeFailedAction
          ProtobufConverterNet.GameVideoFleeFailedActionConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GameVideoFleeFailedAction, srcObject as proto.GameVideoFleeFailedAction);
          break;
        
          // 初始化 GameVideoGeneralAction 对象

          case 179: // GameVideoGeneralAction
          // GameVideoGeneralAction at 179 sorts before GameVideoProcess (180) because G precedes
          // P.
          ProtobufConverterNet.GameVideoGeneralActionConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GameVideoGeneralAction, srcObject as proto.GameVideoGeneralAction);
          break;
        
          // 初始化 GameVideoProcess 对象

          case 180: // GameVideoProcess
          ProtobufConverterNet.GameVideoProcessConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GameVideoProcess, srcObject as proto.GameVideoProcess);
          break;
        
          // 初始化 GameVideoPromoteDefenseAction 对象

          case 181: // GameVideoPromoteDefenseAction
          ProtobufConverterNet.GameVideoPromoteDefenseActionConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GameVideoPromoteDefenseAction, srcObject as proto.GameVideoPromoteDefenseAction);
          break;
        
          // 初始化 GameVideoReadyTrickAction 对象

          case 182: // GameVideoReadyTrickAction
          // GameVideoReadyTrickAction (182) and GameVideoRoundTrickAction (185) are separate
          // types. TrickState at 577 is another.
          ProtobufConverterNet.GameVideoReadyTrickActionConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GameVideoReadyTrickAction, srcObject as proto.GameVideoReadyTrickAction);
          break;
        
          // 初始化 GameVideoResult 对象

          case 183: // GameVideoResult
          ProtobufConverterNet.GameVideoResultConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GameVideoResult, srcObject as proto.GameVideoResult);
          break;
        
          // 初始化 GameVideoRound 对象

          case 184: // GameVideoRound
          // GameVideoRound (184) sorts before GameVideoRoundTrickAction (185) because a name that
          // is a prefix of another comes first.
          ProtobufConverterNet.GameVideoRoundConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GameVideoRound, srcObject as proto.GameVideoRound);
          break;
        
          // 初始化 GameVideoRoundTrickAction 对象

          case 185: // GameVideoRoundTrickAction
          ProtobufConverterNet.GameVideoRoundTrickActionConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GameVideoRoundTrickAction, srcObject as proto.GameVideoRoundTrickAction);
          break;
        
          // 初始化 GameVideoStateAction 对象

          case 186: // GameVideoStateAction
          ProtobufConverterNet.GameVideoStateActionConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GameVideoStateAction, srcObject as proto.GameVideoStateAction);
          break;
        
          // 初始化 GameVideoStopAction 对象

          case 187: // GameVideoStopAction
          ProtobufConverterNet.GameVideoStopActionConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GameVideoStopAction, srcObject as proto.GameVideoStopAction);
          break;
        
          // 初始化 GameVideoTargetState 对象

          case 188: // GameVideoTargetState
          // GameVideoTargetState at 188 ends the GameVideo-prefixed run of the sorted block.
          ProtobufConverterNet.GameVideoTargetStateConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GameVideoTargetState, srcObject as proto.GameVideoTargetState);
          break;
        
          // 初始化 NumberEffectState 对象

          case 189: // NumberEffectState
          // NumberEffectState at 189 is separate from NumberEffectDto at 129.
          ProtobufConverterNet.NumberEffectStateConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.NumberEffectState, srcObject as proto.NumberEffectState);
          break;
        
          // 初始化 ParrySuccessState 对象

          case 190: // ParrySuccessState
          ProtobufConverterNet.ParrySuccessStateConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.ParrySuccessState, srcObject as proto.ParrySuccessState);
          break;
        
          // 初始化 PlayerGameReport 对象

          case 191: // PlayerGameReport
          // PlayerGameReport at 191 sits by name among the P entries of game.dto, not next to
          // GameReport at 169.
          ProtobufConverterNet.PlayerGameReportConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.PlayerGameReport, srcObject as proto.PlayerGameReport);
          break;
        
          // 初始化 ProtectState 对象

          case 192: // ProtectState
          ProtobufConverterNet.ProtectStateConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.ProtectState, srcObject as proto.ProtectState);
          break;
        
          // 初始化 ReboundState 对象

          case 193: // ReboundState
          ProtobufConverterNet.ReboundStateConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.ReboundState, srcObject as proto.ReboundState);
          break;
        
          // 初始化 RoundSoldierDto 对象

          case 194: // RoundSoldierDto
          // RoundSoldierDto (194) and SoldierDto (197) have short forms at 581 and 582. Those use
          // different ids and converters.
          ProtobufConverterNet.RoundSoldierDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.RoundSoldierDto, srcObject as proto.RoundSoldierDto);
          break;
        
          // 初始化 SimpleGameVideo 对象

          case 195: // SimpleGameVideo
          // SimpleGameVideo at 195 is one of many video types spread over modules: GameVideo 171,
          // ChallengeGameVideo 140, PveGameVideo 436, TowerPveGameVideo 440, EscortRobPvpGameVideo
          // 552, DemoGameVideo 555, ExampleGameVideo 556, PvpGameVideo 559, LogonPvpGameVideo 584,
          // PvpInviteGameVideo 633, BossActivityPveGameVideo 708, CrossPvpGameVideo 754 and
          // GuildBattlePvpGameVideo 784.
          ProtobufConverterNet.SimpleGameVideoConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.SimpleGameVideo, srcObject as proto.SimpleGameVideo);
          break;
        
          // 初始化 SkillFireMpState 对象

          case 196: // SkillFireMpState
          // SkillFireMpState at 196 is a game.dto type. MpRule at 300 and MpRevertState at 479 sit
          // elsewhere.
          ProtobufConverterNet.SkillFireMpStateConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.SkillFireMpState, srcObject as proto.SkillFireMpState);
          break;
        
          // 初始化 SoldierDto 对象

          case 197: // SoldierDto
          ProtobufConverterNet.SoldierDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.SoldierDto, srcObject as proto.SoldierDto);
          break;
        
          // 初始化 SquelchState 对象

          case 198: // SquelchState
          // SquelchState at 198 ends the game.dto run, and 199 starts the guild module.
          ProtobufConverterNet.SquelchStateConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.SquelchState, srcObject as proto.SquelchState);
          break;
        
          // 初始化 GuildPosition 对象

          case 199: // GuildPosition
          // Ids 199 to 211 cover guild: two guild.data types, then eleven guild.dto types. Other
          // guild types sit at scattered ids from 609 up to 797.
          ProtobufConverterNet.GuildPositionConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.data.GuildPosition, srcObject as proto.GuildPosition);
          break;
        
          // 初始化 GuildUpGrade 对象

          case 200: // GuildUpGrade
          ProtobufConverterNet.GuildUpGradeConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.data.GuildUpGrade, srcObject as proto.GuildUpGrade);
          break;
        
          // 初始化 GuildAddPlayerNotify 对象

          case 201: // GuildAddPlayerNotify
          // GuildAddPlayerNotify (201) and GuildRemovePlayerNotify (211) are apart because the
          // cases follow name order, not meaning.
          ProtobufConverterNet.GuildAddPlayerNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.GuildAddPlayerNotify, srcObject as proto.GuildAddPlayerNotify);
          break;
        
          // 初始化 GuildApprovalPlayerDto 对象

          case 202: // GuildApprovalPlayerDto
          ProtobufConverterNet.GuildApprovalPlayerDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.GuildApprovalPlayerDto, srcObject as proto.GuildApprovalPlayerDto);
          break;
        
          // 初始化 GuildBaseDto 对象

          case 203: // GuildBaseDto
          // GuildBaseDto (203) and GuildDto (204) are separate cases. SimpleGuildDto at 778 is a
          // third.
          ProtobufConverterNet.GuildBaseDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.GuildBaseDto, srcObject as proto.GuildBaseDto);
          break;
        
          // 初始化 GuildDto 对象

          case 204: // GuildDto
          ProtobufConverterNet.GuildDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.GuildDto, srcObject as proto.GuildDto);
          break;
        
          // 初始化 GuildInvitaDto 对象

          case 205: // GuildInvitaDto
          // GuildInvitaDto (205) and GuildInvitaResultDto (206) are distinct conversions. A result
          // object needs 206.
          ProtobufConverterNet.GuildInvitaDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.GuildInvitaDto, srcObject as proto.GuildInvitaDto);
          break;
        
          // 初始化 GuildInvitaResultDto 对象

          case 206: // GuildInvitaResultDto
          ProtobufConverterNet.GuildInvitaResultDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.GuildInvitaResultDto, srcObject as proto.GuildInvitaResultDto);
          break;
        
          // 初始化 GuildListDto 对象

          case 207: // GuildListDto
          // GuildListDto at 207 is a guild.dto type and runs its own converter.
          ProtobufConverterNet.GuildListDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.GuildListDto, srcObject as proto.GuildListDto);
          break;
        
          // 初始化 GuildPlayerDto 对象

          case 208: // GuildPlayerDto
          ProtobufConverterNet.GuildPlayerDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.GuildPlayerDto, srcObject as proto.GuildPlayerDto);
          break;
        
          // 初始化 GuildPlayerPositionDto 对象

          case 209: // GuildPlayerPositionDto
          // GuildPlayerPositionDto (209) and GuildPlayerPositionUpNotify (210) are adjacent ids,
          // each with its own converter. GuildPosition at 199 is the guild.data type of a similar
          // name.
          ProtobufConverterNet.GuildPlayerPositionDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.GuildPlayerPositionDto, srcObject as proto.GuildPlayerPositionDto);
          break;
        
          // 初始化 GuildPlayerPositionUpNotify 对象

          case 210: // GuildPlayerPositionUpNotify
          ProtobufConverterNet.GuildPlayerPositionUpNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.GuildPlayerPositionUpNotify, srcObject as proto.GuildPlayerPositionUpNotify);
          break;
        
          // 初始化 GuildRemovePlayerNotify 对象

          case 211: // GuildRemovePlayerNotify
          // GuildRemovePlayerNotify at 211 ends the guild block.
          ProtobufConverterNet.GuildRemovePlayerNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.GuildRemovePlayerNotify, srcObject as proto.GuildRemovePlayerNotify);
          break;
        
          // 初始化 MailTemeplate 对象

          case 212: // MailTemeplate
          // Ids 212 to 215 cover mail: MailTemeplate from mail.data, then three mail.dto types.
          // The destination class, the proto class and the converter all use the MailTemeplate
          // spelling, so a rename must change all three.
          ProtobufConverterNet.MailTemeplateConverter.fillFrom(destObject as com.obrevel.xy.modules.mail.data.MailTemeplate, srcObject as proto.MailTemeplate);
          break;
        
          // 初始化 MailAttachmentDto 对象

          case 213: // MailAttachmentDto
          ProtobufConverterNet.MailAttachmentDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.mail.dto.MailAttachmentDto, srcObject as proto.MailAttachmentDto);
          break;
        
          // 初始化 MailDto 对象

          case 214: // MailDto
          // MailDto (214) and MailAttachmentDto (213) sort by name, so the attachment type comes
          // first.
          ProtobufConverterNet.MailDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.mail.dto.MailDto, srcObject as proto.MailDto);
          break;
        
          // 初始化 MailNotify 对象

          case 215: // MailNotify
          ProtobufConverterNet.MailNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.mail.dto.MailNotify, srcObject as proto.MailNotify);
          break;
        
          // 初始化 AcceptCondition 对象

          case 216: // AcceptCondition
          // Ids 216 to 247 are mission.data. Numbered variants sort as text, not as numbers.
          // AcceptCondition_7 (512), AcceptCondition_8 (811) and SubmitCondition_15 upward sit at
          // later ids.
          ProtobufConverterNet.AcceptConditionConverter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.AcceptCondition, srcObject as proto.AcceptCondition);
          break;
        
          // 初始化 AcceptCondition_1 对象

          case 217: // AcceptCondition_1
          // AcceptCondition_1 to _6 take ids 217 to 222 in numeric order, because no two-digit
          // suffix falls in that range.
          ProtobufConverterNet.AcceptCondition_1Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.AcceptCondition_1, srcObject as proto.AcceptCondition_1);
          break;
        
          // 初始化 AcceptCondition_2 对象

          case 218: // AcceptCondition_2
          ProtobufConverterNet.AcceptCondition_2Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.AcceptCondition_2, srcObject as proto.AcceptCondition_2);
          break;
        
          // 初始化 AcceptCondition_3 对象

          case 219: // AcceptCondition_3
          ProtobufConverterNet.AcceptCondition_3Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.AcceptCondition_3, srcObject as proto.AcceptCondition_3);
          break;
        
          // 初始化 AcceptCondition_4 对象

          case 220: // AcceptCondition_4
          ProtobufConverterNet.AcceptCondition_4Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.AcceptCondition_4, srcObject as proto.AcceptCondition_4);
          break;
        
          // 初始化 AcceptCondition_5 对象

          case 221: // AcceptCondition_5
          ProtobufConverterNet.AcceptCondition_5Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.AcceptCondition_5, srcObject as proto.AcceptCondition_5);
          break;
        
          // 初始化 AcceptCondition_6 对象

          case 222: // AcceptCondition_6
          ProtobufConverterNet.AcceptCondition_6Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.AcceptCondition_6, srcObject as proto.AcceptCondition_6);
          break;
        
          // 初始化 AcceptConditions 对象

          case 223: // AcceptConditions
          // AcceptConditions (223) sorts after every AcceptCondition_ name because the character s
          // follows _ in ordinal comparison.
          ProtobufConverterNet.AcceptConditionsConverter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.AcceptConditions, srcObject as proto.AcceptConditions);
          break;
        
          // 初始化 AcceptRewards 对象

          case 224: // AcceptRewards
          // AcceptRewards at 224 follows AcceptConditions by the same name ordering.
          ProtobufConverterNet.AcceptRewardsConverter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.AcceptRewards, srcObject as proto.AcceptRewards);
          break;
        
          // 初始化 Mission 对象

          case 225: // Mission
          // Mission at 225 precedes MissionAcceptCondition (226) through MissionTarget (229).
          // CycleMission (513) and CycleMissionType (514) share the namespace but sit later.
          ProtobufConverterNet.MissionConverter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.Mission, srcObject as proto.Mission);
          break;
        
          // 初始化 MissionAcceptCondition 对象

          case 226: // MissionAcceptCondition
          ProtobufConverterNet.MissionAcceptConditionConverter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.MissionAcceptCondition, srcObject as proto.MissionAcceptCondition);
          break;
        
          // 初始化 MissionDialog 对象

          case 227: // MissionDialog
          // MissionDialog at 227 sits between MissionAcceptCondition and MissionSubmitCondition by
          // name.
          ProtobufConverterNet.MissionDialogConverter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.MissionDialog, srcObject as proto.MissionDialog);
          break;
        
          // 初始化 MissionSubmitCondition 对象

          case 228: // MissionSubmitCondition
          ProtobufConverterNet.MissionSubmitConditionConverter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.MissionSubmitCondition, srcObject as proto.MissionSubmitCondition);
          break;
        
          // 初始化 MissionTarget 对象

          case 229: // MissionTarget
          // MissionTarget is 229 and the next case is 231. No case handles 230, so a call with
          // that id does nothing.
          ProtobufConverterNet.MissionTargetConverter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.MissionTarget, srcObject as proto.MissionTarget);
          break;
        
          // 初始化 SubmitCondition 对象

          case 231: // SubmitCondition
          // SubmitCondition at 231 starts the submit-condition run, which ends with
          // SubmitConditions at 246 and SubmitRewards at 247.
          ProtobufConverterNet.SubmitConditionConverter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition, srcObject as proto.SubmitCondition);
          break;
        
          // 初始化 SubmitCondition_1 对象

          case 232: // SubmitCondition_1
          // SubmitCondition_1 is 232 and SubmitCondition_10 is 233, because the text sort puts _10
          // before _2, which is at 238.
          ProtobufConverterNet.SubmitCondition_1Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_1, srcObject as proto.SubmitCondition_1);
          break;
        
          // 初始化 SubmitCondition_10 对象

          case 233: // SubmitCondition_10
          ProtobufConverterNet.SubmitCondition_10Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_10, srcObject as proto.SubmitCondition_10);
          break;
        
          // 初始化 SubmitCondition_11 对象

          case 234: // SubmitCondition_11
          // _11 at 234 follows _10 at 233. The two-digit suffixes _10 to _14 occupy 233 to 237.
          ProtobufConverterNet.SubmitCondition_11Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_11, srcObject as proto.SubmitCondition_11);
          break;
        
          // 初始化 SubmitCondition_12 对象

          case 235: // SubmitCondition_12
          ProtobufConverterNet.SubmitCondition_12Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_12, srcObject as proto.SubmitCondition_12);
          break;
        
          // 初始化 SubmitCondition_13 对象

          case 236: // SubmitCondition_13
          ProtobufConverterNet.SubmitCondition_13Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_13, srcObject as proto.SubmitCondition_13);
          break;
        
          // 初始化 SubmitCondition_14 对象

          case 237: // SubmitCondition_14
          // _14 at 237 is the last two-digit suffix in this run. Suffixes _15 to _41 appear at ids
          // 446 and above.
          ProtobufConverterNet.SubmitCondition_14Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_14, srcObject as proto.SubmitCondition_14);
          break;
        
          // 初始化 SubmitCondition_2 对象

          case 238: // SubmitCondition_2
          // SubmitCondition_2 at 238 resumes the single-digit suffixes after the _10 to _14 block.
          ProtobufConverterNet.SubmitCondition_2Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_2, srcObject as proto.SubmitCondition_2);
          break;
        
          // 初始化 SubmitCondition_3 对象

          case 239: // SubmitCondition_3
          ProtobufConverterNet.SubmitCondition_3Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_3, srcObject as proto.SubmitCondition_3);
          break;
        
          // 初始化 SubmitCondition_4 对象

          case 240: // SubmitCondition_4
          ProtobufConverterNet.SubmitCondition_4Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_4, srcObject as proto.SubmitCondition_4);
          break;
        
          // 初始化 SubmitCondition_5 对象

          case 241: // SubmitCondition_5
          ProtobufConverterNet.SubmitCondition_5Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_5, srcObject as proto.SubmitCondition_5);
          break;
        
          // 初始化 SubmitCondition_6 对象

          case 242: // SubmitCondition_6
          ProtobufConverterNet.SubmitCondition_6Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_6, srcObject as proto.SubmitCondition_6);
          break;
        
          // 初始化 SubmitCondition_7 对象

          case 243: // SubmitCondition_7
          // Worked lookup: _2 is at 238, so SubmitCondition_7 is 238 + 5 = 243, the id of this
          // case.
          ProtobufConverterNet.SubmitCondition_7Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_7, srcObject as proto.SubmitCondition_7);
          break;
        
          // 初始化 SubmitCondition_8 对象

          case 244: // SubmitCondition_8
          ProtobufConverterNet.SubmitCondition_8Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_8, srcObject as proto.SubmitCondition_8);
          break;
        
          // 初始化 SubmitCondition_9 对象

          case 245: // SubmitCondition_9
          // SubmitCondition_9 at 245 ends the numbered run.
          ProtobufConverterNet.SubmitCondition_9Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_9, srcObject as proto.SubmitCondition_9);
          break;
        
          // 初始化 SubmitConditions 对象

          case 246: // SubmitConditions
          // SubmitConditions (246) sorts after all SubmitCondition_ names because s follows _ in
          // ordinal order.
          ProtobufConverterNet.SubmitConditionsConverter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitConditions, srcObject as proto.SubmitConditions);
          break;
        
          // 初始化 SubmitRewards 对象

          case 247: // SubmitRewards
          // SubmitRewards at 247 closes mission.data in the sorted block.
          ProtobufConverterNet.SubmitRewardsConverter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitRewards, srcObject as proto.SubmitRewards);
          break;
        
          // 初始化 DropRewards 对象

          case 248: // DropRewards
          // Ids 248 to 250 cover mission.dto. Further mission.dto types are at 522, 523, 733 and
          // 734.
          ProtobufConverterNet.DropRewardsConverter.fillFrom(destObject as com.obrevel.xy.modules.mission.dto.DropRewards, srcObject as proto.DropRewards);
          break;
        
          // 初始化 PlayerMissionDto 对象

          case 249: // PlayerMissionDto
          ProtobufConverterNet.PlayerMissionDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.mission.dto.PlayerMissionDto, srcObject as proto.PlayerMissionDto);
          break;
        
          // 初始化 PlayerMissionList 对象

          case 250: // PlayerMissionList
          // PlayerMissionDto (249) and PlayerMissionList (250) are separate ids, each with its own
          // converter.
          ProtobufConverterNet.PlayerMissionListConverter.fillFrom(destObject as com.obrevel.xy.modules.mission.dto.PlayerMissionList, srcObject as proto.PlayerMissionList);
          break;
        
          // 初始化 MountMould 对象

          case 251: // MountMould
          // Ids 251 to 258 cover mount: four mount.data types, then four mount.dto types.
          ProtobufConverterNet.MountMouldConverter.fillFrom(destObject as com.obrevel.xy.modules.mount.data.MountMould, srcObject as proto.MountMould);
          break;
        
          // 初始化 MountMouldUnlockCondition 对象

          case 252: // MountMouldUnlockCondition
          ProtobufConverterNet.MountMouldUnlockConditionConverter.fillFrom(destObject as com.obrevel.xy.modules.mount.data.MountMouldUnlockCondition, srcObject as proto.MountMouldUnlockCondition);
          break;
        
          // 初始化 MountMouldUnlockCondition_1 对象

          case 253: // MountMouldUnlockCondition_1
          // MountMouldUnlockCondition (252) and its _1 variant (253) are separate classes with
          // separate converters. No other numbered variant of it has a case.
          ProtobufConverterNet.MountMouldUnlockCondition_1Converter.fillFrom(destObject as com.obrevel.xy.modules.mount.data.MountMouldUnlockCondition_1, srcObject as proto.MountMouldUnlockCondition_1);
          break;
        
          // 初始化 MountUpGrade 对象

          case 254: // MountUpGrade
          // MountUpGrade at 254 is a mount.data type. MountUpgradeNotify at 257, spelled
          // differently, is mount.dto.
          ProtobufConverterNet.MountUpGradeConverter.fillFrom(destObject as com.obrevel.xy.modules.mount.data.MountUpGrade, srcObject as proto.MountUpGrade);
          break;
        
          // 初始化 MountExpNotify 对象

          case 255: // MountExpNotify
          // MountExpNotify (255) and MountNotify (256) sort by name, so the Exp type comes first.
          ProtobufConverterNet.MountExpNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.mount.dto.MountExpNotify, srcObject as proto.MountExpNotify);
          break;
        
          // 初始化 MountNotify 对象

          case 256: // MountNotify
          ProtobufConverterNet.MountNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.mount.dto.MountNotify, srcObject as proto.MountNotify);
          break;
        
          // 初始化 MountUpgradeNotify 对象

          case 257: // MountUpgradeNotify
          ProtobufConverterNet.MountUpgradeNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.mount.dto.MountUpgradeNotify, srcObject as proto.MountUpgradeNotify);
          break;
        
          // 初始化 PlayerMountDto 对象

          case 258: // PlayerMountDto
          // PlayerMountDto at 258 ends the mount module.
          ProtobufConverterNet.PlayerMountDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.mount.dto.PlayerMountDto, srcObject as proto.PlayerMountDto);
          break;
        
          // 初始化 OnHookTimesUpdNotify 对象

          case 259: // OnHookTimesUpdNotify
          // Ids 259 and 260 cover onhook.dto. The separate gameonhook.dto namespace has its own
          // pair at 799 and 800, with different destination types despite the similar names.
          ProtobufConverterNet.OnHookTimesUpdNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.onhook.dto.OnHookTimesUpdNotify, srcObject as proto.OnHookTimesUpdNotify);
          break;
        
          // 初始化 PlayerOnHookDto 对象

          case 260: // PlayerOnHookDto
          ProtobufConverterNet.PlayerOnHookDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.onhook.dto.PlayerOnHookDto, srcObject as proto.PlayerOnHookDto);
          break;
        
          // 初始化 Pet 对象

          case 261: // Pet
          // Ids 261 to 268 are pet.data and 269 to 283 are pet.dto. Many more pet types occupy ids
          // between 491 and 814.
          ProtobufConverterNet.PetConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.data.Pet, srcObject as proto.Pet);
          break;
        
          // 初始化 PetDegree 对象

          case 262: // PetDegree
          ProtobufConverterNet.PetDegreeConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.data.PetDegree, srcObject as proto.PetDegree);
          break;
        
          // 初始化 PetGeneralRaceCompose 对象

          case 263: // PetGeneralRaceCompose
          // PetGeneralRaceCompose (263), PetSpecialPetCompose (267) and PetSpecialRaceCompose
          // (268) are three separate classes and conversions.
          ProtobufConverterNet.PetGeneralRaceComposeConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.data.PetGeneralRaceCompose, srcObject as proto.PetGeneralRaceCompose);
          break;
        
          // 初始化 PetGrade 对象

          case 264: // PetGrade
          ProtobufConverterNet.PetGradeConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.data.PetGrade, srcObject as proto.PetGrade);
          break;
        
          // 初始化 PetPopulation 对象

          case 265: // PetPopulation
          // PetPopulation at 265 sits between PetGrade and PetSkill by name.
          ProtobufConverterNet.PetPopulationConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.data.PetPopulation, srcObject as proto.PetPopulation);
          break;
        
          // 初始化 PetSkill 对象

          case 266: // PetSkill
          // PetSkill at 266 is a pet.data type. PetSkillDto at 277 is the pet.dto type with a
          // similar name.
          ProtobufConverterNet.PetSkillConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.data.PetSkill, srcObject as proto.PetSkill);
          break;
        
          // 初始化 PetSpecialPetCompose 对象

          case 267: // PetSpecialPetCompose
          ProtobufConverterNet.PetSpecialPetComposeConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.data.PetSpecialPetCompose, srcObject as proto.PetSpecialPetCompose);
          break;
        
          // 初始化 PetSpecialRaceCompose 对象

          case 268: // PetSpecialRaceCompose
          ProtobufConverterNet.PetSpecialRaceComposeConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.data.PetSpecialRaceCompose, srcObject as proto.PetSpecialRaceCompose);
          break;
        
          // 初始化 LineupDto 对象

          case 269: // LineupDto
          // LineupDto (269) and LineupPetDto (270) have short forms ShortLineupDto (279) and
          // ShortLineupPetDto (280), and SimpleLineupPetDto is at 506. Each form is a separate id.
          ProtobufConverterNet.LineupDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.LineupDto, srcObject as proto.LineupDto);
          break;
        
          // 初始化 LineupPetDto 对象

          case 270: // LineupPetDto
          ProtobufConverterNet.LineupPetDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.LineupPetDto, srcObject as proto.LineupPetDto);
          break;
        
          // 初始化 PetAddNotify 对象

          case 271: // PetAddNotify
          // PetAddNotify (271) and PetDeleteNotify (274) are apart because the ids follow name
          // order.
          ProtobufConverterNet.PetAddNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.PetAddNotify, srcObject as proto.PetAddNotify);
          break;
        
          // 初始化 PetCageDto 对象

          case 272: // PetCageDto
          ProtobufConverterNet.PetCageDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.PetCageDto, srcObject as proto.PetCageDto);
          break;
        
          // 初始化 PetComposeResultDto 对象

          case 273: // PetComposeResultDto
          // PetComposeResultDto at 273 is a pet.dto type. The compose types it shares a name part
          // with are the pet.data cases at 263, 267 and 268.
          ProtobufConverterNet.PetComposeResultDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.PetComposeResultDto, srcObject as proto.PetComposeResultDto);
          break;
        
          // 初始化 PetDeleteNotify 对象

          case 274: // PetDeleteNotify
          ProtobufConverterNet.PetDeleteNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.PetDeleteNotify, srcObject as proto.PetDeleteNotify);
          break;
        
          // 初始化 PetDto 对象

          case 275: // PetDto
          // PetDto at 275 has short and simple forms at 544 and 281. The full converter runs only
          // for id 275.
          ProtobufConverterNet.PetDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.PetDto, srcObject as proto.PetDto);
          break;
        
          // 初始化 PetExpDto 对象

          case 276: // PetExpDto
          ProtobufConverterNet.PetExpDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.PetExpDto, srcObject as proto.PetExpDto);
          break;
        
          // 初始化 PetSkillDto 对象

          case 277: // PetSkillDto
          ProtobufConverterNet.PetSkillDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.PetSkillDto, srcObject as proto.PetSkillDto);
          break;
        
          // 初始化 PetUpgradeNotify 对象

          case 278: // PetUpgradeNotify
          // PetUpgradeNotify at 278 is separate from PetCultivationUpgradeNotify at 740.
          ProtobufConverterNet.PetUpgradeNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.PetUpgradeNotify, srcObject as proto.PetUpgradeNotify);
          break;
        
          // 初始化 ShortLineupDto 对象

          case 279: // ShortLineupDto
          ProtobufConverterNet.ShortLineupDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.ShortLineupDto, srcObject as proto.ShortLineupDto);
          break;
        
          // 初始化 ShortLineupPetDto 对象

          case 280: // ShortLineupPetDto
          ProtobufConverterNet.ShortLineupPetDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.ShortLineupPetDto, srcObject as proto.ShortLineupPetDto);
          break;
        
          // 初始化 SimplePetDto 对象

          case 281: // SimplePetDto
          // SimplePetDto at 281 sorts after ShortLineupPetDto because Si follows Sh.
          ProtobufConverterNet.SimplePetDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.SimplePetDto, srcObject as proto.SimplePetDto);
          break;
        
          // 初始化 SkillSeriesDto 对象

          case 282: // SkillSeriesDto
          ProtobufConverterNet.SkillSeriesDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.SkillSeriesDto, srcObject as proto.SkillSeriesDto);
          break;
        
          // 初始化 StudySkillBackDto 对象

          case 283: // StudySkillBackDto
          // StudySkillBackDto at 283 ends the pet block. The next case is 285, so 284 has no case
          // and is ignored.
          ProtobufConverterNet.StudySkillBackDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.StudySkillBackDto, srcObject as proto.StudySkillBackDto);
          break;
        
          // 初始化 DefaultSkillParam 对象

          case 285: // DefaultSkillParam
          // Ids 285 to 323 are player.data, in name order from DefaultSkillParam to XYVirtualItem,
          // with no case for 320.
          ProtobufConverterNet.DefaultSkillParamConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.DefaultSkillParam, srcObject as proto.DefaultSkillParam);
          break;
        
          // 初始化 Equipment 对象

          case 286: // Equipment
          // Equipment (286) and EquipmentStar (287) are apart from EquipmentQuality (504),
          // EquipmentRefreshLock (505) and EquipmentRefine (803), which share the namespace.
          ProtobufConverterNet.EquipmentConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.Equipment, srcObject as proto.Equipment);
          break;
        
          // 初始化 EquipmentStar 对象

          case 287: // EquipmentStar
          ProtobufConverterNet.EquipmentStarConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.EquipmentStar, srcObject as proto.EquipmentStar);
          break;
        
          // 初始化 ExpGrade 对象

          case 288: // ExpGrade
          // ExpGrade at 288 is player.data, distinct from PlayerExpNotify at 386 in player.dto.
          ProtobufConverterNet.ExpGradeConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.ExpGrade, srcObject as proto.ExpGrade);
          break;
        
          // 初始化 FallGroup 对象

          case 289: // FallGroup
          // FallGroup (289) and FallItem (290) are player.data types. FallPet at 530 is pet.data,
          // and FallDrawPrice at 641 is player.data.
          ProtobufConverterNet.FallGroupConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.FallGroup, srcObject as proto.FallGroup);
          break;
        
          // 初始化 FallItem 对象

          case 290: // FallItem
          ProtobufConverterNet.FallItemConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.FallItem, srcObject as proto.FallItem);
          break;
        
          // 初始化 Fashion 对象

          case 291: // Fashion
          // Fashion at 291 is a player.data type. FashionNotify at 381 is its player.dto
          // counterpart by name, with its own converter.
          ProtobufConverterNet.FashionConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.Fashion, srcObject as proto.Fashion);
          break;
        
          // 初始化 FunctionOpen 对象

          case 292: // FunctionOpen
          ProtobufConverterNet.FunctionOpenConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.FunctionOpen, srcObject as proto.FunctionOpen);
          break;
        
          // 初始化 Gem 对象

          case 293: // Gem
          // Gem at 293 is separate from GemGradeData at 645 in the same namespace.
          ProtobufConverterNet.GemConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.Gem, srcObject as proto.Gem);
          break;
        
          // 初始化 Hero 对象

          case 294: // Hero
          ProtobufConverterNet.HeroConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.Hero, srcObject as proto.Hero);
          break;
        
          // 初始化 ItemConfig 对象

          case 295: // ItemConfig
          // ItemConfig at 295 differs from XYItem at 321 and from ItemDto at 382 in player.dto.
          ProtobufConverterNet.ItemConfigConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.ItemConfig, srcObject as proto.ItemConfig);
          break;
        
          // 初始化 LogicParamAdapter 对象

          case 296: // LogicParamAdapter
          ProtobufConverterNet.LogicParamAdapterConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.LogicParamAdapter, srcObject as proto.LogicParamAdapter);
          break;
        
          // 初始化 MallItem 对象

          case 297: // MallItem
          // MallItem at 297 is separate from MallItemUpdateNotify at 762.
          ProtobufConverterNet.MallItemConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.MallItem, srcObject as proto.MallItem);
          break;
        
          // 初始化 Monster 对象

          case 298: // Monster
          // Monster at 298 is separate from MonsterGrade and MonsterGradeAddition at 642 and 643.
          ProtobufConverterNet.MonsterConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.Monster, srcObject as proto.Monster);
          break;
        
          // 初始化 Mood 对象

          case 299: // Mood
          ProtobufConverterNet.MoodConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.Mood, srcObject as proto.Mood);
          break;
        
          // 初始化 MpRule 对象

          case 300: // MpRule
          // MpRule at 300 sits between Mood and Nickname by name.
          ProtobufConverterNet.MpRuleConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.MpRule, srcObject as proto.MpRule);
          break;
        
          // 初始化 Nickname 对象

          case 301: // Nickname
          ProtobufConverterNet.NicknameConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.Nickname, srcObject as proto.Nickname);
          break;
        
          // 初始化 PropertyEffect 对象

          case 302: // PropertyEffect
          // PropertyEffect (302) and PropertyRefresh (303) are adjacent. PropertyRarity at 647
          // shares the namespace but is far away.
          ProtobufConverterNet.PropertyEffectConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.PropertyEffect, srcObject as proto.PropertyEffect);
          break;
        
          // 初始化 PropertyRefresh 对象

          case 303: // PropertyRefresh
          ProtobufConverterNet.PropertyRefreshConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.PropertyRefresh, srcObject as proto.PropertyRefresh);
          break;
        
          // 初始化 Props 对象

          case 304: // Props
          // Props (304) and PropsParam (305) are in player.data. The numbered PropsParam_N
          // variants live one level down, in player.data.props, from 324 on.
          ProtobufConverterNet.PropsConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.Props, srcObject as proto.Props);
          break;
        
          // 初始化 PropsParam 对象

          case 305: // PropsParam
          ProtobufConverterNet.PropsParamConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.PropsParam, srcObject as proto.PropsParam);
          break;
        
          // 初始化 Race 对象

          case 306: // Race
          ProtobufConverterNet.RaceConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.Race, srcObject as proto.Race);
          break;
        
          // 初始化 Shop 对象

          case 307: // Shop
          // Shop (307) and ShopItem (308) are separate. RandomShopItem at 630 is a third
          // player.data class.
          ProtobufConverterNet.ShopConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.Shop, srcObject as proto.Shop);
          break;
        
          // 初始化 ShopItem 对象

          case 308: // ShopItem
          ProtobufConverterNet.ShopItemConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.ShopItem, srcObject as proto.ShopItem);
          break;
        
          // 初始化 Skill 对象

          case 309: // Skill
          ProtobufConverterNet.SkillConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.Skill, srcObject as proto.Skill);
          break;
        
          // 初始化 SkillParam 对象

          case 310: // SkillParam
          // SkillParam (310) is in player.data. Its numbered variants are in player.data.skill,
          // starting at 357.
          ProtobufConverterNet.SkillParamConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.SkillParam, srcObject as proto.SkillParam);
          break;
        
          // 初始化 SkillSeries 对象

          case 311: // SkillSeries
          ProtobufConverterNet.SkillSeriesConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.SkillSeries, srcObject as proto.SkillSeries);
          break;
        
          // 初始化 Suit 对象

          case 312: // Suit
          ProtobufConverterNet.SuitConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.Suit, srcObject as proto.Suit);
          break;
        
          // 初始化 Tab 对象

          case 313: // Tab
          // Tab at 313 sorts between Suit and Talent.
          ProtobufConverterNet.TabConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.Tab, srcObject as proto.Tab);
          break;
        
          // 初始化 Talent 对象

          case 314: // Talent
          ProtobufConverterNet.TalentConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.Talent, srcObject as proto.Talent);
          break;
        
          // 初始化 TalentGrade 对象

          case 315: // TalentGrade
          // TalentGrade at 315 and TalentGradeParam at 316 are separate types from Talent at 314.
          ProtobufConverterNet.TalentGradeConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.TalentGrade, srcObject as proto.TalentGrade);
          break;
        
          // 初始化 TalentGradeParam 对象

          case 316: // TalentGradeParam
          // TalentGradeParam has numbered variants in player.data.talent at 360 to 363, starting
          // from suffix _0.
          ProtobufConverterNet.TalentGradeParamConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.TalentGradeParam, srcObject as proto.TalentGradeParam);
          break;
        
          // 初始化 Trick 对象

          case 317: // Trick
          ProtobufConverterNet.TrickConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.Trick, srcObject as proto.Trick);
          break;
        
          // 初始化 TrickParam 对象

          case 318: // TrickParam
          // TrickParam at 318 has numbered variants in player.data.trick at 369 to 372 and at 749.
          ProtobufConverterNet.TrickParamConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.TrickParam, srcObject as proto.TrickParam);
          break;
        
          // 初始化 Vip 对象

          case 319: // Vip
          // Vip is 319 and XYItem is 321. Id 320 has no case and leaves destObject untouched.
          ProtobufConverterNet.VipConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.Vip, srcObject as proto.Vip);
          break;
        
          // 初始化 XYItem 对象

          case 321: // XYItem
          ProtobufConverterNet.XYItemConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.XYItem, srcObject as proto.XYItem);
          break;
        
          // 初始化 XYProperty 对象

          case 322: // XYProperty
          // XYProperty at 322 sits between XYItem and XYVirtualItem by name.
          ProtobufConverterNet.XYPropertyConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.XYProperty, srcObject as proto.XYProperty);
          break;
        
          // 初始化 XYVirtualItem 对象

          case 323: // XYVirtualItem
          // XYVirtualItem at 323 ends player.data and differs from VirtualItem at 110, which is in
          // cn.gecko.player.data.
          ProtobufConverterNet.XYVirtualItemConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.XYVirtualItem, srcObject as proto.XYVirtualItem);
          break;
        
          // 初始化 PropsParam_1 对象

          case 324: // PropsParam_1
          // Ids 324 to 356 hold PropsParam_1 to _33 in text order: _1 at 324, _10 to _19 at 325 to
          // 334, _2 at 335, _20 to _29 at 336 to 345, _3 at 346, _30 to _33 at 347 to 350, then _4
          // to _9 at 351 to 356.
          ProtobufConverterNet.PropsParam_1Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_1, srcObject as proto.PropsParam_1);
          break;
        
          // 初始化 PropsParam_10 对象

          case 325: // PropsParam_10
          ProtobufConverterNet.PropsParam_10Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_10, srcObject as proto.PropsParam_10);
          break;
        
          // 初始化 PropsParam_11 对象

          case 326: // PropsParam_11
          ProtobufConverterNet.PropsParam_11Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_11, srcObject as proto.PropsParam_11);
          break;
        
          // 初始化 PropsParam_12 对象

          case 327: // PropsParam_12
          ProtobufConverterNet.PropsParam_12Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_12, srcObject as proto.PropsParam_12);
          break;
        
          // 初始化 PropsParam_13 对象

          case 328: // PropsParam_13
          ProtobufConverterNet.PropsParam_13Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_13, srcObject as proto.PropsParam_13);
          break;
        
          // 初始化 PropsParam_14 对象

          case 329: // PropsParam_14
          // Worked lookup: _10 is at 325, so _14 is 325 + 4 = 329, this case's id.
          ProtobufConverterNet.PropsParam_14Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_14, srcObject as proto.PropsParam_14);
          break;
        
          // 初始化 PropsParam_15 对象

          case 330: // PropsParam_15
          ProtobufConverterNet.PropsParam_15Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_15, srcObject as proto.PropsParam_15);
          break;
        
          // 初始化 PropsParam_16 对象

          case 331: // PropsParam_16
          ProtobufConverterNet.PropsParam_16Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_16, srcObject as proto.PropsParam_16);
          break;
        
          // 初始化 PropsParam_17 对象

          case 332: // PropsParam_17
          ProtobufConverterNet.PropsParam_17Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_17, srcObject as proto.PropsParam_17);
          break;
        
          // 初始化 PropsParam_18 对象

          case 333: // PropsParam_18
          ProtobufConverterNet.PropsParam_18Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_18, srcObject as proto.PropsParam_18);
          break;
        
          // 初始化 PropsParam_19 对象

          case 334: // PropsParam_19
          ProtobufConverterNet.PropsParam_19Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_19, srcObject as proto.PropsParam_19);
          break;
        
          // 初始化 PropsParam_2 对象

          case 335: // PropsParam_2
          // _2 at 335 comes right after _19 at 334, as the text ordering requires.
          ProtobufConverterNet.PropsParam_2Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_2, srcObject as proto.PropsParam_2);
          break;
        
          // 初始化 PropsParam_20 对象

          case 336: // PropsParam_20
          ProtobufConverterNet.PropsParam_20Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_20, srcObject as proto.PropsParam_20);
          break;
        
          // 初始化 PropsParam_21 对象

          case 337: // PropsParam_21
          ProtobufConverterNet.PropsParam_21Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_21, srcObject as proto.PropsParam_21);
          break;
        
          // 初始化 PropsParam_22 对象

          case 338: // PropsParam_22
          ProtobufConverterNet.PropsParam_22Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_22, srcObject as proto.PropsParam_22);
          break;
        
          // 初始化 PropsParam_23 对象

          case 339: // PropsParam_23
          ProtobufConverterNet.PropsParam_23Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_23, srcObject as proto.PropsParam_23);
          break;
        
          // 初始化 PropsParam_24 对象

          case 340: // PropsParam_24
          ProtobufConverterNet.PropsParam_24Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_24, srcObject as proto.PropsParam_24);
          break;
        
          // 初始化 PropsParam_25 对象

          case 341: // PropsParam_25
          // Worked lookup: _20 is at 336, so _25 is 336 + 5 = 341, this case's id.
          ProtobufConverterNet.PropsParam_25Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_25, srcObject as proto.PropsParam_25);
          break;
        
          // 初始化 PropsParam_26 对象

          case 342: // PropsParam_26
          ProtobufConverterNet.PropsParam_26Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_26, srcObject as proto.PropsParam_26);
          break;
        
          // 初始化 PropsParam_27 对象

          case 343: // PropsParam_27
          ProtobufConverterNet.PropsParam_27Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_27, srcObject as proto.PropsParam_27);
          break;
        
          // 初始化 PropsParam_28 对象

          case 344: // PropsParam_28
          ProtobufConverterNet.PropsParam_28Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_28, srcObject as proto.PropsParam_28);
          break;
        
          // 初始化 PropsParam_29 对象

          case 345: // PropsParam_29
          ProtobufConverterNet.PropsParam_29Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_29, srcObject as proto.PropsParam_29);
          break;
        
          // 初始化 PropsParam_3 对象

          case 346: // PropsParam_3
          // _3 at 346 comes after _29 and before _30, as the text ordering requires.
          ProtobufConverterNet.PropsParam_3Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_3, srcObject as proto.PropsParam_3);
          break;
        
          // 初始化 PropsParam_30 对象

          case 347: // PropsParam_30
          ProtobufConverterNet.PropsParam_30Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_30, srcObject as proto.PropsParam_30);
          break;
        
          // 初始化 PropsParam_31 对象

          case 348: // PropsParam_31
          ProtobufConverterNet.PropsParam_31Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_31, srcObject as proto.PropsParam_31);
          break;
        
          // 初始化 PropsParam_32 对象

          case 349: // PropsParam_32
          ProtobufConverterNet.PropsParam_32Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_32, srcObject as proto.PropsParam_32);
          break;
        
          // 初始化 PropsParam_33 对象

          case 350: // PropsParam_33
          ProtobufConverterNet.PropsParam_33Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_33, srcObject as proto.PropsParam_33);
          break;
        
          // 初始化 PropsParam_4 对象

          case 351: // PropsParam_4
          // _4 at 351 starts the final single-digit stretch, after _33 at 350.
          ProtobufConverterNet.PropsParam_4Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_4, srcObject as proto.PropsParam_4);
          break;
        
          // 初始化 PropsParam_5 对象

          case 352: // PropsParam_5
          ProtobufConverterNet.PropsParam_5Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_5, srcObject as proto.PropsParam_5);
          break;
        
          // 初始化 PropsParam_6 对象

          case 353: // PropsParam_6
          ProtobufConverterNet.PropsParam_6Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_6, srcObject as proto.PropsParam_6);
          break;
        
          // 初始化 PropsParam_7 对象

          case 354: // PropsParam_7
          ProtobufConverterNet.PropsParam_7Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_7, srcObject as proto.PropsParam_7);
          break;
        
          // 初始化 PropsParam_8 对象

          case 355: // PropsParam_8
          ProtobufConverterNet.PropsParam_8Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_8, srcObject as proto.PropsParam_8);
          break;
        
          // 初始化 PropsParam_9 对象

          case 356: // PropsParam_9
          // PropsParam_9 at 356 ends this run. _34, _35 and _37 to _42 appear at 443, 492, 599,
          // 604, 622, 644, 671 and 801.
          ProtobufConverterNet.PropsParam_9Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_9, srcObject as proto.PropsParam_9);
          break;
        
          // 初始化 SkillParam_1 对象

          case 357: // SkillParam_1
          // Ids 357 to 359 are SkillParam_1 to _3 in player.data.skill. The other SkillParam
          // variants in that namespace start at 465.
          ProtobufConverterNet.SkillParam_1Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.skill.SkillParam_1, srcObject as proto.SkillParam_1);
          break;
        
          // 初始化 SkillParam_2 对象

          case 358: // SkillParam_2
          ProtobufConverterNet.SkillParam_2Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.skill.SkillParam_2, srcObject as proto.SkillParam_2);
          break;
        
          // 初始化 SkillParam_3 对象

          case 359: // SkillParam_3
          ProtobufConverterNet.SkillParam_3Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.skill.SkillParam_3, srcObject as proto.SkillParam_3);
          break;
        
          // 初始化 TalentGradeParam_0 对象

          case 360: // TalentGradeParam_0
          // Ids 360 to 363 hold TalentGradeParam_0 to _3 in player.data.talent. It is the only
          // numbered family here that begins at _0.
          ProtobufConverterNet.TalentGradeParam_0Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.talent.TalentGradeParam_0, srcObject as proto.TalentGradeParam_0);
          break;
        
          // 初始化 TalentGradeParam_1 对象

          case 361: // TalentGradeParam_1
          ProtobufConverterNet.TalentGradeParam_1Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.talent.TalentGradeParam_1, srcObject as proto.TalentGradeParam_1);
          break;
        
          // 初始化 TalentGradeParam_2 对象

          case 362: // TalentGradeParam_2
          ProtobufConverterNet.TalentGradeParam_2Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.talent.TalentGradeParam_2, srcObject as proto.TalentGradeParam_2);
          break;
        
          // 初始化 TalentGradeParam_3 对象

          case 363: // TalentGradeParam_3
          ProtobufConverterNet.TalentGradeParam_3Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.talent.TalentGradeParam_3, srcObject as proto.TalentGradeParam_3);
          break;
        
          // 初始化 Title 对象

          case 364: // Title
          // Ids 364 to 368 cover player.data.title: Title, TitleUnlockCondition and its _1 to _3
          // variants. _4 to _10 follow at 612 to 618, again in text order with _10 first.
          ProtobufConverterNet.TitleConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.title.Title, srcObject as proto.Title);
          break;
        
          // 初始化 TitleUnlockCondition 对象

          case 365: // TitleUnlockCondition
          ProtobufConverterNet.TitleUnlockConditionConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.title.TitleUnlockCondition, srcObject as proto.TitleUnlockCondition);
          break;
        
          // 初始化 TitleUnlockCondition_1 对象

          case 366: // TitleUnlockCondition_1
          ProtobufConverterNet.TitleUnlockCondition_1Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_1, srcObject as proto.TitleUnlockCondition_1);
          break;
        
          // 初始化 TitleUnlockCondition_2 对象

          case 367: // TitleUnlockCondition_2
          ProtobufConverterNet.TitleUnlockCondition_2Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_2, srcObject as proto.TitleUnlockCondition_2);
          break;
        
          // 初始化 TitleUnlockCondition_3 对象

          case 368: // TitleUnlockCondition_3
          ProtobufConverterNet.TitleUnlockCondition_3Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_3, srcObject as proto.TitleUnlockCondition_3);
          break;
        
          // 初始化 TrickParam_1 对象

          case 369: // TrickParam_1
          // Ids 369 to 372 are TrickParam_1 to _4 in player.data.trick, and TrickParam_5 is at
          // 749. The next case after 372 is 374, so 373 has no case.
          ProtobufConverterNet.TrickParam_1Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.trick.TrickParam_1, srcObject as proto.TrickParam_1);
          break;
        
          // 初始化 TrickParam_2 对象

          case 370: // TrickParam_2
          ProtobufConverterNet.TrickParam_2Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.trick.TrickParam_2, srcObject as proto.TrickParam_2);
          break;
        
          // 初始化 TrickParam_3 对象

          case 371: // TrickParam_3
          ProtobufConverterNet.TrickParam_3Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.trick.TrickParam_3, srcObject as proto.TrickParam_3);
          break;
        
          // 初始化 TrickParam_4 对象

          case 372: // TrickParam_4
          ProtobufConverterNet.TrickParam_4Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.trick.TrickParam_4, srcObject as proto.TrickParam_4);
          break;
        
          // 初始化 BattlePropertiesDto 对象

          case 374: // BattlePropertiesDto
          // Ids 374 to 401 are player.dto, in name order from BattlePropertiesDto to XYPlayerDto,
          // with no case for 391.
          ProtobufConverterNet.BattlePropertiesDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.BattlePropertiesDto, srcObject as proto.BattlePropertiesDto);
          break;
        
          // 初始化 ChannelTalk 对象

          case 375: // ChannelTalk
          // ChannelTalk at 375 is a player.dto type, separate from ChannelMessage at 101 in
          // cn.gecko.broadcast.
          ProtobufConverterNet.ChannelTalkConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.ChannelTalk, srcObject as proto.ChannelTalk);
          break;
        
          // 初始化 CheckInResultDto 对象

          case 376: // CheckInResultDto
          // CheckInResultDto (376) and PlayerCheckInDto (385) are player.dto. The check-in data
          // types CheckInAccumulate, CheckInDaily and CheckInSpecial are at 475 to 477.
          ProtobufConverterNet.CheckInResultDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.CheckInResultDto, srcObject as proto.CheckInResultDto);
          break;
        
          // 初始化 EmbedGemProertyDto 对象

          case 377: // EmbedGemProertyDto
          // The destination class, the proto class and the converter all use the
          // EmbedGemProertyDto spelling, so a rename must change all three.
          ProtobufConverterNet.EmbedGemProertyDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.EmbedGemProertyDto, srcObject as proto.EmbedGemProertyDto);
          break;
        
          // 初始化 EquipmentDto 对象

          case 378: // EquipmentDto
          // EquipmentDto (378) and EquipmentExtraDto (379) are separate conversions from the
          // player.data Equipment at 286.
          ProtobufConverterNet.EquipmentDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.EquipmentDto, srcObject as proto.EquipmentDto);
          break;
        
          // 初始化 EquipmentExtraDto 对象

          case 379: // EquipmentExtraDto
          ProtobufConverterNet.EquipmentExtraDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.EquipmentExtraDto, srcObject as proto.EquipmentExtraDto);
          break;
        
          // 初始化 ExtraPropertyDto 对象

          case 380: // ExtraPropertyDto
          ProtobufConverterNet.ExtraPropertyDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.ExtraPropertyDto, srcObject as proto.ExtraPropertyDto);
          break;
        
          // 初始化 FashionNotify 对象

          case 381: // FashionNotify
          ProtobufConverterNet.FashionNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.FashionNotify, srcObject as proto.FashionNotify);
          break;
        
          // 初始化 ItemDto 对象

          case 382: // ItemDto
          ProtobufConverterNet.ItemDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.ItemDto, srcObject as proto.ItemDto);
          break;
        
          // 初始化 PetIllustrationNotify 对象

          case 383: // PetIllustrationNotify
          // PetIllustrationNotify at 383 lives in player.dto, not in the pet namespaces.
          ProtobufConverterNet.PetIllustrationNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.PetIllustrationNotify, srcObject as proto.PetIllustrationNotify);
          break;
        
          // 初始化 PlayerBuffNotify 对象

          case 384: // PlayerBuffNotify
          // PlayerBuffNotify at 384 is player.dto, not part of the buff module at 128 to 130.
          ProtobufConverterNet.PlayerBuffNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.PlayerBuffNotify, srcObject as proto.PlayerBuffNotify);
          break;
        
          // 初始化 PlayerCheckInDto 对象

          case 385: // PlayerCheckInDto
          ProtobufConverterNet.PlayerCheckInDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.PlayerCheckInDto, srcObject as proto.PlayerCheckInDto);
          break;
        
          // 初始化 PlayerExpNotify 对象

          case 386: // PlayerExpNotify
          ProtobufConverterNet.PlayerExpNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.PlayerExpNotify, srcObject as proto.PlayerExpNotify);
          break;
        
          // 初始化 PlayerIdDto 对象

          case 387: // PlayerIdDto
          // PlayerIdDto at 387 and PlayerNickNameDto at 388 are adjacent by name.
          ProtobufConverterNet.PlayerIdDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.PlayerIdDto, srcObject as proto.PlayerIdDto);
          break;
        
          // 初始化 PlayerNickNameDto 对象

          case 388: // PlayerNickNameDto
          ProtobufConverterNet.PlayerNickNameDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.PlayerNickNameDto, srcObject as proto.PlayerNickNameDto);
          break;
        
          // 初始化 PlayerTalentBodyDto 对象

          case 389: // PlayerTalentBodyDto
          ProtobufConverterNet.PlayerTalentBodyDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.PlayerTalentBodyDto, srcObject as proto.PlayerTalentBodyDto);
          break;
        
          // 初始化 PlayerTalentDto 对象

          case 390: // PlayerTalentDto
          // PlayerTalentDto is 390 and PropsDto is 392. A call with 391 matches nothing.
          ProtobufConverterNet.PlayerTalentDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.PlayerTalentDto, srcObject as proto.PlayerTalentDto);
          break;
        
          // 初始化 PropsDto 对象

          case 392: // PropsDto
          ProtobufConverterNet.PropsDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.PropsDto, srcObject as proto.PropsDto);
          break;
        
          // 初始化 ServerTimeDto 对象

          case 393: // ServerTimeDto
          // ServerTimeDto at 393 sits between PropsDto and ShortXYPlayerDto by name.
          ProtobufConverterNet.ServerTimeDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.ServerTimeDto, srcObject as proto.ServerTimeDto);
          break;
        
          // 初始化 ShortXYPlayerDto 对象

          case 394: // ShortXYPlayerDto
          // ShortXYPlayerDto (394), SimpleXYPlayerDto (396) and XYPlayerDto (401) are three
          // separate classes and conversions.
          ProtobufConverterNet.ShortXYPlayerDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.ShortXYPlayerDto, srcObject as proto.ShortXYPlayerDto);
          break;
        
          // 初始化 ShowNotify 对象

          case 395: // ShowNotify
          ProtobufConverterNet.ShowNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.ShowNotify, srcObject as proto.ShowNotify);
          break;
        
          // 初始化 SimpleXYPlayerDto 对象

          case 396: // SimpleXYPlayerDto
          ProtobufConverterNet.SimpleXYPlayerDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.SimpleXYPlayerDto, srcObject as proto.SimpleXYPlayerDto);
          break;
        
          // 初始化 SystemNotify 对象

          case 397: // SystemNotify
          // SystemNotify at 397 is a player.dto type. SystemNotice (493) and the
          // SystemNoticeNotify_N family are in the notice namespaces.
          ProtobufConverterNet.SystemNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.SystemNotify, srcObject as proto.SystemNotify);
          break;
        
          // 初始化 TitleNotify 对象

          case 398: // TitleNotify
          ProtobufConverterNet.TitleNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.TitleNotify, srcObject as proto.TitleNotify);
          break;
        
          // 初始化 VipDto 对象

          case 399: // VipDto
          ProtobufConverterNet.VipDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.VipDto, srcObject as proto.VipDto);
          break;
        
          // 初始化 WealthNotify 对象

          case 400: // WealthNotify
          // WealthNotify at 400 sits just before XYPlayerDto, which ends player.dto in the sorted
          // block.
          ProtobufConverterNet.WealthNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.WealthNotify, srcObject as proto.WealthNotify);
          break;
        
          // 初始化 XYPlayerDto 对象

          case 401: // XYPlayerDto
          ProtobufConverterNet.XYPlayerDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.XYPlayerDto, srcObject as proto.XYPlayerDto);
          break;
        
          // 初始化 Npc 对象

          case 402: // Npc
          // Ids 402 to 420 are scene.data and 421 to 435 are scene.dto, with scene.model following
          // at 436.
          ProtobufConverterNet.NpcConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.Npc, srcObject as proto.Npc);
          break;
        
          // 初始化 NpcCollection 对象

          case 403: // NpcCollection
          // NpcCollection at 403 has parameter types NpcCollectionParam and _1 to _3 at 508 to
          // 511.
          ProtobufConverterNet.NpcCollectionConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.NpcCollection, srcObject as proto.NpcCollection);
          break;
        
          // 初始化 NpcDoubleTeleport 对象

          case 404: // NpcDoubleTeleport
          ProtobufConverterNet.NpcDoubleTeleportConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.NpcDoubleTeleport, srcObject as proto.NpcDoubleTeleport);
          break;
        
          // 初始化 NpcFunction 对象

          case 405: // NpcFunction
          ProtobufConverterNet.NpcFunctionConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.NpcFunction, srcObject as proto.NpcFunction);
          break;
        
          // 初始化 NpcGeneral 对象

          case 406: // NpcGeneral
          ProtobufConverterNet.NpcGeneralConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.NpcGeneral, srcObject as proto.NpcGeneral);
          break;
        
          // 初始化 NpcMonster 对象

          case 407: // NpcMonster
          // NpcMonster at 407 is one of the Npc-prefixed scene.data types. NpcMaze (480),
          // NpcCycleMission (516), NpcResourceCollect (780) and NpcGate (787) share the prefix at
          // later ids.
          ProtobufConverterNet.NpcMonsterConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.NpcMonster, srcObject as proto.NpcMonster);
          break;
        
          // 初始化 NpcOrnament 对象

          case 408: // NpcOrnament
          ProtobufConverterNet.NpcOrnamentConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.NpcOrnament, srcObject as proto.NpcOrnament);
          break;
        
          // 初始化 NpcPlot 对象

          case 409: // NpcPlot
          ProtobufConverterNet.NpcPlotConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.NpcPlot, srcObject as proto.NpcPlot);
          break;
        
          // 初始化 NpcRandom 对象

          case 410: // NpcRandom
          ProtobufConverterNet.NpcRandomConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.NpcRandom, srcObject as proto.NpcRandom);
          break;
        
          // 初始化 NpcSingleTeleport 对象

          case 411: // NpcSingleTeleport
          // NpcSingleTeleport (411) and NpcDoubleTeleport (404) are far apart because the cases
          // follow name order.
          ProtobufConverterNet.NpcSingleTeleportConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.NpcSingleTeleport, srcObject as proto.NpcSingleTeleport);
          break;
        
          // 初始化 NpcVariable 对象

          case 412: // NpcVariable
          ProtobufConverterNet.NpcVariableConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.NpcVariable, srcObject as proto.NpcVariable);
          break;
        
          // 初始化 Plot 对象

          case 413: // Plot
          // Plot at 413 is scene.data, and PlotMissionDto at 444 is scene.dto.
          ProtobufConverterNet.PlotConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.Plot, srcObject as proto.Plot);
          break;
        
          // 初始化 RandomTollgate 对象

          case 414: // RandomTollgate
          // RandomTollgate (414), RandomTollgateInfo (415) and RandomTollgateMissionInfo (416) are
          // separate. RandomTollgateMonster is at 452.
          ProtobufConverterNet.RandomTollgateConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.RandomTollgate, srcObject as proto.RandomTollgate);
          break;
        
          // 初始化 RandomTollgateInfo 对象

          case 415: // RandomTollgateInfo
          ProtobufConverterNet.RandomTollgateInfoConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.RandomTollgateInfo, srcObject as proto.RandomTollgateInfo);
          break;
        
          // 初始化 RandomTollgateMissionInfo 对象

          case 416: // RandomTollgateMissionInfo
          ProtobufConverterNet.RandomTollgateMissionInfoConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.RandomTollgateMissionInfo, srcObject as proto.RandomTollgateMissionInfo);
          break;
        
          // 初始化 SceneMap 对象

          case 417: // SceneMap
          // SceneMap (417), SceneWeather (418) and SceneWeatherPercent (419) are scene.data.
          // SceneWeatherNotify at 434 is scene.dto.
          ProtobufConverterNet.SceneMapConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.SceneMap, srcObject as proto.SceneMap);
          break;
        
          // 初始化 SceneWeather 对象

          case 418: // SceneWeather
          ProtobufConverterNet.SceneWeatherConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.SceneWeather, srcObject as proto.SceneWeather);
          break;
        
          // 初始化 SceneWeatherPercent 对象

          case 419: // SceneWeatherPercent
          ProtobufConverterNet.SceneWeatherPercentConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.SceneWeatherPercent, srcObject as proto.SceneWeatherPercent);
          break;
        
          // 初始化 Tollgate 对象

          case 420: // Tollgate
          // Tollgate at 420 ends scene.data. TollgateOverGuide (451) and
          // TollgateEvent/TollgateEvents (458, 459) sit later.
          ProtobufConverterNet.TollgateConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.Tollgate, srcObject as proto.Tollgate);
          break;
        
          // 初始化 DayNightNotify 对象

          case 421: // DayNightNotify
          // DayNightNotify at 421 opens scene.dto, sorted by name through ShortSceneDto at 435.
          ProtobufConverterNet.DayNightNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.dto.DayNightNotify, srcObject as proto.DayNightNotify);
          break;
        
          // 初始化 EnterSceneNotify 对象

          case 422: // EnterSceneNotify
          // EnterSceneNotify (422), KickoutSceneNotify (423) and LeaveSceneNotify (424) are three
          // separate conversions.
          ProtobufConverterNet.EnterSceneNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.dto.EnterSceneNotify, srcObject as proto.EnterSceneNotify);
          break;
        
          // 初始化 KickoutSceneNotify 对象

          case 423: // KickoutSceneNotify
          ProtobufConverterNet.KickoutSceneNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.dto.KickoutSceneNotify, srcObject as proto.KickoutSceneNotify);
          break;
        
          // 初始化 LeaveSceneNotify 对象

          case 424: // LeaveSceneNotify
          ProtobufConverterNet.LeaveSceneNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.dto.LeaveSceneNotify, srcObject as proto.LeaveSceneNotify);
          break;
        
          // 初始化 NpcAppearNotify 对象

          case 425: // NpcAppearNotify
          ProtobufConverterNet.NpcAppearNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.dto.NpcAppearNotify, srcObject as proto.NpcAppearNotify);
          break;
        
          // 初始化 NpcBusyNotify 对象

          case 426: // NpcBusyNotify
          ProtobufConverterNet.NpcBusyNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.dto.NpcBusyNotify, srcObject as proto.NpcBusyNotify);
          break;
        
          // 初始化 NpcDisappearNotify 对象

          case 427: // NpcDisappearNotify
          ProtobufConverterNet.NpcDisappearNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.dto.NpcDisappearNotify, srcObject as proto.NpcDisappearNotify);
          break;
        
          // 初始化 NpcStateDto 对象

          case 428: // NpcStateDto
          // NpcStateDto at 428 is separate from RandomNpcStateDto (432), ResourceNpcStateDto (783)
          // and GateNpcStateDto (794).
          ProtobufConverterNet.NpcStateDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.dto.NpcStateDto, srcObject as proto.NpcStateDto);
          break;
        
          // 初始化 NpcTalkDto 对象

          case 429: // NpcTalkDto
          ProtobufConverterNet.NpcTalkDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.dto.NpcTalkDto, srcObject as proto.NpcTalkDto);
          break;
        
          // 初始化 PlanWalkPointNotify 对象

          case 430: // PlanWalkPointNotify
          ProtobufConverterNet.PlanWalkPointNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.dto.PlanWalkPointNotify, srcObject as proto.PlanWalkPointNotify);
          break;
        
          // 初始化 PointResetNotify 对象

          case 431: // PointResetNotify
          // PointResetNotify at 431 differs from PointChangeNotify at 474 and from PointReset at
          // 686 in player.data.
          ProtobufConverterNet.PointResetNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.dto.PointResetNotify, srcObject as proto.PointResetNotify);
          break;
        
          // 初始化 RandomNpcStateDto 对象

          case 432: // RandomNpcStateDto
          ProtobufConverterNet.RandomNpcStateDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.dto.RandomNpcStateDto, srcObject as proto.RandomNpcStateDto);
          break;
        
          // 初始化 SceneDto 对象

          case 433: // SceneDto
          // SceneDto (433) and ShortSceneDto (435) are separate. A short object sent under 433
          // casts only if its class derives from SceneDto.
          ProtobufConverterNet.SceneDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.dto.SceneDto, srcObject as proto.SceneDto);
          break;
        
          // 初始化 SceneWeatherNotify 对象

          case 434: // SceneWeatherNotify
          ProtobufConverterNet.SceneWeatherNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.dto.SceneWeatherNotify, srcObject as proto.SceneWeatherNotify);
          break;
        
          // 初始化 ShortSceneDto 对象

          case 435: // ShortSceneDto
          ProtobufConverterNet.ShortSceneDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.dto.ShortSceneDto, srcObject as proto.ShortSceneDto);
          break;
        
          // 初始化 PveGameVideo 对象

          case 436: // PveGameVideo
          // PveGameVideo at 436 is the only scene.model case in the sorted block, and PvpGameVideo
          // at 559 uses the same namespace. That namespace is not among the using directives,
          // which does not matter because the destination is fully qualified.
          ProtobufConverterNet.PveGameVideoConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.model.PveGameVideo, srcObject as proto.PveGameVideo);
          break;
        
          // 初始化 Tower 对象

          case 437: // Tower
          // Ids 437 to 440 cover tower: Tower from tower.data, then three tower.dto types. More
          // tower.dto types are at 675, 676, 718 to 720 and 723.
          ProtobufConverterNet.TowerConverter.fillFrom(destObject as com.obrevel.xy.modules.tower.data.Tower, srcObject as proto.Tower);
          break;
        
          // 初始化 TowerDto 对象

          case 438: // TowerDto
          ProtobufConverterNet.TowerDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.tower.dto.TowerDto, srcObject as proto.TowerDto);
          break;
        
          // 初始化 TowerNotify 对象

          case 439: // TowerNotify
          ProtobufConverterNet.TowerNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.tower.dto.TowerNotify, srcObject as proto.TowerNotify);
          break;
        
          // 初始化 TowerPveGameVideo 对象

          case 440: // TowerPveGameVideo
          // TowerPveGameVideo at 440 is a tower.dto type, distinct from PveGameVideo at 436.
          ProtobufConverterNet.TowerPveGameVideoConverter.fillFrom(destObject as com.obrevel.xy.modules.tower.dto.TowerPveGameVideo, srcObject as proto.TowerPveGameVideo);
          break;
        
          // 初始化 Treasure 对象

          case 441: // Treasure
          // Ids 441 and 442 cover treasure and end the sorted block. TreasureResultDto (538) and
          // PlayerTreasuresDto (541) sit later.
          ProtobufConverterNet.TreasureConverter.fillFrom(destObject as com.obrevel.xy.modules.treasure.data.Treasure, srcObject as proto.Treasure);
          break;
        
          // 初始化 PlayerTreasureDto 对象

          case 442: // PlayerTreasureDto
          // PlayerTreasureDto (442) and PlayerTreasuresDto (541) differ by one letter and are
          // separate ids and converters.
          ProtobufConverterNet.PlayerTreasureDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.treasure.dto.PlayerTreasureDto, srcObject as proto.PlayerTreasureDto);
          break;
        
          // 初始化 PropsParam_34 对象

          case 443: // PropsParam_34
          // From 443 on, ids no longer follow namespace and name order. PropsParam_34 from
          // player.data.props sits between treasure and scene types, so each later case is found
          // by its id, not by its name.
          ProtobufConverterNet.PropsParam_34Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_34, srcObject as proto.PropsParam_34);
          break;
        
          // 初始化 PlotMissionDto 对象

          case 444: // PlotMissionDto
          // PlotMissionDto at 444 is scene.dto, placed after the props case above.
          ProtobufConverterNet.PlotMissionDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.dto.PlotMissionDto, srcObject as proto.PlotMissionDto);
          break;
        
          // 初始化 SubmitCondition_15 对象

          case 446: // SubmitCondition_15
          // No case handles 445. SubmitCondition_15 is 446 and _16 is 447, while _17 is at 457,
          // and _23 to _27 come before _18 to _22.
          ProtobufConverterNet.SubmitCondition_15Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_15, srcObject as proto.SubmitCondition_15);
          break;
        
          // 初始化 SubmitCondition_16 对象

          case 447: // SubmitCondition_16
          ProtobufConverterNet.SubmitCondition_16Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_16, srcObject as proto.SubmitCondition_16);
          break;
        
          // 初始化 AuthcodeChannel 对象

          case 448: // AuthcodeChannel
          // AuthcodeChannel (448) and AuthcodeType (449) are in player.data.authcode.
          // AuthcodeResponse at 779 is player.dto.
          ProtobufConverterNet.AuthcodeChannelConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.authcode.AuthcodeChannel, srcObject as proto.AuthcodeChannel);
          break;
        
          // 初始化 AuthcodeType 对象

          case 449: // AuthcodeType
          ProtobufConverterNet.AuthcodeTypeConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.authcode.AuthcodeType, srcObject as proto.AuthcodeType);
          break;
        
          // 初始化 GameFactor 对象

          case 450: // GameFactor
          // GameFactor at 450 is game.data, like the 154 to 157 group, but placed here by id.
          ProtobufConverterNet.GameFactorConverter.fillFrom(destObject as com.obrevel.xy.modules.game.data.GameFactor, srcObject as proto.GameFactor);
          break;
        
          // 初始化 TollgateOverGuide 对象

          case 451: // TollgateOverGuide
          // TollgateOverGuide at 451 is scene.data, apart from Tollgate at 420.
          ProtobufConverterNet.TollgateOverGuideConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.TollgateOverGuide, srcObject as proto.TollgateOverGuide);
          break;
        
          // 初始化 RandomTollgateMonster 对象

          case 452: // RandomTollgateMonster
          // RandomTollgateMonster at 452 belongs by name with 414 to 416 but has its own later id.
          ProtobufConverterNet.RandomTollgateMonsterConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.RandomTollgateMonster, srcObject as proto.RandomTollgateMonster);
          break;
        
          // 初始化 Question 对象

          case 453: // Question
          // Question and QuestionType (453, 454) are in player.data.question. PlayerQuestionDto
          // and QuestionAnswerResultDto (455, 456) are in player.dto.question.
          ProtobufConverterNet.QuestionConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.question.Question, srcObject as proto.Question);
          break;
        
          // 初始化 QuestionType 对象

          case 454: // QuestionType
          ProtobufConverterNet.QuestionTypeConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.question.QuestionType, srcObject as proto.QuestionType);
          break;
        
          // 初始化 PlayerQuestionDto 对象

          case 455: // PlayerQuestionDto
          ProtobufConverterNet.PlayerQuestionDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.question.PlayerQuestionDto, srcObject as proto.PlayerQuestionDto);
          break;
        
          // 初始化 QuestionAnswerResultDto 对象

          case 456: // QuestionAnswerResultDto
          ProtobufConverterNet.QuestionAnswerResultDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.question.QuestionAnswerResultDto, srcObject as proto.QuestionAnswerResultDto);
          break;
        
          // 初始化 SubmitCondition_17 对象

          case 457: // SubmitCondition_17
          // SubmitCondition_17 at 457 follows _16 at 447 with ten ids between them.
          ProtobufConverterNet.SubmitCondition_17Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_17, srcObject as proto.SubmitCondition_17);
          break;
        
          // 初始化 TollgateEvent 对象

          case 458: // TollgateEvent
          // TollgateEvent (458) and TollgateEvents (459) are separate classes. The plural type has
          // its own converter.
          ProtobufConverterNet.TollgateEventConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.TollgateEvent, srcObject as proto.TollgateEvent);
          break;
        
          // 初始化 TollgateEvents 对象

          case 459: // TollgateEvents
          ProtobufConverterNet.TollgateEventsConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.TollgateEvents, srcObject as proto.TollgateEvents);
          break;
        
          // 初始化 GameVideoPlotAction 对象

          case 460: // GameVideoPlotAction
          // GameVideoPlotAction at 460 is game.dto, apart from the other GameVideo-prefixed cases
          // at 171 to 188.
          ProtobufConverterNet.GameVideoPlotActionConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GameVideoPlotAction, srcObject as proto.GameVideoPlotAction);
          break;
        
          // 初始化 AreaMap 对象

          case 461: // AreaMap
          // AreaMap at 461 is scene.data. AreaMapDto and AreaMapSceneDto at 650 and 651 are
          // scene.dto.
          ProtobufConverterNet.AreaMapConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.AreaMap, srcObject as proto.AreaMap);
          break;
        
          // 初始化 WorldMapDto 对象

          case 462: // WorldMapDto
          // WorldMapDto (462) and WorldMapSceneDto (463) are scene.dto. WorldMapShowTransmitNotify
          // is at 472.
          ProtobufConverterNet.WorldMapDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.dto.WorldMapDto, srcObject as proto.WorldMapDto);
          break;
        
          // 初始化 WorldMapSceneDto 对象

          case 463: // WorldMapSceneDto
          ProtobufConverterNet.WorldMapSceneDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.dto.WorldMapSceneDto, srcObject as proto.WorldMapSceneDto);
          break;
        
          // 初始化 BufferAiTypeClearState 对象

          case 464: // BufferAiTypeClearState
          // BufferAiTypeClearState at 464 is game.dto, separate from BufferClearState at 161.
          ProtobufConverterNet.BufferAiTypeClearStateConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.BufferAiTypeClearState, srcObject as proto.BufferAiTypeClearState);
          break;
        
          // 初始化 SkillParam_10 对象

          case 465: // SkillParam_10
          // Ids 465 to 471 hold SkillParam_10, _11, _6, _7, _8, _9 and then _12. The first six
          // follow text order, and _12 comes last at 471.
          ProtobufConverterNet.SkillParam_10Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.skill.SkillParam_10, srcObject as proto.SkillParam_10);
          break;
        
          // 初始化 SkillParam_11 对象

          case 466: // SkillParam_11
          ProtobufConverterNet.SkillParam_11Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.skill.SkillParam_11, srcObject as proto.SkillParam_11);
          break;
        
          // 初始化 SkillParam_6 对象

          case 467: // SkillParam_6
          // Worked lookup: SkillParam_6 is at 467, so _8 is 467 + 2 = 469.
          ProtobufConverterNet.SkillParam_6Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.skill.SkillParam_6, srcObject as proto.SkillParam_6);
          break;
        
          // 初始化 SkillParam_7 对象

          case 468: // SkillParam_7
          ProtobufConverterNet.SkillParam_7Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.skill.SkillParam_7, srcObject as proto.SkillParam_7);
          break;
        
          // 初始化 SkillParam_8 对象

          case 469: // SkillParam_8
          ProtobufConverterNet.SkillParam_8Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.skill.SkillParam_8, srcObject as proto.SkillParam_8);
          break;
        
          // 初始化 SkillParam_9 对象

          case 470: // SkillParam_9
          ProtobufConverterNet.SkillParam_9Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.skill.SkillParam_9, srcObject as proto.SkillParam_9);
          break;
        
          // 初始化 SkillParam_12 对象

          case 471: // SkillParam_12
          // SkillParam_12 at 471 closes this group. _13 onward start at 482.
          ProtobufConverterNet.SkillParam_12Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.skill.SkillParam_12, srcObject as proto.SkillParam_12);
          break;
        
          // 初始化 WorldMapShowTransmitNotify 对象

          case 472: // WorldMapShowTransmitNotify
          // WorldMapShowTransmitNotify at 472 is scene.dto, placed here by id.
          ProtobufConverterNet.WorldMapShowTransmitNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.dto.WorldMapShowTransmitNotify, srcObject as proto.WorldMapShowTransmitNotify);
          break;
        
          // 初始化 Help 对象

          case 473: // Help
          // Help at 473 is player.data. HelpDesc at 598 is pet.data.
          ProtobufConverterNet.HelpConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.Help, srcObject as proto.Help);
          break;
        
          // 初始化 PointChangeNotify 对象

          case 474: // PointChangeNotify
          // PointChangeNotify at 474 is scene.dto, apart from PointResetNotify at 431.
          ProtobufConverterNet.PointChangeNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.dto.PointChangeNotify, srcObject as proto.PointChangeNotify);
          break;
        
          // 初始化 CheckInAccumulate 对象

          case 475: // CheckInAccumulate
          // CheckInAccumulate (475), CheckInDaily (476) and CheckInSpecial (477) are three
          // player.data classes with separate converters.
          ProtobufConverterNet.CheckInAccumulateConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.CheckInAccumulate, srcObject as proto.CheckInAccumulate);
          break;
        
          // 初始化 CheckInDaily 对象

          case 476: // CheckInDaily
          ProtobufConverterNet.CheckInDailyConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.CheckInDaily, srcObject as proto.CheckInDaily);
          break;
        
          // 初始化 CheckInSpecial 对象

          case 477: // CheckInSpecial
          ProtobufConverterNet.CheckInSpecialConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.CheckInSpecial, srcObject as proto.CheckInSpecial);
          break;
        
          // 初始化 LoginQueuePlayerDto 对象

          case 478: // LoginQueuePlayerDto
          // LoginQueuePlayerDto at 478 is player.dto.
          ProtobufConverterNet.LoginQueuePlayerDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.LoginQueuePlayerDto, srcObject as proto.LoginQueuePlayerDto);
          break;
        
          // 初始化 MpRevertState 对象

          case 479: // MpRevertState
          // MpRevertState at 479 is game.dto, apart from SkillFireMpState at 196.
          ProtobufConverterNet.MpRevertStateConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.MpRevertState, srcObject as proto.MpRevertState);
          break;
        
          // 初始化 NpcMaze 对象

          case 480: // NpcMaze
          // NpcMaze is 480 and the next case is SkillParam_13 at 482. Id 481 has no case.
          ProtobufConverterNet.NpcMazeConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.NpcMaze, srcObject as proto.NpcMaze);
          break;
        
          // 初始化 SkillParam_13 对象

          case 482: // SkillParam_13
          // SkillParam_13 to _21 take 482 to 490. All suffixes here have two digits, so text order
          // and numeric order agree.
          ProtobufConverterNet.SkillParam_13Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.skill.SkillParam_13, srcObject as proto.SkillParam_13);
          break;
        
          // 初始化 SkillParam_14 对象

          case 483: // SkillParam_14
          ProtobufConverterNet.SkillParam_14Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.skill.SkillParam_14, srcObject as proto.SkillParam_14);
          break;
        
          // 初始化 SkillParam_15 对象

          case 484: // SkillParam_15
          ProtobufConverterNet.SkillParam_15Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.skill.SkillParam_15, srcObject as proto.SkillParam_15);
          break;
        
          // 初始化 SkillParam_16 对象

          case 485: // SkillParam_16
          ProtobufConverterNet.SkillParam_16Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.skill.SkillParam_16, srcObject as proto.SkillParam_16);
          break;
        
          // 初始化 SkillParam_17 对象

          case 486: // SkillParam_17
          ProtobufConverterNet.SkillParam_17Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.skill.SkillParam_17, srcObject as proto.SkillParam_17);
          break;
        
          // 初始化 SkillParam_18 对象

          case 487: // SkillParam_18
          // Worked lookup: _13 is at 482, so _18 is 482 + 5 = 487.
          ProtobufConverterNet.SkillParam_18Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.skill.SkillParam_18, srcObject as proto.SkillParam_18);
          break;
        
          // 初始化 SkillParam_19 对象

          case 488: // SkillParam_19
          ProtobufConverterNet.SkillParam_19Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.skill.SkillParam_19, srcObject as proto.SkillParam_19);
          break;
        
          // 初始化 SkillParam_20 对象

          case 489: // SkillParam_20
          ProtobufConverterNet.SkillParam_20Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.skill.SkillParam_20, srcObject as proto.SkillParam_20);
          break;
        
          // 初始化 SkillParam_21 对象

          case 490: // SkillParam_21
          ProtobufConverterNet.SkillParam_21Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.skill.SkillParam_21, srcObject as proto.SkillParam_21);
          break;
        
          // 初始化 GemMixResultDto 对象

          case 491: // GemMixResultDto
          // GemMixResultDto at 491 is pet.dto, not player.dto. GemAutoMixResultDto at 646 is in
          // the same pet.dto namespace.
          ProtobufConverterNet.GemMixResultDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.GemMixResultDto, srcObject as proto.GemMixResultDto);
          break;
        
          // 初始化 PropsParam_35 对象

          case 492: // PropsParam_35
          // PropsParam_35 at 492 follows _34 at 443.
          ProtobufConverterNet.PropsParam_35Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_35, srcObject as proto.PropsParam_35);
          break;
        
          // 初始化 SystemNotice 对象

          case 493: // SystemNotice
          // SystemNotice at 493 is notice.data. TimingSystemNotice at 624 is its neighbour by
          // namespace.
          ProtobufConverterNet.SystemNoticeConverter.fillFrom(destObject as com.obrevel.xy.modules.notice.data.SystemNotice, srcObject as proto.SystemNotice);
          break;
        
          // 初始化 PlayerInfoNotify 对象

          case 494: // PlayerInfoNotify
          // PlayerInfoNotify at 494 is notice.dto.
          ProtobufConverterNet.PlayerInfoNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.PlayerInfoNotify, srcObject as proto.PlayerInfoNotify);
          break;
        
          // 初始化 SystemNoticeNotify_1 对象

          case 495: // SystemNoticeNotify_1
          // SystemNoticeNotify_1 to _8 take 495 to 502 in numeric order. The family continues at
          // 542, 543, 589 to 591, 619, 625, 639, 678, 711 to 716, 722, 750, 755, 766, 806 and 807,
          // ending with _29.
          ProtobufConverterNet.SystemNoticeNotify_1Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_1, srcObject as proto.SystemNoticeNotify_1);
          break;
        
          // 初始化 SystemNoticeNotify_2 对象

          case 496: // SystemNoticeNotify_2
          ProtobufConverterNet.SystemNoticeNotify_2Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_2, srcObject as proto.SystemNoticeNotify_2);
          break;
        
          // 初始化 SystemNoticeNotify_3 对象

          case 497: // SystemNoticeNotify_3
          ProtobufConverterNet.SystemNoticeNotify_3Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_3, srcObject as proto.SystemNoticeNotify_3);
          break;
        
          // 初始化 SystemNoticeNotify_4 对象

          case 498: // SystemNoticeNotify_4
          ProtobufConverterNet.SystemNoticeNotify_4Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_4, srcObject as proto.SystemNoticeNotify_4);
          break;
        
          // 初始化 SystemNoticeNotify_5 对象

          case 499: // SystemNoticeNotify_5
          ProtobufConverterNet.SystemNoticeNotify_5Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_5, srcObject as proto.SystemNoticeNotify_5);
          break;
        
          // 初始化 SystemNoticeNotify_6 对象

          case 500: // SystemNoticeNotify_6
          // Worked lookup: _1 is at 495, so _6 is 495 + 5 = 500.
          ProtobufConverterNet.SystemNoticeNotify_6Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_6, srcObject as proto.SystemNoticeNotify_6);
          break;
        
          // 初始化 SystemNoticeNotify_7 对象

          case 501: // SystemNoticeNotify_7
          ProtobufConverterNet.SystemNoticeNotify_7Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_7, srcObject as proto.SystemNoticeNotify_7);
          break;
        
          // 初始化 SystemNoticeNotify_8 对象

          case 502: // SystemNoticeNotify_8
          ProtobufConverterNet.SystemNoticeNotify_8Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_8, srcObject as proto.SystemNoticeNotify_8);
          break;
        
          // 初始化 TextNotify 对象

          case 503: // TextNotify
          // TextNotify at 503 is player.dto.
          ProtobufConverterNet.TextNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.TextNotify, srcObject as proto.TextNotify);
          break;
        
          // 初始化 EquipmentQuality 对象

          case 504: // EquipmentQuality
          // EquipmentQuality (504) and EquipmentRefreshLock (505) are player.data, like Equipment
          // at 286.
          ProtobufConverterNet.EquipmentQualityConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.EquipmentQuality, srcObject as proto.EquipmentQuality);
          break;
        
          // 初始化 EquipmentRefreshLock 对象

          case 505: // EquipmentRefreshLock
          ProtobufConverterNet.EquipmentRefreshLockConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.EquipmentRefreshLock, srcObject as proto.EquipmentRefreshLock);
          break;
        
          // 初始化 SimpleLineupPetDto 对象

          case 506: // SimpleLineupPetDto
          // SimpleLineupPetDto at 506 is pet.dto, a third form beside LineupPetDto (270) and
          // ShortLineupPetDto (280).
          ProtobufConverterNet.SimpleLineupPetDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.SimpleLineupPetDto, srcObject as proto.SimpleLineupPetDto);
          break;
        
          // 初始化 RoundCustomer 对象

          case 507: // RoundCustomer
          // RoundCustomer at 507 is player.data.
          ProtobufConverterNet.RoundCustomerConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.RoundCustomer, srcObject as proto.RoundCustomer);
          break;
        
          // 初始化 NpcCollectionParam 对象

          case 508: // NpcCollectionParam
          // NpcCollectionParam (508) and _1 to _3 (509 to 511) are scene.data. The numbered ones
          // sit in scene.data itself, not in a sub-namespace.
          ProtobufConverterNet.NpcCollectionParamConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.NpcCollectionParam, srcObject as proto.NpcCollectionParam);
          break;
        
          // 初始化 NpcCollectionParam_1 对象

          case 509: // NpcCollectionParam_1
          ProtobufConverterNet.NpcCollectionParam_1Converter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.NpcCollectionParam_1, srcObject as proto.NpcCollectionParam_1);
          break;
        
          // 初始化 NpcCollectionParam_2 对象

          case 510: // NpcCollectionParam_2
          ProtobufConverterNet.NpcCollectionParam_2Converter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.NpcCollectionParam_2, srcObject as proto.NpcCollectionParam_2);
          break;
        
          // 初始化 NpcCollectionParam_3 对象

          case 511: // NpcCollectionParam_3
          ProtobufConverterNet.NpcCollectionParam_3Converter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.NpcCollectionParam_3, srcObject as proto.NpcCollectionParam_3);
          break;
        
          // 初始化 AcceptCondition_7 对象

          case 512: // AcceptCondition_7
          // AcceptCondition_7 at 512 follows _6 at 222. AcceptCondition_8 is at 811.
          ProtobufConverterNet.AcceptCondition_7Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.AcceptCondition_7, srcObject as proto.AcceptCondition_7);
          break;
        
          // 初始化 CycleMission 对象

          case 513: // CycleMission
          // CycleMission (513) and CycleMissionType (514) are mission.data.
          ProtobufConverterNet.CycleMissionConverter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.CycleMission, srcObject as proto.CycleMission);
          break;
        
          // 初始化 CycleMissionType 对象

          case 514: // CycleMissionType
          ProtobufConverterNet.CycleMissionTypeConverter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.CycleMissionType, srcObject as proto.CycleMissionType);
          break;
        
          // 初始化 RandomPoint 对象

          case 515: // RandomPoint
          // RandomPoint at 515 is scene.data, between two mission cases.
          ProtobufConverterNet.RandomPointConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.RandomPoint, srcObject as proto.RandomPoint);
          break;
        
          // 初始化 NpcCycleMission 对象

          case 516: // NpcCycleMission
          // NpcCycleMission at 516 is scene.data, despite sharing a name part with the mission
          // types around it.
          ProtobufConverterNet.NpcCycleMissionConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.NpcCycleMission, srcObject as proto.NpcCycleMission);
          break;
        
          // 初始化 CycleSubmitCondition 对象

          case 517: // CycleSubmitCondition
          // CycleSubmitCondition at 517 is mission.data and is separate from the SubmitCondition_N
          // family.
          ProtobufConverterNet.CycleSubmitConditionConverter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.CycleSubmitCondition, srcObject as proto.CycleSubmitCondition);
          break;
        
          // 初始化 SubmitCondition_23 对象

          case 518: // SubmitCondition_23
          // SubmitCondition_23 to _26 take 518 to 521. _27 follows at 524, after two mission.dto
          // cases.
          ProtobufConverterNet.SubmitCondition_23Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_23, srcObject as proto.SubmitCondition_23);
          break;
        
          // 初始化 SubmitCondition_24 对象

          case 519: // SubmitCondition_24
          ProtobufConverterNet.SubmitCondition_24Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_24, srcObject as proto.SubmitCondition_24);
          break;
        
          // 初始化 SubmitCondition_25 对象

          case 520: // SubmitCondition_25
          ProtobufConverterNet.SubmitCondition_25Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_25, srcObject as proto.SubmitCondition_25);
          break;
        
          // 初始化 SubmitCondition_26 对象

          case 521: // SubmitCondition_26
          ProtobufConverterNet.SubmitCondition_26Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_26, srcObject as proto.SubmitCondition_26);
          break;
        
          // 初始化 CycleMissionProgressNotify 对象

          case 522: // CycleMissionProgressNotify
          // CycleMissionProgressNotify (522) and CycleMissionTypeNotify (523) are mission.dto.
          ProtobufConverterNet.CycleMissionProgressNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.mission.dto.CycleMissionProgressNotify, srcObject as proto.CycleMissionProgressNotify);
          break;
        
          // 初始化 CycleMissionTypeNotify 对象

          case 523: // CycleMissionTypeNotify
          ProtobufConverterNet.CycleMissionTypeNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.mission.dto.CycleMissionTypeNotify, srcObject as proto.CycleMissionTypeNotify);
          break;
        
          // 初始化 SubmitCondition_27 对象

          case 524: // SubmitCondition_27
          ProtobufConverterNet.SubmitCondition_27Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_27, srcObject as proto.SubmitCondition_27);
          break;
        
          // 初始化 SubmitCondition_18 对象

          case 525: // SubmitCondition_18
          // SubmitCondition_18 at 525 comes after _27 at 524. Worked lookup: _20 is 525 + 2 = 527.
          ProtobufConverterNet.SubmitCondition_18Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_18, srcObject as proto.SubmitCondition_18);
          break;
        
          // 初始化 SubmitCondition_19 对象

          case 526: // SubmitCondition_19
          ProtobufConverterNet.SubmitCondition_19Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_19, srcObject as proto.SubmitCondition_19);
          break;
        
          // 初始化 SubmitCondition_20 对象

          case 527: // SubmitCondition_20
          ProtobufConverterNet.SubmitCondition_20Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_20, srcObject as proto.SubmitCondition_20);
          break;
        
          // 初始化 SubmitCondition_21 对象

          case 528: // SubmitCondition_21
          ProtobufConverterNet.SubmitCondition_21Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_21, srcObject as proto.SubmitCondition_21);
          break;
        
          // 初始化 SubmitCondition_22 对象

          case 529: // SubmitCondition_22
          // _22 at 529 ends this stretch. _28 continues at 533.
          ProtobufConverterNet.SubmitCondition_22Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_22, srcObject as proto.SubmitCondition_22);
          break;
        
          // 初始化 FallPet 对象

          case 530: // FallPet
          // FallPet (530) and PetDraw (531) are pet.data, and PetItem (532) is pet.dto.
          ProtobufConverterNet.FallPetConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.data.FallPet, srcObject as proto.FallPet);
          break;
        
          // 初始化 PetDraw 对象

          case 531: // PetDraw
          ProtobufConverterNet.PetDrawConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.data.PetDraw, srcObject as proto.PetDraw);
          break;
        
          // 初始化 PetItem 对象

          case 532: // PetItem
          ProtobufConverterNet.PetItemConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.PetItem, srcObject as proto.PetItem);
          break;
        
          // 初始化 SubmitCondition_28 对象

          case 533: // SubmitCondition_28
          // SubmitCondition_28 to _31 take 533 to 536. The next case is 538, so 537 has no case.
          ProtobufConverterNet.SubmitCondition_28Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_28, srcObject as proto.SubmitCondition_28);
          break;
        
          // 初始化 SubmitCondition_29 对象

          case 534: // SubmitCondition_29
          ProtobufConverterNet.SubmitCondition_29Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_29, srcObject as proto.SubmitCondition_29);
          break;
        
          // 初始化 SubmitCondition_30 对象

          case 535: // SubmitCondition_30
          ProtobufConverterNet.SubmitCondition_30Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_30, srcObject as proto.SubmitCondition_30);
          break;
        
          // 初始化 SubmitCondition_31 对象

          case 536: // SubmitCondition_31
          ProtobufConverterNet.SubmitCondition_31Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_31, srcObject as proto.SubmitCondition_31);
          break;
        
          // 初始化 TreasureResultDto 对象

          case 538: // TreasureResultDto
          // TreasureResultDto at 538 is treasure.dto.
          ProtobufConverterNet.TreasureResultDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.treasure.dto.TreasureResultDto, srcObject as proto.TreasureResultDto);
          break;
        
          // 初始化 Rank 对象

          case 539: // Rank
          // Rank (539) and RankAwards (540) are rank.data.
          ProtobufConverterNet.RankConverter.fillFrom(destObject as com.obrevel.xy.modules.rank.data.Rank, srcObject as proto.Rank);
          break;
        
          // 初始化 RankAwards 对象

          case 540: // RankAwards
          ProtobufConverterNet.RankAwardsConverter.fillFrom(destObject as com.obrevel.xy.modules.rank.data.RankAwards, srcObject as proto.RankAwards);
          break;
        
          // 初始化 PlayerTreasuresDto 对象

          case 541: // PlayerTreasuresDto
          // PlayerTreasuresDto at 541 is distinct from PlayerTreasureDto at 442.
          ProtobufConverterNet.PlayerTreasuresDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.treasure.dto.PlayerTreasuresDto, srcObject as proto.PlayerTreasuresDto);
          break;
        
          // 初始化 SystemNoticeNotify_9 对象

          case 542: // SystemNoticeNotify_9
          // SystemNoticeNotify_9 (542) and _10 (543) continue the family after _8 at 502.
          ProtobufConverterNet.SystemNoticeNotify_9Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_9, srcObject as proto.SystemNoticeNotify_9);
          break;
        
          // 初始化 SystemNoticeNotify_10 对象

          case 543: // SystemNoticeNotify_10
          ProtobufConverterNet.SystemNoticeNotify_10Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_10, srcObject as proto.SystemNoticeNotify_10);
          break;
        
          // 初始化 ShortPetDto 对象

          case 544: // ShortPetDto
          // ShortPetDto at 544 is pet.dto, a short form of PetDto at 275.
          ProtobufConverterNet.ShortPetDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.ShortPetDto, srcObject as proto.ShortPetDto);
          break;
        
          // 初始化 AnnouncementDto 对象

          case 545: // AnnouncementDto
          // Ids 545 to 550 are receive.dto announcement and activity types. ActivityLogicType at
          // 557 is receive.data, and more receive.dto types are at 558, 563, 594 and 670.
          ProtobufConverterNet.AnnouncementDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.receive.dto.AnnouncementDto, srcObject as proto.AnnouncementDto);
          break;
        
          // 初始化 AnnouncementExpiredNotify 对象

          case 546: // AnnouncementExpiredNotify
          ProtobufConverterNet.AnnouncementExpiredNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.receive.dto.AnnouncementExpiredNotify, srcObject as proto.AnnouncementExpiredNotify);
          break;
        
          // 初始化 AnnouncementList 对象

          case 547: // AnnouncementList
          // AnnouncementList (547) and AnnouncementDto (545) are separate classes, each with its
          // own converter.
          ProtobufConverterNet.AnnouncementListConverter.fillFrom(destObject as com.obrevel.xy.modules.receive.dto.AnnouncementList, srcObject as proto.AnnouncementList);
          break;
        
          // 初始化 ActivityDto 对象

          case 548: // ActivityDto
          ProtobufConverterNet.ActivityDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.receive.dto.ActivityDto, srcObject as proto.ActivityDto);
          break;
        
          // 初始化 ActivityExpiredNotify 对象

          case 549: // ActivityExpiredNotify
          ProtobufConverterNet.ActivityExpiredNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.receive.dto.ActivityExpiredNotify, srcObject as proto.ActivityExpiredNotify);
          break;
        
          // 初始化 ActivityListDto 对象

          case 550: // ActivityListDto
          // ActivityListDto (550) and ActivityDto (548) are separate conversions.
          ProtobufConverterNet.ActivityListDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.receive.dto.ActivityListDto, srcObject as proto.ActivityListDto);
          break;
        
          // 初始化 EscortBuffNotify 对象

          case 551: // EscortBuffNotify
          // EscortBuffNotify (551) and EscortRobPvpGameVideo (552) are escort.dto, apart from 149
          // and 150.
          ProtobufConverterNet.EscortBuffNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.escort.dto.EscortBuffNotify, srcObject as proto.EscortBuffNotify);
          break;
        
          // 初始化 EscortRobPvpGameVideo 对象

          case 552: // EscortRobPvpGameVideo
          ProtobufConverterNet.EscortRobPvpGameVideoConverter.fillFrom(destObject as com.obrevel.xy.modules.escort.dto.EscortRobPvpGameVideo, srcObject as proto.EscortRobPvpGameVideo);
          break;
        
          // 初始化 GameFinishFocusNotify 对象

          case 553: // GameFinishFocusNotify
          // GameFinishFocusNotify (553) and GameStartFocusNotify (554) are game.dto.
          ProtobufConverterNet.GameFinishFocusNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GameFinishFocusNotify, srcObject as proto.GameFinishFocusNotify);
          break;
        
          // 初始化 GameStartFocusNotify 对象

          case 554: // GameStartFocusNotify
          ProtobufConverterNet.GameStartFocusNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GameStartFocusNotify, srcObject as proto.GameStartFocusNotify);
          break;
        
          // 初始化 DemoGameVideo 对象

          case 555: // DemoGameVideo
          // DemoGameVideo (555) and ExampleGameVideo (556) are demo.dto.
          ProtobufConverterNet.DemoGameVideoConverter.fillFrom(destObject as com.obrevel.xy.modules.demo.dto.DemoGameVideo, srcObject as proto.DemoGameVideo);
          break;
        
          // 初始化 ExampleGameVideo 对象

          case 556: // ExampleGameVideo
          ProtobufConverterNet.ExampleGameVideoConverter.fillFrom(destObject as com.obrevel.xy.modules.demo.dto.ExampleGameVideo, srcObject as proto.ExampleGameVideo);
          break;
        
          // 初始化 ActivityLogicType 对象

          case 557: // ActivityLogicType
          // ActivityLogicType at 557 is receive.data, the only receive.data case.
          ProtobufConverterNet.ActivityLogicTypeConverter.fillFrom(destObject as com.obrevel.xy.modules.receive.data.ActivityLogicType, srcObject as proto.ActivityLogicType);
          break;
        
          // 初始化 ActivityRewardReceiveNotify 对象

          case 558: // ActivityRewardReceiveNotify
          // ActivityRewardReceiveNotify at 558 is receive.dto.
          ProtobufConverterNet.ActivityRewardReceiveNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.receive.dto.ActivityRewardReceiveNotify, srcObject as proto.ActivityRewardReceiveNotify);
          break;
        
          // 初始化 PvpGameVideo 对象

          case 559: // PvpGameVideo
          // PvpGameVideo at 559 is scene.model, like PveGameVideo at 436.
          ProtobufConverterNet.PvpGameVideoConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.model.PvpGameVideo, srcObject as proto.PvpGameVideo);
          break;
        
          // 初始化 PetGrowthHole 对象

          case 560: // PetGrowthHole
          // PetGrowthHole is 560 and PetGrowthTool is 562. Id 561 has no case.
          ProtobufConverterNet.PetGrowthHoleConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.data.PetGrowthHole, srcObject as proto.PetGrowthHole);
          break;
        
          // 初始化 PetGrowthTool 对象

          case 562: // PetGrowthTool
          ProtobufConverterNet.PetGrowthToolConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.data.PetGrowthTool, srcObject as proto.PetGrowthTool);
          break;
        
          // 初始化 ActivityRewardItemDto 对象

          case 563: // ActivityRewardItemDto
          // ActivityRewardItemDto is 563 and PetDrawPrize is 565. Id 564 has no case.
          ProtobufConverterNet.ActivityRewardItemDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.receive.dto.ActivityRewardItemDto, srcObject as proto.ActivityRewardItemDto);
          break;
        
          // 初始化 PetDrawPrize 对象

          case 565: // PetDrawPrize
          // PetDrawPrize (565) and PetDrawQuantity (566) are pet.data. Ids 567 to 576 are pet.dto
          // draw types.
          ProtobufConverterNet.PetDrawPrizeConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.data.PetDrawPrize, srcObject as proto.PetDrawPrize);
          break;
        
          // 初始化 PetDrawQuantity 对象

          case 566: // PetDrawQuantity
          ProtobufConverterNet.PetDrawQuantityConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.data.PetDrawQuantity, srcObject as proto.PetDrawQuantity);
          break;
        
          // 初始化 PetDrawDto 对象

          case 567: // PetDrawDto
          ProtobufConverterNet.PetDrawDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.PetDrawDto, srcObject as proto.PetDrawDto);
          break;
        
          // 初始化 PetDrawRecordDto 对象

          case 568: // PetDrawRecordDto
          // PetDrawRecordDto (568) and PetDrawRecordListDto (569) are separate ids. The list type
          // runs its own converter.
          ProtobufConverterNet.PetDrawRecordDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.PetDrawRecordDto, srcObject as proto.PetDrawRecordDto);
          break;
        
          // 初始化 PetDrawRecordListDto 对象

          case 569: // PetDrawRecordListDto
          ProtobufConverterNet.PetDrawRecordListDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.PetDrawRecordListDto, srcObject as proto.PetDrawRecordListDto);
          break;

          // 初始化 PetDrawResultDto 对象
          case 570: // PetDrawResultDto
          // PetDrawResultDto at 570 differs from PetDrawResultNotify at 576 and
          // PetDrawResultListDto at 628.
          ProtobufConverterNet.PetDrawResultDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.PetDrawResultDto, srcObject as proto.PetDrawResultDto);
          break;

          // 初始化 PetPrizeDto 对象
          case 571: // PetPrizeDto
          // PetPrizeDto at 571 is pet.dto, separate from PetDrawPrize at 565 in pet.data.
          ProtobufConverterNet.PetPrizeDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.PetPrizeDto, srcObject as proto.PetPrizeDto);
          break;

          // 初始化 PlayerPetDrawDto 对象
          case 572: // PlayerPetDrawDto
          // PlayerPetDrawDto at 572 differs from PlayerPetDrawUpdateNotify at 731.
          ProtobufConverterNet.PlayerPetDrawDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.PlayerPetDrawDto, srcObject as proto.PlayerPetDrawDto);
          break;

          // 初始化 PlayerPetGrowthDto 对象
          case 573: // PlayerPetGrowthDto
          // PlayerPetGrowthDto (573) and PlayerPetGrowthsDto (574) differ by one letter and are
          // separate conversions.
          ProtobufConverterNet.PlayerPetGrowthDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.PlayerPetGrowthDto, srcObject as proto.PlayerPetGrowthDto);
          break;

          // 初始化 PlayerPetGrowthsDto 对象
          case 574: // PlayerPetGrowthsDto
          ProtobufConverterNet.PlayerPetGrowthsDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.PlayerPetGrowthsDto, srcObject as proto.PlayerPetGrowthsDto);
          break;

          // 初始化 PetDrawUpdateNotify 对象
          case 575: // PetDrawUpdateNotify
          // PetDrawUpdateNotify at 575 is separate from PlayerPetDrawUpdateNotify at 731.
          ProtobufConverterNet.PetDrawUpdateNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.PetDrawUpdateNotify, srcObject as proto.PetDrawUpdateNotify);
          break;

          // 初始化 PetDrawResultNotify 对象
          case 576: // PetDrawResultNotify
          ProtobufConverterNet.PetDrawResultNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.PetDrawResultNotify, srcObject as proto.PetDrawResultNotify);
          break;

          // 初始化 TrickState 对象
          case 577: // TrickState
          // TrickState at 577 is game.dto.
          ProtobufConverterNet.TrickStateConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.TrickState, srcObject as proto.TrickState);
          break;

          // 初始化 PetGenealogy 对象
          case 578: // PetGenealogy
          // PetGenealogy at 578 is pet.data.
          ProtobufConverterNet.PetGenealogyConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.data.PetGenealogy, srcObject as proto.PetGenealogy);
          break;

          // 初始化 GameVideoLineupAction 对象
          case 579: // GameVideoLineupAction
          // GameVideoLineupAction at 579 is game.dto.
          ProtobufConverterNet.GameVideoLineupActionConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GameVideoLineupAction, srcObject as proto.GameVideoLineupAction);
          break;

          // 初始化 ShortContingentDto 对象
          case 580: // ShortContingentDto
          // ShortContingentDto, ShortRoundSoldierDto and ShortSoldierDto take 580 to 582. Their
          // full forms are at 164, 194 and 197.
          ProtobufConverterNet.ShortContingentDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.ShortContingentDto, srcObject as proto.ShortContingentDto);
          break;

          // 初始化 ShortRoundSoldierDto 对象
          case 581: // ShortRoundSoldierDto
          ProtobufConverterNet.ShortRoundSoldierDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.ShortRoundSoldierDto, srcObject as proto.ShortRoundSoldierDto);
          break;

          // 初始化 ShortSoldierDto 对象
          case 582: // ShortSoldierDto
          ProtobufConverterNet.ShortSoldierDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.ShortSoldierDto, srcObject as proto.ShortSoldierDto);
          break;

          // 初始化 BrushBoss 对象
          case 583: // BrushBoss
          // BrushBoss at 583 is scene.data.
          ProtobufConverterNet.BrushBossConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.BrushBoss, srcObject as proto.BrushBoss);
          break;

          // 初始化 LogonPvpGameVideo 对象
          case 584: // LogonPvpGameVideo
          // LogonPvpGameVideo at 584 is game.dto.
          ProtobufConverterNet.LogonPvpGameVideoConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.LogonPvpGameVideo, srcObject as proto.LogonPvpGameVideo);
          break;

          // 初始化 MazeBornPoint 对象
          case 585: // MazeBornPoint
          // Ids 585 to 588 are maze.data. The maze.dto types are at 593 and 638.
          ProtobufConverterNet.MazeBornPointConverter.fillFrom(destObject as com.obrevel.xy.modules.maze.data.MazeBornPoint, srcObject as proto.MazeBornPoint);
          break;

          // 初始化 MazeData 对象
          case 586: // MazeData
          ProtobufConverterNet.MazeDataConverter.fillFrom(destObject as com.obrevel.xy.modules.maze.data.MazeData, srcObject as proto.MazeData);
          break;

          // 初始化 MazeMonsterGroupData 对象
          case 587: // MazeMonsterGroupData
          ProtobufConverterNet.MazeMonsterGroupDataConverter.fillFrom(destObject as com.obrevel.xy.modules.maze.data.MazeMonsterGroupData, srcObject as proto.MazeMonsterGroupData);
          break;

          // 初始化 MazeTypeData 对象
          case 588: // MazeTypeData
          ProtobufConverterNet.MazeTypeDataConverter.fillFrom(destObject as com.obrevel.xy.modules.maze.data.MazeTypeData, srcObject as proto.MazeTypeData);
          break;

          // 初始化 SystemNoticeNotify_11 对象
          case 589: // SystemNoticeNotify_11
          // SystemNoticeNotify_11 to _13 take 589 to 591 in numeric order.
          ProtobufConverterNet.SystemNoticeNotify_11Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_11, srcObject as proto.SystemNoticeNotify_11);
          break;

          // 初始化 SystemNoticeNotify_12 对象
          case 590: // SystemNoticeNotify_12
          ProtobufConverterNet.SystemNoticeNotify_12Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_12, srcObject as proto.SystemNoticeNotify_12);
          break;

          // 初始化 SystemNoticeNotify_13 对象
          case 591: // SystemNoticeNotify_13
          ProtobufConverterNet.SystemNoticeNotify_13Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_13, srcObject as proto.SystemNoticeNotify_13);
          break;

          // 初始化 FirstDepositDto 对象
          case 592: // FirstDepositDto
          // FirstDepositDto at 592 is player.dto.
          ProtobufConverterNet.FirstDepositDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.FirstDepositDto, srcObject as proto.FirstDepositDto);
          break;

          // 初始化 MazeSceneDto 对象
          case 593: // MazeSceneDto
          // MazeSceneDto at 593 is maze.dto.
          ProtobufConverterNet.MazeSceneDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.maze.dto.MazeSceneDto, srcObject as proto.MazeSceneDto);
          break;

          // 初始化 ActivityPlayerRankDto 对象
          case 594: // ActivityPlayerRankDto
          // ActivityPlayerRankDto at 594 is receive.dto.
          ProtobufConverterNet.ActivityPlayerRankDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.receive.dto.ActivityPlayerRankDto, srcObject as proto.ActivityPlayerRankDto);
          break;

          // 初始化 ChallengeInviteNotify 对象
          case 595: // ChallengeInviteNotify
          // ChallengeInviteNotify (595) and ChallengeInviteResultDto (596) are challenge.dto,
          // apart from 132 to 139.
          ProtobufConverterNet.ChallengeInviteNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.challenge.dto.ChallengeInviteNotify, srcObject as proto.ChallengeInviteNotify);
          break;

          // 初始化 ChallengeInviteResultDto 对象
          case 596: // ChallengeInviteResultDto
          ProtobufConverterNet.ChallengeInviteResultDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.challenge.dto.ChallengeInviteResultDto, srcObject as proto.ChallengeInviteResultDto);
          break;

          // 初始化 PlayerConfigDto 对象
          case 597: // PlayerConfigDto
          // PlayerConfigDto (597) and DisableTalkNotify (765) are the two config.dto cases. That
          // namespace is not imported above, so these casts rest only on the full qualification.
          ProtobufConverterNet.PlayerConfigDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.config.dto.PlayerConfigDto, srcObject as proto.PlayerConfigDto);
          break;

          // 初始化 HelpDesc 对象
          case 598: // HelpDesc
          // HelpDesc at 598 is pet.data, not player.data like Help at 473.
          ProtobufConverterNet.HelpDescConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.data.HelpDesc, srcObject as proto.HelpDesc);
          break;

          // 初始化 PropsParam_37 对象
          case 599: // PropsParam_37
          // PropsParam_37 at 599 follows _35 at 492.
          ProtobufConverterNet.PropsParam_37Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_37, srcObject as proto.PropsParam_37);
          break;

          // 初始化 PetFollowNotify 对象
          case 600: // PetFollowNotify
          // PetFollowNotify at 600 is pet.dto.
          ProtobufConverterNet.PetFollowNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.PetFollowNotify, srcObject as proto.PetFollowNotify);
          break;

          // 初始化 ChannelShowEquipment 对象
          case 601: // ChannelShowEquipment
          // ChannelShowEquipment, ChannelShowPet and ChannelShowProp take 601 to 603, all in
          // player.dto.
          ProtobufConverterNet.ChannelShowEquipmentConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.ChannelShowEquipment, srcObject as proto.ChannelShowEquipment);
          break;

          // 初始化 ChannelShowPet 对象
          case 602: // ChannelShowPet
          ProtobufConverterNet.ChannelShowPetConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.ChannelShowPet, srcObject as proto.ChannelShowPet);
          break;

          // 初始化 ChannelShowProp 对象
          case 603: // ChannelShowProp
          ProtobufConverterNet.ChannelShowPropConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.ChannelShowProp, srcObject as proto.ChannelShowProp);
          break;

          // 初始化 PropsParam_38 对象
          case 604: // PropsParam_38
          // PropsParam_38 at 604.
          ProtobufConverterNet.PropsParam_38Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_38, srcObject as proto.PropsParam_38);
          break;

          // 初始化 PlayerUpdateNicknameNotify 对象
          case 605: // PlayerUpdateNicknameNotify
          // PlayerUpdateNicknameNotify at 605 is player.dto.
          ProtobufConverterNet.PlayerUpdateNicknameNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.PlayerUpdateNicknameNotify, srcObject as proto.PlayerUpdateNicknameNotify);
          break;

          // 初始化 NewGuyBenefitGoldConfig 对象
          case 606: // NewGuyBenefitGoldConfig
          // NewGuyBenefitGoldConfig (606) is player.data, and NewGuyBenefitDto (607) is
          // player.dto.
          ProtobufConverterNet.NewGuyBenefitGoldConfigConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.NewGuyBenefitGoldConfig, srcObject as proto.NewGuyBenefitGoldConfig);
          break;

          // 初始化 NewGuyBenefitDto 对象
          case 607: // NewGuyBenefitDto
          ProtobufConverterNet.NewGuyBenefitDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.NewGuyBenefitDto, srcObject as proto.NewGuyBenefitDto);
          break;

          // 初始化 LogonNotify 对象
          case 608: // LogonNotify
          // LogonNotify (608), PlayerLogonNotify (610) and PlayerLogoutNotify (611) are separate
          // player.dto conversions.
          ProtobufConverterNet.LogonNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.LogonNotify, srcObject as proto.LogonNotify);
          break;

          // 初始化 GuildPlayerContributionNotify 对象
          case 609: // GuildPlayerContributionNotify
          // GuildPlayerContributionNotify at 609 is guild.dto, between player.dto cases.
          ProtobufConverterNet.GuildPlayerContributionNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.GuildPlayerContributionNotify, srcObject as proto.GuildPlayerContributionNotify);
          break;

          // 初始化 PlayerLogonNotify 对象
          case 610: // PlayerLogonNotify
          ProtobufConverterNet.PlayerLogonNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.PlayerLogonNotify, srcObject as proto.PlayerLogonNotify);
          break;

          // 初始化 PlayerLogoutNotify 对象
          case 611: // PlayerLogoutNotify
          ProtobufConverterNet.PlayerLogoutNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.PlayerLogoutNotify, srcObject as proto.PlayerLogoutNotify);
          break;

          // 初始化 TitleUnlockCondition_10 对象
          case 612: // TitleUnlockCondition_10
          // TitleUnlockCondition_10 at 612 comes before _4 to _9 at 613 to 618, the same text
          // ordering seen for numbered names elsewhere.
          ProtobufConverterNet.TitleUnlockCondition_10Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_10, srcObject as proto.TitleUnlockCondition_10);
          break;

          // 初始化 TitleUnlockCondition_4 对象
          case 613: // TitleUnlockCondition_4
          ProtobufConverterNet.TitleUnlockCondition_4Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_4, srcObject as proto.TitleUnlockCondition_4);
          break;

          // 初始化 TitleUnlockCondition_5 对象
          case 614: // TitleUnlockCondition_5
          ProtobufConverterNet.TitleUnlockCondition_5Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_5, srcObject as proto.TitleUnlockCondition_5);
          break;

          // 初始化 TitleUnlockCondition_6 对象
          case 615: // TitleUnlockCondition_6
          ProtobufConverterNet.TitleUnlockCondition_6Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_6, srcObject as proto.TitleUnlockCondition_6);
          break;

          // 初始化 TitleUnlockCondition_7 对象
          case 616: // TitleUnlockCondition_7
          ProtobufConverterNet.TitleUnlockCondition_7Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_7, srcObject as proto.TitleUnlockCondition_7);
          break;

          // 初始化 TitleUnlockCondition_8 对象
          case 617: // TitleUnlockCondition_8
          ProtobufConverterNet.TitleUnlockCondition_8Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_8, srcObject as proto.TitleUnlockCondition_8);
          break;

          // 初始化 TitleUnlockCondition_9 对象
          case 618: // TitleUnlockCondition_9
          // Worked lookup: _4 is at 613, so _9 is 613 + 5 = 618.
          ProtobufConverterNet.TitleUnlockCondition_9Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_9, srcObject as proto.TitleUnlockCondition_9);
          break;

          // 初始化 SystemNoticeNotify_14 对象
          case 619: // SystemNoticeNotify_14
          // SystemNoticeNotify_14 is 619. The next case is 622, so 620 and 621 match nothing.
          ProtobufConverterNet.SystemNoticeNotify_14Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_14, srcObject as proto.SystemNoticeNotify_14);
          break;

          // 初始化 PropsParam_39 对象
          case 622: // PropsParam_39
          // PropsParam_39 at 622 follows _38 at 604.
          ProtobufConverterNet.PropsParam_39Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_39, srcObject as proto.PropsParam_39);
          break;

          // 初始化 AbsorbDamageState 对象
          case 623: // AbsorbDamageState
          // AbsorbDamageState at 623 is game.dto, separate from AbsorbState at 158.
          ProtobufConverterNet.AbsorbDamageStateConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.AbsorbDamageState, srcObject as proto.AbsorbDamageState);
          break;

          // 初始化 TimingSystemNotice 对象
          case 624: // TimingSystemNotice
          // TimingSystemNotice at 624 is notice.data.
          ProtobufConverterNet.TimingSystemNoticeConverter.fillFrom(destObject as com.obrevel.xy.modules.notice.data.TimingSystemNotice, srcObject as proto.TimingSystemNotice);
          break;

          // 初始化 SystemNoticeNotify_15 对象
          case 625: // SystemNoticeNotify_15
          // SystemNoticeNotify_15 at 625.
          ProtobufConverterNet.SystemNoticeNotify_15Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_15, srcObject as proto.SystemNoticeNotify_15);
          break;

          // 初始化 ChallengeBonus 对象
          case 626: // ChallengeBonus
          // ChallengeBonus at 626 is challenge.data, like ChallengeRankInterval at 131.
          ProtobufConverterNet.ChallengeBonusConverter.fillFrom(destObject as com.obrevel.xy.modules.challenge.data.ChallengeBonus, srcObject as proto.ChallengeBonus);
          break;

          // 初始化 PetDrawAdvanceRefreshResultDto 对象
          case 627: // PetDrawAdvanceRefreshResultDto
          // PetDrawAdvanceRefreshResultDto (627) and PetDrawResultListDto (628) are pet.dto.
          ProtobufConverterNet.PetDrawAdvanceRefreshResultDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.PetDrawAdvanceRefreshResultDto, srcObject as proto.PetDrawAdvanceRefreshResultDto);
          break;

          // 初始化 PetDrawResultListDto 对象
          case 628: // PetDrawResultListDto
          ProtobufConverterNet.PetDrawResultListDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.PetDrawResultListDto, srcObject as proto.PetDrawResultListDto);
          break;

          // 初始化 ProvinceMap 对象
          case 629: // ProvinceMap
          // ProvinceMap at 629 is scene.data.
          ProtobufConverterNet.ProvinceMapConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.ProvinceMap, srcObject as proto.ProvinceMap);
          break;

          // 初始化 RandomShopItem 对象
          case 630: // RandomShopItem
          // RandomShopItem (630) is player.data. RandomShopDto and RandomShopItemDto (631, 632)
          // are player.dto.
          ProtobufConverterNet.RandomShopItemConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.RandomShopItem, srcObject as proto.RandomShopItem);
          break;

          // 初始化 RandomShopDto 对象
          case 631: // RandomShopDto
          ProtobufConverterNet.RandomShopDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.RandomShopDto, srcObject as proto.RandomShopDto);
          break;

          // 初始化 RandomShopItemDto 对象
          case 632: // RandomShopItemDto
          ProtobufConverterNet.RandomShopItemDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.RandomShopItemDto, srcObject as proto.RandomShopItemDto);
          break;

          // 初始化 PvpInviteGameVideo 对象
          case 633: // PvpInviteGameVideo
          // Cases 633 to 635 write the source type without the proto. prefix used everywhere else.
          // These three casts therefore bind to whatever C# name lookup finds for the simple name
          // from inside com.obrevel.xy.proto.
          ProtobufConverterNet.PvpInviteGameVideoConverter.fillFrom(destObject as com.obrevel.xy.modules.challenge.dto.PvpInviteGameVideo, srcObject as PvpInviteGameVideo);
          break;

          // 初始化 PvpInviteNotify 对象
          case 634: // PvpInviteNotify
          // PvpInviteNotify at 634 is challenge.dto.
          ProtobufConverterNet.PvpInviteNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.challenge.dto.PvpInviteNotify, srcObject as PvpInviteNotify);
          break;

          // 初始化 PvpInviteResultDto 对象
          case 635: // PvpInviteResultDto
          // PvpInviteResultDto at 635 is challenge.dto and ends the three cases without the proto.
          // prefix.
          ProtobufConverterNet.PvpInviteResultDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.challenge.dto.PvpInviteResultDto, srcObject as PvpInviteResultDto);
          break;

          // 初始化 LittleHelper 对象
          case 636: // LittleHelper
          // LittleHelper at 636 is player.data.
          ProtobufConverterNet.LittleHelperConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.LittleHelper, srcObject as proto.LittleHelper);
          break;

          // 初始化 SubmitCondition_32 对象
          case 637: // SubmitCondition_32
          // SubmitCondition_32 at 637 follows _31 at 536. _33 is at 690, _34 at 721, and _35 to
          // _41 are at 741 to 747.
          ProtobufConverterNet.SubmitCondition_32Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_32, srcObject as proto.SubmitCondition_32);
          break;

          // 初始化 MazeDelayResultDto 对象
          case 638: // MazeDelayResultDto
          // MazeDelayResultDto at 638 is maze.dto.
          ProtobufConverterNet.MazeDelayResultDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.maze.dto.MazeDelayResultDto, srcObject as proto.MazeDelayResultDto);
          break;

          // 初始化 SystemNoticeNotify_16 对象
          case 639: // SystemNoticeNotify_16
          // SystemNoticeNotify_16 at 639.
          ProtobufConverterNet.SystemNoticeNotify_16Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_16, srcObject as proto.SystemNoticeNotify_16);
          break;

          // 初始化 DrawAction 对象
          case 640: // DrawAction
          // DrawAction at 640 is game.dto, separate from DrawResult at 166.
          ProtobufConverterNet.DrawActionConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.DrawAction, srcObject as proto.DrawAction);
          break;

          // 初始化 FallDrawPrice 对象
          case 641: // FallDrawPrice
          // FallDrawPrice at 641 is player.data.
          ProtobufConverterNet.FallDrawPriceConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.FallDrawPrice, srcObject as proto.FallDrawPrice);
          break;

          // 初始化 MonsterGrade 对象
          case 642: // MonsterGrade
          // MonsterGrade (642) and MonsterGradeAddition (643) are player.data.
          ProtobufConverterNet.MonsterGradeConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.MonsterGrade, srcObject as proto.MonsterGrade);
          break;

          // 初始化 MonsterGradeAddition 对象
          case 643: // MonsterGradeAddition
          ProtobufConverterNet.MonsterGradeAdditionConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.MonsterGradeAddition, srcObject as proto.MonsterGradeAddition);
          break;

          // 初始化 PropsParam_40 对象
          case 644: // PropsParam_40
          // PropsParam_40 at 644.
          ProtobufConverterNet.PropsParam_40Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_40, srcObject as proto.PropsParam_40);
          break;

          // 初始化 GemGradeData 对象
          case 645: // GemGradeData
          // GemGradeData at 645 is player.data.
          ProtobufConverterNet.GemGradeDataConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.GemGradeData, srcObject as proto.GemGradeData);
          break;

          // 初始化 GemAutoMixResultDto 对象
          case 646: // GemAutoMixResultDto
          // GemAutoMixResultDto at 646 is pet.dto, like GemMixResultDto at 491.
          ProtobufConverterNet.GemAutoMixResultDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.GemAutoMixResultDto, srcObject as proto.GemAutoMixResultDto);
          break;

          // 初始化 PropertyRarity 对象
          case 647: // PropertyRarity
          // PropertyRarity at 647 is player.data.
          ProtobufConverterNet.PropertyRarityConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.PropertyRarity, srcObject as proto.PropertyRarity);
          break;

          // 初始化 PlayerCopyListDto 对象
          case 648: // PlayerCopyListDto
          // PlayerCopyListDto (648) and PlayerSimpleCopyDto (649) are copy.dto.
          ProtobufConverterNet.PlayerCopyListDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.copy.dto.PlayerCopyListDto, srcObject as proto.PlayerCopyListDto);
          break;

          // 初始化 PlayerSimpleCopyDto 对象
          case 649: // PlayerSimpleCopyDto
          ProtobufConverterNet.PlayerSimpleCopyDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.copy.dto.PlayerSimpleCopyDto, srcObject as proto.PlayerSimpleCopyDto);
          break;

          // 初始化 AreaMapDto 对象
          case 650: // AreaMapDto
          // AreaMapDto (650) and AreaMapSceneDto (651) are scene.dto. Id 652 has no case.
          ProtobufConverterNet.AreaMapDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.dto.AreaMapDto, srcObject as proto.AreaMapDto);
          break;

          // 初始化 AreaMapSceneDto 对象
          case 651: // AreaMapSceneDto
          ProtobufConverterNet.AreaMapSceneDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.dto.AreaMapSceneDto, srcObject as proto.AreaMapSceneDto);
          break;

          // 初始化 GuildHolyTree 对象
          case 653: // GuildHolyTree
          // GuildHolyTree is 653, after the gap at 652. The holy-tree types run through 657, with
          // 660 and 662 set among the Dress types.
          ProtobufConverterNet.GuildHolyTreeConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.data.GuildHolyTree, srcObject as proto.GuildHolyTree);
          break;

          // 初始化 GuildHolyTreeGrowth 对象
          case 654: // GuildHolyTreeGrowth
          ProtobufConverterNet.GuildHolyTreeGrowthConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.data.GuildHolyTreeGrowth, srcObject as proto.GuildHolyTreeGrowth);
          break;

          // 初始化 HolyTreeEvent 对象
          case 655: // HolyTreeEvent
          // HolyTreeEvent at 655 is guild.data, despite lacking the Guild prefix.
          ProtobufConverterNet.HolyTreeEventConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.data.HolyTreeEvent, srcObject as proto.HolyTreeEvent);
          break;

          // 初始化 GuildHolyTreeDto 对象
          case 656: // GuildHolyTreeDto
          // GuildHolyTreeDto (656) and GuildHolyTreeUpGradeNotify (657) are guild.dto.
          ProtobufConverterNet.GuildHolyTreeDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.GuildHolyTreeDto, srcObject as proto.GuildHolyTreeDto);
          break;

          // 初始化 GuildHolyTreeUpGradeNotify 对象
          case 657: // GuildHolyTreeUpGradeNotify
          ProtobufConverterNet.GuildHolyTreeUpGradeNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.GuildHolyTreeUpGradeNotify, srcObject as proto.GuildHolyTreeUpGradeNotify);
          break;

          // 初始化 Section 对象
          case 658: // Section
          // Section at 658 is player.data.
          ProtobufConverterNet.SectionConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.Section, srcObject as proto.Section);
          break;

          // 初始化 Dress 对象
          case 659: // Dress
          // Dress at 659 and DressProp at 661 are player.data. DressDto, PlayerDressDto and
          // DressUpdateNotify (663 to 665) are player.dto.
          ProtobufConverterNet.DressConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.Dress, srcObject as proto.Dress);
          break;

          // 初始化 GuildHolyTreeMatureNotify 对象
          case 660: // GuildHolyTreeMatureNotify
          // GuildHolyTreeMatureNotify at 660 is guild.dto, between two Dress cases.
          ProtobufConverterNet.GuildHolyTreeMatureNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.GuildHolyTreeMatureNotify, srcObject as proto.GuildHolyTreeMatureNotify);
          break;

          // 初始化 DressProp 对象
          case 661: // DressProp
          ProtobufConverterNet.DressPropConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.DressProp, srcObject as proto.DressProp);
          break;

          // 初始化 GuildHolytreeNofity 对象
          case 662: // GuildHolytreeNofity
          // The destination class, the proto class and the converter all use the
          // GuildHolytreeNofity spelling, so a rename must change all three.
          ProtobufConverterNet.GuildHolytreeNofityConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.GuildHolytreeNofity, srcObject as proto.GuildHolytreeNofity);
          break;

          // 初始化 DressDto 对象
          case 663: // DressDto
          ProtobufConverterNet.DressDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.DressDto, srcObject as proto.DressDto);
          break;

          // 初始化 PlayerDressDto 对象
          case 664: // PlayerDressDto
          ProtobufConverterNet.PlayerDressDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.PlayerDressDto, srcObject as proto.PlayerDressDto);
          break;

          // 初始化 DressUpdateNotify 对象
          case 665: // DressUpdateNotify
          ProtobufConverterNet.DressUpdateNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.DressUpdateNotify, srcObject as proto.DressUpdateNotify);
          break;

          // 初始化 PlayerBuyMallItemDto 对象
          case 666: // PlayerBuyMallItemDto
          // PlayerBuyMallItemDto (666) and PlayerBuyMallItemListDto (667) are separate player.dto
          // conversions.
          ProtobufConverterNet.PlayerBuyMallItemDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.PlayerBuyMallItemDto, srcObject as proto.PlayerBuyMallItemDto);
          break;

          // 初始化 PlayerBuyMallItemListDto 对象
          case 667: // PlayerBuyMallItemListDto
          ProtobufConverterNet.PlayerBuyMallItemListDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.PlayerBuyMallItemListDto, srcObject as proto.PlayerBuyMallItemListDto);
          break;

          // 初始化 PetPartOpenGrade 对象
          case 668: // PetPartOpenGrade
          // PetPartOpenGrade at 668 is pet.data. Id 669 has no case.
          ProtobufConverterNet.PetPartOpenGradeConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.data.PetPartOpenGrade, srcObject as proto.PetPartOpenGrade);
          break;

          // 初始化 ActivityUIShowNotify 对象
          case 670: // ActivityUIShowNotify
          // ActivityUIShowNotify at 670 is receive.dto.
          ProtobufConverterNet.ActivityUIShowNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.receive.dto.ActivityUIShowNotify, srcObject as proto.ActivityUIShowNotify);
          break;

          // 初始化 PropsParam_41 对象
          case 671: // PropsParam_41
          // PropsParam_41 at 671.
          ProtobufConverterNet.PropsParam_41Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_41, srcObject as proto.PropsParam_41);
          break;

          // 初始化 DonateFlowerNotify 对象
          case 672: // DonateFlowerNotify
          // DonateFlowerNotify at 672 is friend.dto. Id 673 has no case.
          ProtobufConverterNet.DonateFlowerNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.friend.dto.DonateFlowerNotify, srcObject as proto.DonateFlowerNotify);
          break;

          // 初始化 PetQualificationDto 对象
          case 674: // PetQualificationDto
          // PetQualificationDto at 674 is pet.dto.
          ProtobufConverterNet.PetQualificationDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.PetQualificationDto, srcObject as proto.PetQualificationDto);
          break;

          // 初始化 TowerRankDto 对象
          case 675: // TowerRankDto
          // TowerRankDto (675) and TowerRankListDto (676) are tower.dto.
          ProtobufConverterNet.TowerRankDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.tower.dto.TowerRankDto, srcObject as proto.TowerRankDto);
          break;

          // 初始化 TowerRankListDto 对象
          case 676: // TowerRankListDto
          ProtobufConverterNet.TowerRankListDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.tower.dto.TowerRankListDto, srcObject as proto.TowerRankListDto);
          break;

          // 初始化 CharmUpdateNotify 对象
          case 677: // CharmUpdateNotify
          // CharmUpdateNotify at 677 is player.dto.
          ProtobufConverterNet.CharmUpdateNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.CharmUpdateNotify, srcObject as proto.CharmUpdateNotify);
          break;

          // 初始化 SystemNoticeNotify_17 对象
          case 678: // SystemNoticeNotify_17
          // SystemNoticeNotify_17 at 678.
          ProtobufConverterNet.SystemNoticeNotify_17Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_17, srcObject as proto.SystemNoticeNotify_17);
          break;

          // 初始化 NewGuyAchievement 对象
          case 679: // NewGuyAchievement
          // NewGuyAchievement (679) and NewGuyAchievementCondition (680) are activitys.data. Ids
          // 681 to 683 and 689 are activitys.dto.
          ProtobufConverterNet.NewGuyAchievementConverter.fillFrom(destObject as com.obrevel.xy.modules.activitys.data.NewGuyAchievement, srcObject as proto.NewGuyAchievement);
          break;

          // 初始化 NewGuyAchievementCondition 对象
          case 680: // NewGuyAchievementCondition
          ProtobufConverterNet.NewGuyAchievementConditionConverter.fillFrom(destObject as com.obrevel.xy.modules.activitys.data.NewGuyAchievementCondition, srcObject as proto.NewGuyAchievementCondition);
          break;

          // 初始化 NewGuyAchievementConditionDto 对象
          case 681: // NewGuyAchievementConditionDto
          ProtobufConverterNet.NewGuyAchievementConditionDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.activitys.dto.NewGuyAchievementConditionDto, srcObject as proto.NewGuyAchievementConditionDto);
          break;

          // 初始化 NewGuyAchievementDto 对象
          case 682: // NewGuyAchievementDto
          ProtobufConverterNet.NewGuyAchievementDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.activitys.dto.NewGuyAchievementDto, srcObject as proto.NewGuyAchievementDto);
          break;

          // 初始化 PlayerNewGuyAchievementDto 对象
          case 683: // PlayerNewGuyAchievementDto
          ProtobufConverterNet.PlayerNewGuyAchievementDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.activitys.dto.PlayerNewGuyAchievementDto, srcObject as proto.PlayerNewGuyAchievementDto);
          break;

          // 初始化 PlayerGoodsDto 对象
          case 684: // PlayerGoodsDto
          // PlayerGoodsDto (684), PlayerGoodsExpiredNotify (685) and Goods (687) are the goods
          // module, with PointReset (686, player.data) between them.
          ProtobufConverterNet.PlayerGoodsDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.goods.dto.PlayerGoodsDto, srcObject as proto.PlayerGoodsDto);
          break;

          // 初始化 PlayerGoodsExpiredNotify 对象
          case 685: // PlayerGoodsExpiredNotify
          ProtobufConverterNet.PlayerGoodsExpiredNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.goods.dto.PlayerGoodsExpiredNotify, srcObject as proto.PlayerGoodsExpiredNotify);
          break;

          // 初始化 PointReset 对象
          case 686: // PointReset
          ProtobufConverterNet.PointResetConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.PointReset, srcObject as proto.PointReset);
          break;

          // 初始化 Goods 对象
          case 687: // Goods
          ProtobufConverterNet.GoodsConverter.fillFrom(destObject as com.obrevel.xy.modules.goods.data.Goods, srcObject as proto.Goods);
          break;

          // 初始化 PetIntimateNotify 对象
          case 688: // PetIntimateNotify
          // PetIntimateNotify at 688 is pet.dto.
          ProtobufConverterNet.PetIntimateNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.PetIntimateNotify, srcObject as proto.PetIntimateNotify);
          break;

          // 初始化 NewGuyAchievementUpdateNotify 对象
          case 689: // NewGuyAchievementUpdateNotify
          // NewGuyAchievementUpdateNotify at 689 is activitys.dto, apart from 681 to 683.
          ProtobufConverterNet.NewGuyAchievementUpdateNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.activitys.dto.NewGuyAchievementUpdateNotify, srcObject as proto.NewGuyAchievementUpdateNotify);
          break;

          // 初始化 SubmitCondition_33 对象
          case 690: // SubmitCondition_33
          // SubmitCondition_33 at 690.
          ProtobufConverterNet.SubmitCondition_33Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_33, srcObject as proto.SubmitCondition_33);
          break;

          // 初始化 Cornucopia 对象
          case 691: // Cornucopia
          // Cornucopia (691) is cornucopia.data. PlayerCornucopiaBodyDto and PlayerCornucopiaDto
          // (692, 693) are cornucopia.dto.
          ProtobufConverterNet.CornucopiaConverter.fillFrom(destObject as com.obrevel.xy.modules.cornucopia.data.Cornucopia, srcObject as proto.Cornucopia);
          break;

          // 初始化 PlayerCornucopiaBodyDto 对象
          case 692: // PlayerCornucopiaBodyDto
          ProtobufConverterNet.PlayerCornucopiaBodyDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.cornucopia.dto.PlayerCornucopiaBodyDto, srcObject as proto.PlayerCornucopiaBodyDto);
          break;

          // 初始化 PlayerCornucopiaDto 对象
          case 693: // PlayerCornucopiaDto
          ProtobufConverterNet.PlayerCornucopiaDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.cornucopia.dto.PlayerCornucopiaDto, srcObject as proto.PlayerCornucopiaDto);
          break;

          // 初始化 BossActivityEnterNotify 对象
          case 694: // BossActivityEnterNotify
          // Ids 694 to 704, 706, 708 and 709 target activitys.boss. Case 705 sits among them but
          // its destination is game.dto, and 707 is pet.data.
          ProtobufConverterNet.BossActivityEnterNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.activitys.boss.dto.BossActivityEnterNotify, srcObject as proto.BossActivityEnterNotify);
          break;

          // 初始化 BossActivityBeginNotify 对象
          case 695: // BossActivityBeginNotify
          ProtobufConverterNet.BossActivityBeginNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.activitys.boss.dto.BossActivityBeginNotify, srcObject as proto.BossActivityBeginNotify);
          break;

          // 初始化 BossActivityEndNotify 对象
          case 696: // BossActivityEndNotify
          ProtobufConverterNet.BossActivityEndNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.activitys.boss.dto.BossActivityEndNotify, srcObject as proto.BossActivityEndNotify);
          break;

          // 初始化 BossActivitySceneDto 对象
          case 697: // BossActivitySceneDto
          ProtobufConverterNet.BossActivitySceneDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.activitys.boss.dto.BossActivitySceneDto, srcObject as proto.BossActivitySceneDto);
          break;

          // 初始化 BossActivityInfoDto 对象
          case 698: // BossActivityInfoDto
          ProtobufConverterNet.BossActivityInfoDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.activitys.boss.dto.BossActivityInfoDto, srcObject as proto.BossActivityInfoDto);
          break;

          // 初始化 BossActivityTopListUpdateNotify 对象
          case 699: // BossActivityTopListUpdateNotify
          ProtobufConverterNet.BossActivityTopListUpdateNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.activitys.boss.dto.BossActivityTopListUpdateNotify, srcObject as proto.BossActivityTopListUpdateNotify);
          break;

          // 初始化 BossUpdateNotify 对象
          case 700: // BossUpdateNotify
          ProtobufConverterNet.BossUpdateNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.activitys.boss.dto.BossUpdateNotify, srcObject as proto.BossUpdateNotify);
          break;

          // 初始化 PlayerBossActivityInfoDto 对象
          case 701: // PlayerBossActivityInfoDto
          ProtobufConverterNet.PlayerBossActivityInfoDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto, srcObject as proto.PlayerBossActivityInfoDto);
          break;

          // 初始化 BossActivityRankBonus 对象
          case 702: // BossActivityRankBonus
          // BossActivityRankBonus at 702 is activitys.boss.data. The cases around it are
          // activitys.boss.dto.
          ProtobufConverterNet.BossActivityRankBonusConverter.fillFrom(destObject as com.obrevel.xy.modules.activitys.boss.data.BossActivityRankBonus, srcObject as proto.BossActivityRankBonus);
          break;

          // 初始化 BossInfoDto 对象
          case 703: // BossInfoDto
          ProtobufConverterNet.BossInfoDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.activitys.boss.dto.BossInfoDto, srcObject as proto.BossInfoDto);
          break;

          // 初始化 BossActivityPlayerCountUpdateNotify 对象
          case 704: // BossActivityPlayerCountUpdateNotify
          ProtobufConverterNet.BossActivityPlayerCountUpdateNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.activitys.boss.dto.BossActivityPlayerCountUpdateNotify, srcObject as proto.BossActivityPlayerCountUpdateNotify);
          break;

          // 初始化 BossActivityPlayerGameReport 对象
          case 705: // BossActivityPlayerGameReport
          // BossActivityPlayerGameReport at 705 targets game.dto, although its id sits inside the
          // boss block.
          ProtobufConverterNet.BossActivityPlayerGameReportConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.BossActivityPlayerGameReport, srcObject as proto.BossActivityPlayerGameReport);
          break;

          // 初始化 BuffDto 对象
          case 706: // BuffDto
          // BuffDto at 706 lives under activitys.boss.dto, not in the buff namespaces used by 128
          // to 130.
          ProtobufConverterNet.BuffDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.activitys.boss.dto.BuffDto, srcObject as proto.BuffDto);
          break;

          // 初始化 CatchPetTip 对象
          case 707: // CatchPetTip
          // CatchPetTip at 707 is pet.data.
          ProtobufConverterNet.CatchPetTipConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.data.CatchPetTip, srcObject as proto.CatchPetTip);
          break;

          // 初始化 BossActivityPveGameVideo 对象
          case 708: // BossActivityPveGameVideo
          ProtobufConverterNet.BossActivityPveGameVideoConverter.fillFrom(destObject as com.obrevel.xy.modules.activitys.boss.dto.BossActivityPveGameVideo, srcObject as proto.BossActivityPveGameVideo);
          break;

          // 初始化 BossGradeReward 对象
          case 709: // BossGradeReward
          // BossGradeReward at 709 is activitys.boss.data.
          ProtobufConverterNet.BossGradeRewardConverter.fillFrom(destObject as com.obrevel.xy.modules.activitys.boss.data.BossGradeReward, srcObject as proto.BossGradeReward);
          break;

          // 初始化 GuildTitleNofity 对象
          case 710: // GuildTitleNofity
          // GuildTitleNofity at 710 targets player.dto, not guild.dto. The spelling is shared by
          // the destination, source and converter.
          ProtobufConverterNet.GuildTitleNofityConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.GuildTitleNofity, srcObject as proto.GuildTitleNofity);
          break;

          // 初始化 SystemNoticeNotify_18 对象
          case 711: // SystemNoticeNotify_18
          // SystemNoticeNotify_18 to _23 take 711 to 716 in numeric order.
          ProtobufConverterNet.SystemNoticeNotify_18Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_18, srcObject as proto.SystemNoticeNotify_18);
          break;

          // 初始化 SystemNoticeNotify_19 对象
          case 712: // SystemNoticeNotify_19
          ProtobufConverterNet.SystemNoticeNotify_19Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_19, srcObject as proto.SystemNoticeNotify_19);
          break;

          // 初始化 SystemNoticeNotify_20 对象
          case 713: // SystemNoticeNotify_20
          ProtobufConverterNet.SystemNoticeNotify_20Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_20, srcObject as proto.SystemNoticeNotify_20);
          break;

          // 初始化 SystemNoticeNotify_21 对象
          case 714: // SystemNoticeNotify_21
          ProtobufConverterNet.SystemNoticeNotify_21Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_21, srcObject as proto.SystemNoticeNotify_21);
          break;

          // 初始化 SystemNoticeNotify_22 对象
          case 715: // SystemNoticeNotify_22
          ProtobufConverterNet.SystemNoticeNotify_22Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_22, srcObject as proto.SystemNoticeNotify_22);
          break;

          // 初始化 SystemNoticeNotify_23 对象
          case 716: // SystemNoticeNotify_23
          ProtobufConverterNet.SystemNoticeNotify_23Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_23, srcObject as proto.SystemNoticeNotify_23);
          break;

          // 初始化 SceneBossDto 对象
          case 717: // SceneBossDto
          // SceneBossDto at 717 is scene.dto.
          ProtobufConverterNet.SceneBossDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.dto.SceneBossDto, srcObject as proto.SceneBossDto);
          break;

          // 初始化 TowerAutoGameDto 对象
          case 718: // TowerAutoGameDto
          // TowerAutoGameDto (718), TowerAutoGameStopNotify (719), TowerLevelUpdateNotify (720)
          // and TowerStateUpdateNotify (723) are tower.dto.
          ProtobufConverterNet.TowerAutoGameDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.tower.dto.TowerAutoGameDto, srcObject as proto.TowerAutoGameDto);
          break;

          // 初始化 TowerAutoGameStopNotify 对象
          case 719: // TowerAutoGameStopNotify
          ProtobufConverterNet.TowerAutoGameStopNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.tower.dto.TowerAutoGameStopNotify, srcObject as proto.TowerAutoGameStopNotify);
          break;

          // 初始化 TowerLevelUpdateNotify 对象
          case 720: // TowerLevelUpdateNotify
          ProtobufConverterNet.TowerLevelUpdateNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.tower.dto.TowerLevelUpdateNotify, srcObject as proto.TowerLevelUpdateNotify);
          break;

          // 初始化 SubmitCondition_34 对象
          case 721: // SubmitCondition_34
          // SubmitCondition_34 at 721.
          ProtobufConverterNet.SubmitCondition_34Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_34, srcObject as proto.SubmitCondition_34);
          break;

          // 初始化 SystemNoticeNotify_24 对象
          case 722: // SystemNoticeNotify_24
          // SystemNoticeNotify_24 at 722 sits between two tower cases.
          ProtobufConverterNet.SystemNoticeNotify_24Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_24, srcObject as proto.SystemNoticeNotify_24);
          break;

          // 初始化 TowerStateUpdateNotify 对象
          case 723: // TowerStateUpdateNotify
          ProtobufConverterNet.TowerStateUpdateNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.tower.dto.TowerStateUpdateNotify, srcObject as proto.TowerStateUpdateNotify);
          break;

          // 初始化 PetCallPlatform 对象
          case 724: // PetCallPlatform
          // PetCallPlatform at 724 is pet.data.
          ProtobufConverterNet.PetCallPlatformConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.data.PetCallPlatform, srcObject as proto.PetCallPlatform);
          break;

          // 初始化 Chapter 对象
          case 725: // Chapter
          // Chapter (725) and Journal (726) are player.data. JournalDto (727) and JournalNotify
          // (729) are journal.dto.
          ProtobufConverterNet.ChapterConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.Chapter, srcObject as proto.Chapter);
          break;

          // 初始化 Journal 对象
          case 726: // Journal
          ProtobufConverterNet.JournalConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.Journal, srcObject as proto.Journal);
          break;

          // 初始化 JournalDto 对象
          case 727: // JournalDto
          ProtobufConverterNet.JournalDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.journal.dto.JournalDto, srcObject as proto.JournalDto);
          break;

          // 初始化 PetCallResultDto 对象
          case 728: // PetCallResultDto
          // PetCallResultDto's destination sits in com.obrevel.xy.modules.pet itself, not in
          // pet.dto. The full name in the cast is what selects that class.
          ProtobufConverterNet.PetCallResultDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.PetCallResultDto, srcObject as proto.PetCallResultDto);
          break;

          // 初始化 JournalNotify 对象
          case 729: // JournalNotify
          ProtobufConverterNet.JournalNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.journal.dto.JournalNotify, srcObject as proto.JournalNotify);
          break;

          // 初始化 PetMount 对象
          case 730: // PetMount
          // PetMount at 730 is pet.data.
          ProtobufConverterNet.PetMountConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.data.PetMount, srcObject as proto.PetMount);
          break;

          // 初始化 PlayerPetDrawUpdateNotify 对象
          case 731: // PlayerPetDrawUpdateNotify
          // PlayerPetDrawUpdateNotify at 731 is pet.dto.
          ProtobufConverterNet.PlayerPetDrawUpdateNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.PlayerPetDrawUpdateNotify, srcObject as proto.PlayerPetDrawUpdateNotify);
          break;

          // 初始化 CycleRefreshRewardLevel 对象
          case 732: // CycleRefreshRewardLevel
          // CycleRefreshRewardLevel (732) is mission.data. CycleRefreshMissonDto and
          // PlayerCycleRefreshMissonDto (733, 734) are mission.dto, and CycleRefreshGradeInterval
          // is at 798.
          ProtobufConverterNet.CycleRefreshRewardLevelConverter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.CycleRefreshRewardLevel, srcObject as proto.CycleRefreshRewardLevel);
          break;

          // 初始化 CycleRefreshMissonDto 对象
          case 733: // CycleRefreshMissonDto
          ProtobufConverterNet.CycleRefreshMissonDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.mission.dto.CycleRefreshMissonDto, srcObject as proto.CycleRefreshMissonDto);
          break;

          // 初始化 PlayerCycleRefreshMissonDto 对象
          case 734: // PlayerCycleRefreshMissonDto
          ProtobufConverterNet.PlayerCycleRefreshMissonDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.mission.dto.PlayerCycleRefreshMissonDto, srcObject as proto.PlayerCycleRefreshMissonDto);
          break;

          // 初始化 ChallengeWinStreakNotify 对象
          case 735: // ChallengeWinStreakNotify
          // ChallengeWinStreakNotify at 735 is separate from ChallengeStreakNotify at 804.
          ProtobufConverterNet.ChallengeWinStreakNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.challenge.dto.ChallengeWinStreakNotify, srcObject as proto.ChallengeWinStreakNotify);
          break;

          // 初始化 Cultivation 对象
          case 736: // Cultivation
          // Cultivation, GodsConfig and PetLevel (736 to 738) are pet.data. CultivationProperty
          // and PetCultivationUpgradeNotify (739, 740) are pet.dto.
          ProtobufConverterNet.CultivationConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.data.Cultivation, srcObject as proto.Cultivation);
          break;

          // 初始化 GodsConfig 对象
          case 737: // GodsConfig
          ProtobufConverterNet.GodsConfigConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.data.GodsConfig, srcObject as proto.GodsConfig);
          break;

          // 初始化 PetLevel 对象
          case 738: // PetLevel
          ProtobufConverterNet.PetLevelConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.data.PetLevel, srcObject as proto.PetLevel);
          break;

          // 初始化 CultivationProperty 对象
          case 739: // CultivationProperty
          ProtobufConverterNet.CultivationPropertyConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.CultivationProperty, srcObject as proto.CultivationProperty);
          break;

          // 初始化 PetCultivationUpgradeNotify 对象
          case 740: // PetCultivationUpgradeNotify
          ProtobufConverterNet.PetCultivationUpgradeNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.dto.PetCultivationUpgradeNotify, srcObject as proto.PetCultivationUpgradeNotify);
          break;

          // 初始化 SubmitCondition_35 对象
          case 741: // SubmitCondition_35
          // SubmitCondition_35 to _41 take 741 to 747 in numeric order.
          ProtobufConverterNet.SubmitCondition_35Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_35, srcObject as proto.SubmitCondition_35);
          break;

          // 初始化 SubmitCondition_36 对象
          case 742: // SubmitCondition_36
          ProtobufConverterNet.SubmitCondition_36Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_36, srcObject as proto.SubmitCondition_36);
          break;

          // 初始化 SubmitCondition_37 对象
          case 743: // SubmitCondition_37
          ProtobufConverterNet.SubmitCondition_37Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_37, srcObject as proto.SubmitCondition_37);
          break;

          // 初始化 SubmitCondition_38 对象
          case 744: // SubmitCondition_38
          ProtobufConverterNet.SubmitCondition_38Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_38, srcObject as proto.SubmitCondition_38);
          break;

          // 初始化 SubmitCondition_39 对象
          case 745: // SubmitCondition_39
          ProtobufConverterNet.SubmitCondition_39Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_39, srcObject as proto.SubmitCondition_39);
          break;

          // 初始化 SubmitCondition_40 对象
          case 746: // SubmitCondition_40
          ProtobufConverterNet.SubmitCondition_40Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_40, srcObject as proto.SubmitCondition_40);
          break;

          // 初始化 SubmitCondition_41 对象
          case 747: // SubmitCondition_41
          // Worked lookup: _35 is at 741, so _41 is 741 + 6 = 747, this case's id.
          ProtobufConverterNet.SubmitCondition_41Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.SubmitCondition_41, srcObject as proto.SubmitCondition_41);
          break;

          // 初始化 SimpleBattlePropertiesDto 对象
          case 748: // SimpleBattlePropertiesDto
          // SimpleBattlePropertiesDto at 748 is separate from BattlePropertiesDto at 374.
          ProtobufConverterNet.SimpleBattlePropertiesDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.SimpleBattlePropertiesDto, srcObject as proto.SimpleBattlePropertiesDto);
          break;

          // 初始化 TrickParam_5 对象
          case 749: // TrickParam_5
          // TrickParam_5 at 749 follows _4 at 372.
          ProtobufConverterNet.TrickParam_5Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.trick.TrickParam_5, srcObject as proto.TrickParam_5);
          break;

          // 初始化 SystemNoticeNotify_25 对象
          case 750: // SystemNoticeNotify_25
          // SystemNoticeNotify_25 at 750.
          ProtobufConverterNet.SystemNoticeNotify_25Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_25, srcObject as proto.SystemNoticeNotify_25);
          break;

          // 初始化 Score 对象
          case 751: // Score
          // Score (751) and Stair (752) are cross.data. Ids 753 to 757, 759 and 760 are cross.dto.
          ProtobufConverterNet.ScoreConverter.fillFrom(destObject as com.obrevel.xy.modules.cross.data.Score, srcObject as proto.Score);
          break;

          // 初始化 Stair 对象
          case 752: // Stair
          ProtobufConverterNet.StairConverter.fillFrom(destObject as com.obrevel.xy.modules.cross.data.Stair, srcObject as proto.Stair);
          break;

          // 初始化 CrossLobby 对象
          case 753: // CrossLobby
          ProtobufConverterNet.CrossLobbyConverter.fillFrom(destObject as com.obrevel.xy.modules.cross.dto.CrossLobby, srcObject as proto.CrossLobby);
          break;

          // 初始化 CrossPvpGameVideo 对象
          case 754: // CrossPvpGameVideo
          ProtobufConverterNet.CrossPvpGameVideoConverter.fillFrom(destObject as com.obrevel.xy.modules.cross.dto.CrossPvpGameVideo, srcObject as proto.CrossPvpGameVideo);
          break;

          // 初始化 SystemNoticeNotify_26 对象
          case 755: // SystemNoticeNotify_26
          // SystemNoticeNotify_26 at 755 sits inside the cross block.
          ProtobufConverterNet.SystemNoticeNotify_26Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_26, srcObject as proto.SystemNoticeNotify_26);
          break;

          // 初始化 CrossPlayerScoreRankDto 对象
          case 756: // CrossPlayerScoreRankDto
          ProtobufConverterNet.CrossPlayerScoreRankDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.cross.dto.CrossPlayerScoreRankDto, srcObject as proto.CrossPlayerScoreRankDto);
          break;

          // 初始化 CrossPlayerScoreRankList 对象
          case 757: // CrossPlayerScoreRankList
          ProtobufConverterNet.CrossPlayerScoreRankListConverter.fillFrom(destObject as com.obrevel.xy.modules.cross.dto.CrossPlayerScoreRankList, srcObject as proto.CrossPlayerScoreRankList);
          break;

          // 初始化 CrossPlayerGameReport 对象
          case 758: // CrossPlayerGameReport
          // CrossPlayerGameReport at 758 targets game.dto, not cross.dto.
          ProtobufConverterNet.CrossPlayerGameReportConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.CrossPlayerGameReport, srcObject as proto.CrossPlayerGameReport);
          break;

          // 初始化 CancelCrossSignupNotify 对象
          case 759: // CancelCrossSignupNotify
          ProtobufConverterNet.CancelCrossSignupNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.cross.dto.CancelCrossSignupNotify, srcObject as proto.CancelCrossSignupNotify);
          break;

          // 初始化 CrossPvpBattleReport 对象
          case 760: // CrossPvpBattleReport
          // CrossPvpBattleReport at 760 is cross.dto.
          ProtobufConverterNet.CrossPvpBattleReportConverter.fillFrom(destObject as com.obrevel.xy.modules.cross.dto.CrossPvpBattleReport, srcObject as proto.CrossPvpBattleReport);
          break;

          // 初始化 GameDestroyNotify 对象
          case 761: // GameDestroyNotify
          // GameDestroyNotify at 761 is game.dto.
          ProtobufConverterNet.GameDestroyNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GameDestroyNotify, srcObject as proto.GameDestroyNotify);
          break;

          // 初始化 MallItemUpdateNotify 对象
          case 762: // MallItemUpdateNotify
          // MallItemUpdateNotify at 762 is player.dto.
          ProtobufConverterNet.MallItemUpdateNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.MallItemUpdateNotify, srcObject as proto.MallItemUpdateNotify);
          break;

          // 初始化 OnlineBonusData 对象
          case 763: // OnlineBonusData
          // OnlineBonusData (763) is activitys.data, and PlayerOnlineBonusDto (764) is
          // activitys.dto.
          ProtobufConverterNet.OnlineBonusDataConverter.fillFrom(destObject as com.obrevel.xy.modules.activitys.data.OnlineBonusData, srcObject as proto.OnlineBonusData);
          break;

          // 初始化 PlayerOnlineBonusDto 对象
          case 764: // PlayerOnlineBonusDto
          ProtobufConverterNet.PlayerOnlineBonusDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.activitys.dto.PlayerOnlineBonusDto, srcObject as proto.PlayerOnlineBonusDto);
          break;

          // 初始化 DisableTalkNotify 对象
          case 765: // DisableTalkNotify
          // DisableTalkNotify at 765 is the second config.dto case, after 597.
          ProtobufConverterNet.DisableTalkNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.config.dto.DisableTalkNotify, srcObject as proto.DisableTalkNotify);
          break;

          // 初始化 SystemNoticeNotify_27 对象
          case 766: // SystemNoticeNotify_27
          // SystemNoticeNotify_27 at 766.
          ProtobufConverterNet.SystemNoticeNotify_27Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_27, srcObject as proto.SystemNoticeNotify_27);
          break;

          // 初始化 GameVideoTipsAction 对象
          case 767: // GameVideoTipsAction
          // GameVideoTipsAction is 767 and the next case is 769. Id 768 has no case.
          ProtobufConverterNet.GameVideoTipsActionConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GameVideoTipsAction, srcObject as proto.GameVideoTipsAction);
          break;

          // 初始化 GuildBattleResourceConfig 对象
          case 769: // GuildBattleResourceConfig
          // GuildBattleResourceConfig opens the guild-battle ids at 769. The run through 797 mixes
          // guild.data, guild.dto, scene.data, scene.dto, game.dto, player.dto and
          // com.obrevel.xy.modules.guild.
          ProtobufConverterNet.GuildBattleResourceConfigConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.data.GuildBattleResourceConfig, srcObject as proto.GuildBattleResourceConfig);
          break;

          // 初始化 AddAllianceNotify 对象
          case 770: // AddAllianceNotify
          // AddAllianceNotify, AllyNotify and DismissAllianceNotify (770 to 772) are guild.dto.
          // AllyRemoveNotify is at 797.
          ProtobufConverterNet.AddAllianceNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.AddAllianceNotify, srcObject as proto.AddAllianceNotify);
          break;

          // 初始化 AllyNotify 对象
          case 771: // AllyNotify
          ProtobufConverterNet.AllyNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.AllyNotify, srcObject as proto.AllyNotify);
          break;

          // 初始化 DismissAllianceNotify 对象
          case 772: // DismissAllianceNotify
          ProtobufConverterNet.DismissAllianceNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.DismissAllianceNotify, srcObject as proto.DismissAllianceNotify);
          break;

          // 初始化 GuildBattleBeginNotify 对象
          case 773: // GuildBattleBeginNotify
          // GuildBattleBeginNotify (773), GuildBattleEnterNotify (774) and GuildBattleEndNotify
          // (785) are separate guild.dto conversions.
          ProtobufConverterNet.GuildBattleBeginNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.GuildBattleBeginNotify, srcObject as proto.GuildBattleBeginNotify);
          break;

          // 初始化 GuildBattleEnterNotify 对象
          case 774: // GuildBattleEnterNotify
          ProtobufConverterNet.GuildBattleEnterNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.GuildBattleEnterNotify, srcObject as proto.GuildBattleEnterNotify);
          break;

          // 初始化 GuildBattleForecast 对象
          case 775: // GuildBattleForecast
          ProtobufConverterNet.GuildBattleForecastConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.GuildBattleForecast, srcObject as proto.GuildBattleForecast);
          break;

          // 初始化 GuildBattleInfoDto 对象
          case 776: // GuildBattleInfoDto
          // GuildBattleInfoDto (776) differs from PlayerGuildBattleInfoDto at 790.
          ProtobufConverterNet.GuildBattleInfoDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.GuildBattleInfoDto, srcObject as proto.GuildBattleInfoDto);
          break;

          // 初始化 GuildBattleSceneDto 对象
          case 777: // GuildBattleSceneDto
          ProtobufConverterNet.GuildBattleSceneDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.GuildBattleSceneDto, srcObject as proto.GuildBattleSceneDto);
          break;

          // 初始化 SimpleGuildDto 对象
          case 778: // SimpleGuildDto
          // SimpleGuildDto at 778 is guild.dto, separate from GuildDto at 204.
          ProtobufConverterNet.SimpleGuildDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.SimpleGuildDto, srcObject as proto.SimpleGuildDto);
          break;

          // 初始化 AuthcodeResponse 对象
          case 779: // AuthcodeResponse
          // AuthcodeResponse at 779 targets player.dto inside the guild-battle run.
          ProtobufConverterNet.AuthcodeResponseConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.AuthcodeResponse, srcObject as proto.AuthcodeResponse);
          break;

          // 初始化 NpcResourceCollect 对象
          case 780: // NpcResourceCollect
          // NpcResourceCollect at 780 is scene.data.
          ProtobufConverterNet.NpcResourceCollectConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.NpcResourceCollect, srcObject as proto.NpcResourceCollect);
          break;

          // 初始化 ResourcePointInfoDto 对象
          case 781: // ResourcePointInfoDto
          // ResourcePointInfoDto (781) and ResourceSeatDto (782) are guild.dto.
          ProtobufConverterNet.ResourcePointInfoDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.ResourcePointInfoDto, srcObject as proto.ResourcePointInfoDto);
          break;

          // 初始化 ResourceSeatDto 对象
          case 782: // ResourceSeatDto
          ProtobufConverterNet.ResourceSeatDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.ResourceSeatDto, srcObject as proto.ResourceSeatDto);
          break;

          // 初始化 ResourceNpcStateDto 对象
          case 783: // ResourceNpcStateDto
          // ResourceNpcStateDto at 783 is scene.dto.
          ProtobufConverterNet.ResourceNpcStateDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.dto.ResourceNpcStateDto, srcObject as proto.ResourceNpcStateDto);
          break;

          // 初始化 GuildBattlePvpGameVideo 对象
          case 784: // GuildBattlePvpGameVideo
          // GuildBattlePvpGameVideo's destination sits in com.obrevel.xy.modules.guild itself, not
          // in guild.dto.
          ProtobufConverterNet.GuildBattlePvpGameVideoConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.GuildBattlePvpGameVideo, srcObject as proto.GuildBattlePvpGameVideo);
          break;

          // 初始化 GuildBattleEndNotify 对象
          case 785: // GuildBattleEndNotify
          ProtobufConverterNet.GuildBattleEndNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.GuildBattleEndNotify, srcObject as proto.GuildBattleEndNotify);
          break;

          // 初始化 ResourcePointUpdateNotify 对象
          case 786: // ResourcePointUpdateNotify
          // ResourcePointUpdateNotify at 786 is guild.dto.
          ProtobufConverterNet.ResourcePointUpdateNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.ResourcePointUpdateNotify, srcObject as proto.ResourcePointUpdateNotify);
          break;

          // 初始化 NpcGate 对象
          case 787: // NpcGate
          // NpcGate at 787 is scene.data.
          ProtobufConverterNet.NpcGateConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.data.NpcGate, srcObject as proto.NpcGate);
          break;

          // 初始化 GuildBattlePvpGameReport 对象
          case 788: // GuildBattlePvpGameReport
          // GuildBattlePvpGameReport at 788 targets game.dto.
          ProtobufConverterNet.GuildBattlePvpGameReportConverter.fillFrom(destObject as com.obrevel.xy.modules.game.dto.GuildBattlePvpGameReport, srcObject as proto.GuildBattlePvpGameReport);
          break;

          // 初始化 GuildBattleRankBonus 对象
          case 789: // GuildBattleRankBonus
          // GuildBattleRankBonus at 789 is guild.data.
          ProtobufConverterNet.GuildBattleRankBonusConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.data.GuildBattleRankBonus, srcObject as proto.GuildBattleRankBonus);
          break;

          // 初始化 PlayerGuildBattleInfoDto 对象
          case 790: // PlayerGuildBattleInfoDto
          ProtobufConverterNet.PlayerGuildBattleInfoDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.PlayerGuildBattleInfoDto, srcObject as proto.PlayerGuildBattleInfoDto);
          break;

          // 初始化 QueueInNotify 对象
          case 791: // QueueInNotify
          // QueueInNotify (791) and QueueOutNotify (792) are guild.dto.
          ProtobufConverterNet.QueueInNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.QueueInNotify, srcObject as proto.QueueInNotify);
          break;

          // 初始化 QueueOutNotify 对象
          case 792: // QueueOutNotify
          ProtobufConverterNet.QueueOutNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.QueueOutNotify, srcObject as proto.QueueOutNotify);
          break;

          // 初始化 SeatPlayerInfoDto 对象
          case 793: // SeatPlayerInfoDto
          // SeatPlayerInfoDto at 793 is guild.dto.
          ProtobufConverterNet.SeatPlayerInfoDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.SeatPlayerInfoDto, srcObject as proto.SeatPlayerInfoDto);
          break;

          // 初始化 GateNpcStateDto 对象
          case 794: // GateNpcStateDto
          // GateNpcStateDto at 794 is scene.dto.
          ProtobufConverterNet.GateNpcStateDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.scene.dto.GateNpcStateDto, srcObject as proto.GateNpcStateDto);
          break;

          // 初始化 GuildBattleCleanNotify 对象
          case 795: // GuildBattleCleanNotify
          // GuildBattleCleanNotify (795) and PlayerCollectResultNotify (796) are guild.dto.
          ProtobufConverterNet.GuildBattleCleanNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.GuildBattleCleanNotify, srcObject as proto.GuildBattleCleanNotify);
          break;

          // 初始化 PlayerCollectResultNotify 对象
          case 796: // PlayerCollectResultNotify
          ProtobufConverterNet.PlayerCollectResultNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.PlayerCollectResultNotify, srcObject as proto.PlayerCollectResultNotify);
          break;

          // 初始化 AllyRemoveNotify 对象
          case 797: // AllyRemoveNotify
          ProtobufConverterNet.AllyRemoveNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.guild.dto.AllyRemoveNotify, srcObject as proto.AllyRemoveNotify);
          break;

          // 初始化 CycleRefreshGradeInterval 对象
          case 798: // CycleRefreshGradeInterval
          // CycleRefreshGradeInterval at 798 is mission.data, like CycleRefreshRewardLevel at 732.
          ProtobufConverterNet.CycleRefreshGradeIntervalConverter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.CycleRefreshGradeInterval, srcObject as proto.CycleRefreshGradeInterval);
          break;

          // 初始化 GameOnHookTimesUpdNotify 对象
          case 799: // GameOnHookTimesUpdNotify
          // GameOnHookTimesUpdNotify (799) and PlayerGameOnHookDto (800) are gameonhook.dto,
          // separate from the onhook.dto pair at 259 and 260.
          ProtobufConverterNet.GameOnHookTimesUpdNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.gameonhook.dto.GameOnHookTimesUpdNotify, srcObject as proto.GameOnHookTimesUpdNotify);
          break;

          // 初始化 PlayerGameOnHookDto 对象
          case 800: // PlayerGameOnHookDto
          ProtobufConverterNet.PlayerGameOnHookDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.gameonhook.dto.PlayerGameOnHookDto, srcObject as proto.PlayerGameOnHookDto);
          break;

          // 初始化 PropsParam_42 对象
          case 801: // PropsParam_42
          // PropsParam_42 at 801 is the highest PropsParam variant with a case.
          ProtobufConverterNet.PropsParam_42Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.props.PropsParam_42, srcObject as proto.PropsParam_42);
          break;

          // 初始化 GameUIUp 对象
          case 802: // GameUIUp
          // GameUIUp at 802 is game.data.
          ProtobufConverterNet.GameUIUpConverter.fillFrom(destObject as com.obrevel.xy.modules.game.data.GameUIUp, srcObject as proto.GameUIUp);
          break;

          // 初始化 EquipmentRefine 对象
          case 803: // EquipmentRefine
          // EquipmentRefine at 803 is player.data.
          ProtobufConverterNet.EquipmentRefineConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.EquipmentRefine, srcObject as proto.EquipmentRefine);
          break;

          // 初始化 ChallengeStreakNotify 对象
          case 804: // ChallengeStreakNotify
          // ChallengeStreakNotify at 804 is challenge.dto.
          ProtobufConverterNet.ChallengeStreakNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.challenge.dto.ChallengeStreakNotify, srcObject as proto.ChallengeStreakNotify);
          break;

          // 初始化 DepositNotify 对象
          case 805: // DepositNotify
          // DepositNotify at 805 is player.dto.
          ProtobufConverterNet.DepositNotifyConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.DepositNotify, srcObject as proto.DepositNotify);
          break;

          // 初始化 SystemNoticeNotify_28 对象
          case 806: // SystemNoticeNotify_28
          // SystemNoticeNotify_28 (806) and _29 (807) end the family. Id 808 has no case.
          ProtobufConverterNet.SystemNoticeNotify_28Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_28, srcObject as proto.SystemNoticeNotify_28);
          break;

          // 初始化 SystemNoticeNotify_29 对象
          case 807: // SystemNoticeNotify_29
          ProtobufConverterNet.SystemNoticeNotify_29Converter.fillFrom(destObject as com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_29, srcObject as proto.SystemNoticeNotify_29);
          break;

          // 初始化 GradeReward 对象
          case 809: // GradeReward
          // GradeReward (809) is player.data, and PlayerGradeRewardDto (810) is player.dto.
          ProtobufConverterNet.GradeRewardConverter.fillFrom(destObject as com.obrevel.xy.modules.player.data.GradeReward, srcObject as proto.GradeReward);
          break;

          // 初始化 PlayerGradeRewardDto 对象
          case 810: // PlayerGradeRewardDto
          ProtobufConverterNet.PlayerGradeRewardDtoConverter.fillFrom(destObject as com.obrevel.xy.modules.player.dto.PlayerGradeRewardDto, srcObject as proto.PlayerGradeRewardDto);
          break;

          // 初始化 AcceptCondition_8 对象
          case 811: // AcceptCondition_8
          // AcceptCondition_8 at 811 follows _7 at 512.
          ProtobufConverterNet.AcceptCondition_8Converter.fillFrom(destObject as com.obrevel.xy.modules.mission.data.AcceptCondition_8, srcObject as proto.AcceptCondition_8);
          break;

          // 初始化 SkillParam_22 对象
          case 812: // SkillParam_22
          // SkillParam_22 (812) and _23 (813) follow _21 at 490.
          ProtobufConverterNet.SkillParam_22Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.skill.SkillParam_22, srcObject as proto.SkillParam_22);
          break;

          // 初始化 SkillParam_23 对象
          case 813: // SkillParam_23
          ProtobufConverterNet.SkillParam_23Converter.fillFrom(destObject as com.obrevel.xy.modules.player.data.skill.SkillParam_23, srcObject as proto.SkillParam_23);
          break;

          // 初始化 Nature 对象
          case 814: // Nature
          // Nature at 814 is pet.data and the highest id handled. Any larger id falls through the
          // switch without effect.
          ProtobufConverterNet.NatureConverter.fillFrom(destObject as com.obrevel.xy.modules.pet.data.Nature, srcObject as proto.Nature);
          break;
        }
    } catch (Exception e) {
      // The catch takes every System.Exception, logs it with Unity's Debug.LogException and does
      // not rethrow. fillFrom therefore always returns normally, and a caller cannot learn from it
      // whether a conversion failed.
      Debug.LogException(e);
    }

}
	}
}

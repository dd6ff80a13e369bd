/*
 * Converts game-replay, battle-state, player-report, soldier and guild records between the message
 * classes of this proto namespace and the DTO classes of the same names in the modules namespaces.
 * Each nested static converter has a fillFrom that copies a message into a DTO and, except
 * GuildUpGradeConverter, a fillInto that copies a DTO into a message. Where a message carries its
 * base part in a parentX field, the DTO itself is handed to the base type's converter, so calls
 * chain (GameVideoRoundTrickAction to GameVideoStateAction to GameVideoAction). Nested messages
 * and list elements go through the matching converter one by one. fillFrom gives every list field
 * a new list, while fillInto appends to the target message's existing lists.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace com.obrevel.xy.proto {
  public partial class ProtobufConverterNet
  {
    /// <summary>
    /// Copies only the GameVideoAction part of a replay result, in both directions; no other field
    /// of GameVideoResult is touched here.
    /// </summary>
    public static class GameVideoResultConverter
    {
      public static void fillFrom(com.obrevel.xy.modules.game.dto.GameVideoResult target, GameVideoResult source)
      {
        // Both arguments are checked before anything is written, so a null argument throws and
        // leaves the other object as it was.
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        // When the message has no parent part, the inherited fields on the DTO keep whatever
        // values they already had rather than being reset.
        if (source.parentGameVideoResult != null) {
          // The DTO itself is passed where a GameVideoAction DTO is expected, so the base
          // converter writes the inherited fields straight onto it.
          ProtobufConverterNet.GameVideoActionConverter.fillFrom(target, source.parentGameVideoResult);
        }
      }

      /// <summary>
      /// Fills the message's embedded GameVideoAction part from the DTO; the DTO is read through
      /// the base converter as a GameVideoAction.
      /// </summary>
      public static void fillInto(com.obrevel.xy.modules.game.dto.GameVideoResult source, GameVideoResult target)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        // The parent message is created only when missing, so an existing one is reused and
        // overwritten field by field instead of being replaced.
        if (target.parentGameVideoResult == null)
          target.parentGameVideoResult = new GameVideoAction();
        ProtobufConverterNet.GameVideoActionConverter.fillInto(source, target.parentGameVideoResult);
      }
    }

    /// <summary>
    /// Converts one replay round: the GeneralResponse base part, the count, over and winId values,
    /// and a list of actions held as typed messages.
    /// </summary>
    public static class GameVideoRoundConverter
    {
      public static void fillFrom(com.obrevel.xy.modules.game.dto.GameVideoRound target, GameVideoRound source)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        // Without a parent part the GeneralResponse fields already on the DTO stay untouched.
        if (source.parentGameVideoRound != null) {
          ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentGameVideoRound);
        }
        // These three values are copied as they are, null included; fillInto skips a null winId
        // instead.
        target.count = source.count;
        target.over = source.over;
        target.winId = source.winId;
        if (source.actions != null) {
          List<com.obrevel.xy.modules.game.dto.GameVideoAction> list = new List<com.obrevel.xy.modules.game.dto.GameVideoAction>();
          // The list is attached to the target before the loop, so if an element fails to parse
          // the target keeps the elements parsed up to that point.
          target.actions = list;
          foreach (GameObjectTypedMessage t_action in source.actions)
          {
            int message_type_id = t_action.message_type_id;
            // Each action arrives as a type id plus raw data; the id chooses which object
            // ProtobufUtilsNet.parseFrom builds, so one round can hold actions of different
            // classes.
            object obj = ProtobufUtilsNet.parseFrom(message_type_id, t_action.message_data);
            // A null result, or any object that is not a GameVideoAction, aborts the whole
            // conversion with an IOException rather than skipping the element.
            if (obj == null || !(obj is com.obrevel.xy.modules.game.dto.GameVideoAction))
            {
              throw new IOException("parse data error");
            }
            list.Add((com.obrevel.xy.modules.game.dto.GameVideoAction) obj);
          }
        }
        else {
          // A missing list on the message still yields an empty list, so target.actions is never
          // null after fillFrom.
          List<com.obrevel.xy.modules.game.dto.GameVideoAction> list2 = new List<com.obrevel.xy.modules.game.dto.GameVideoAction>();
          target.actions = list2;
        }
      }

      public static void fillInto(com.obrevel.xy.modules.game.dto.GameVideoRound source, GameVideoRound target)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        // Same on-demand creation as the other fillInto methods: an existing GeneralResponse part
        // is reused.
        if (target.parentGameVideoRound == null)
          target.parentGameVideoRound = new GeneralResponse();
        ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentGameVideoRound);
        target.count = source.count;
        target.over = source.over;
        // A null winId leaves the message's current winId in place.
        if (source.winId != null) {
          target.winId = source.winId;
        }
        if (source.actions != null) {
          foreach (com.obrevel.xy.modules.game.dto.GameVideoAction t_action in source.actions)
          {
            // Each action is packed into a GameObjectTypedMessage by ProtobufUtilsNet.packInto,
            // the counterpart of the parseFrom call used when reading.
            GameObjectTypedMessage temp = ProtobufUtilsNet.packInto(t_action);
            // A null packing result stops the conversion; actions packed before it have already
            // been added to the message.
            if (temp == null) {
              throw new IOException("pack data error"); }
            // Actions are appended to target.actions, which must already be a list; whatever it
            // held before stays, so filling the same message twice repeats every action.
            target.actions.Add(temp);
          }
        }
      }
    }

    /// <summary>
    /// Adds nothing beyond its base: both directions delegate to the GameVideoStateAction
    /// converter, which in turn delegates to the GameVideoAction converter.
    /// </summary>
    public static class GameVideoRoundTrickActionConverter
    {
      public static void fillFrom(com.obrevel.xy.modules.game.dto.GameVideoRoundTrickAction target, GameVideoRoundTrickAction source)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        // An absent parent part leaves all inherited DTO fields unchanged.
        if (source.parentGameVideoRoundTrickAction != null) {
          ProtobufConverterNet.GameVideoStateActionConverter.fillFrom(target, source.parentGameVideoRoundTrickAction);
        }
      }

      public static void fillInto(com.obrevel.xy.modules.game.dto.GameVideoRoundTrickAction source, GameVideoRoundTrickAction target)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        // Creates the GameVideoStateAction part on demand, and that part's own converter creates
        // its GameVideoAction part the same way.
        if (target.parentGameVideoRoundTrickAction == null)
          target.parentGameVideoRoundTrickAction = new GameVideoStateAction();
        ProtobufConverterNet.GameVideoStateActionConverter.fillInto(source, target.parentGameVideoRoundTrickAction);
      }
    }

    /// <summary>
    /// The middle link of the action chain, sitting between GameVideoAction and
    /// GameVideoRoundTrickAction; it copies only the inherited GameVideoAction fields.
    /// </summary>
    public static class GameVideoStateActionConverter
    {
      public static void fillFrom(com.obrevel.xy.modules.game.dto.GameVideoStateAction target, GameVideoStateAction source)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        if (source.parentGameVideoStateAction != null) {
          ProtobufConverterNet.GameVideoActionConverter.fillFrom(target, source.parentGameVideoStateAction);
        }
      }

      public static void fillInto(com.obrevel.xy.modules.game.dto.GameVideoStateAction source, GameVideoStateAction target)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        // Reuses an existing parent part, so fields the DTO does not set keep their previous
        // message values.
        if (target.parentGameVideoStateAction == null)
          target.parentGameVideoStateAction = new GameVideoAction();
        ProtobufConverterNet.GameVideoActionConverter.fillInto(source, target.parentGameVideoStateAction);
      }
    }

    /// <summary>
    /// Converts a stop action: the GameVideoAction base part plus an optional
    /// GameVideoActionTrigger, converted by its own converter.
    /// </summary>
    public static class GameVideoStopActionConverter
    {
      public static void fillFrom(com.obrevel.xy.modules.game.dto.GameVideoStopAction target, GameVideoStopAction source)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        if (source.parentGameVideoStopAction != null) {
          ProtobufConverterNet.GameVideoActionConverter.fillFrom(target, source.parentGameVideoStopAction);
        }
        // When the message has no trigger, target.trigger is not cleared and keeps any earlier
        // value.
        if (source.trigger != null) {
          // The trigger is built in a new DTO and only attached after its conversion succeeds, so
          // a failure leaves target.trigger as it was.
          com.obrevel.xy.modules.game.dto.GameVideoActionTrigger t_trigger = new com.obrevel.xy.modules.game.dto.GameVideoActionTrigger();
          ProtobufConverterNet.GameVideoActionTriggerConverter.fillFrom(t_trigger, source.trigger);
          target.trigger = t_trigger;
        }
      }

      public static void fillInto(com.obrevel.xy.modules.game.dto.GameVideoStopAction source, GameVideoStopAction target)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        if (target.parentGameVideoStopAction == null)
          target.parentGameVideoStopAction = new GameVideoAction();
        ProtobufConverterNet.GameVideoActionConverter.fillInto(source, target.parentGameVideoStopAction);
        // Unlike the parent part, the trigger message is always newly built, so any trigger
        // already on the message is replaced, not updated in place.
        if (source.trigger != null) {
          GameVideoActionTrigger t_trigger = new GameVideoActionTrigger();
          ProtobufConverterNet.GameVideoActionTriggerConverter.fillInto(source.trigger, t_trigger);
          target.trigger = t_trigger;
        }
      }
    }

    /// <summary>
    /// The base state for the battle states below: only the id of the affected unit and its dead
    /// flag, with no parent part of its own.
    /// </summary>
    public static class GameVideoTargetStateConverter
    {
      public static void fillFrom(com.obrevel.xy.modules.game.dto.GameVideoTargetState target, GameVideoTargetState source)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        // Both values are copied directly, so a null id in the message becomes a null id on the
        // DTO.
        target.id = source.id;
        target.dead = source.dead;
      }

      public static void fillInto(com.obrevel.xy.modules.game.dto.GameVideoTargetState source, GameVideoTargetState target)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        // A null id on the DTO keeps the message's existing id; dead is copied every time.
        if (source.id != null) {
          target.id = source.id;
        }
        target.dead = source.dead;
      }
    }

    /// <summary>
    /// Carries the target-state base plus a list of NumberEffectDto items from the buff module,
    /// each converted by NumberEffectDtoConverter.
    /// </summary>
    public static class NumberEffectStateConverter
    {
      public static void fillFrom(com.obrevel.xy.modules.game.dto.NumberEffectState target, NumberEffectState source)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        // The DTO is passed directly to the target-state converter, which fills id and dead.
        if (source.parentNumberEffectState != null) {
          ProtobufConverterNet.GameVideoTargetStateConverter.fillFrom(target, source.parentNumberEffectState);
        }
        if (source.numberEffectDtos != null) {
          List<com.obrevel.xy.modules.buff.dto.NumberEffectDto> list = new List<com.obrevel.xy.modules.buff.dto.NumberEffectDto>();
          target.numberEffectDtos = list;
          // Each element gets a new DTO, so the target list shares no objects with the message.
          foreach (NumberEffectDto t_numberEffectDto in source.numberEffectDtos)
          {
            com.obrevel.xy.modules.buff.dto.NumberEffectDto temp = new com.obrevel.xy.modules.buff.dto.NumberEffectDto();
            ProtobufConverterNet.NumberEffectDtoConverter.fillFrom(temp, t_numberEffectDto);
            list.Add(temp);
          }
        }
        else {
          // An absent list becomes an empty list, never null.
          List<com.obrevel.xy.modules.buff.dto.NumberEffectDto> list2 = new List<com.obrevel.xy.modules.buff.dto.NumberEffectDto>();
          target.numberEffectDtos = list2;
        }
      }

      public static void fillInto(com.obrevel.xy.modules.game.dto.NumberEffectState source, NumberEffectState target)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        // GameVideoTargetState is the parent type here, so the parent part holds id and dead.
        if (target.parentNumberEffectState == null)
          target.parentNumberEffectState = new GameVideoTargetState();
        ProtobufConverterNet.GameVideoTargetStateConverter.fillInto(source, target.parentNumberEffectState);
        // A null DTO list adds nothing and leaves the message list as it was.
        if (source.numberEffectDtos != null) {
          foreach (com.obrevel.xy.modules.buff.dto.NumberEffectDto t_numberEffectDto in source.numberEffectDtos)
          {
            NumberEffectDto temp = new NumberEffectDto();
            ProtobufConverterNet.NumberEffectDtoConverter.fillInto(t_numberEffectDto, temp);
            // Appends to the message's existing list rather than replacing it.
            target.numberEffectDtos.Add(temp);
          }
        }
      }
    }

    /// <summary>
    /// Adds one hp value to the target-state base.
    /// </summary>
    public static class ParrySuccessStateConverter
    {
      public static void fillFrom(com.obrevel.xy.modules.game.dto.ParrySuccessState target, ParrySuccessState source)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        if (source.parentParrySuccessState != null) {
          ProtobufConverterNet.GameVideoTargetStateConverter.fillFrom(target, source.parentParrySuccessState);
        }
        // hp is copied after the parent part, so the base and derived fields are written in the
        // same order in both directions.
        target.hp = source.hp;
      }

      public static void fillInto(com.obrevel.xy.modules.game.dto.ParrySuccessState source, ParrySuccessState target)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        // Creates the target-state part only when absent, reusing any existing one.
        if (target.parentParrySuccessState == null)
          target.parentParrySuccessState = new GameVideoTargetState();
        ProtobufConverterNet.GameVideoTargetStateConverter.fillInto(source, target.parentParrySuccessState);
        target.hp = source.hp;
      }
    }

    /// <summary>
    /// Converts a player's report after a game: a short player record, items, pet id lists, several
    /// flags and a challenge rank; there is no parent part.
    /// </summary>
    public static class PlayerGameReportConverter
    {
      public static void fillFrom(com.obrevel.xy.modules.game.dto.PlayerGameReport target, PlayerGameReport source)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        // A missing player record leaves target.playerDto unchanged rather than setting it to
        // null.
        if (source.playerDto != null) {
          com.obrevel.xy.modules.player.dto.ShortXYPlayerDto t_playerDto = new com.obrevel.xy.modules.player.dto.ShortXYPlayerDto();
          ProtobufConverterNet.ShortXYPlayerDtoConverter.fillFrom(t_playerDto, source.playerDto);
          target.playerDto = t_playerDto;
        }
        // Items are converted one by one through ItemDtoConverter into a new list; a missing list
        // becomes an empty one.
        if (source.items != null) {
          List<com.obrevel.xy.modules.player.dto.ItemDto> list = new List<com.obrevel.xy.modules.player.dto.ItemDto>();
          target.items = list;
          foreach (ItemDto t_item in source.items)
          {
            com.obrevel.xy.modules.player.dto.ItemDto temp = new com.obrevel.xy.modules.player.dto.ItemDto();
            ProtobufConverterNet.ItemDtoConverter.fillFrom(temp, t_item);
            list.Add(temp);
          }
        }
        else {
          List<com.obrevel.xy.modules.player.dto.ItemDto> list2 = new List<com.obrevel.xy.modules.player.dto.ItemDto>();
          target.items = list2;
        }
        if (source.petIds != null) {
          List<int> list3 = new List<int>();
          target.petIds = list3;
          // Ids are copied element by element into a new list, so later changes to the message
          // list do not show up in the DTO.
          foreach (int t_petId in source.petIds)
          {
            list3.Add(t_petId);
          }
        }
        else {
          List<int> list4 = new List<int>();
          target.petIds = list4;
        }
        // The three flags are copied unconditionally in both directions.
        target.backupFull = source.backupFull;
        target.petcageFull = source.petcageFull;
        target.playerUpgrade = source.playerUpgrade;
        // Same pattern for the string ids: a copied list when present, an empty list when absent.
        if (source.playerPetIds != null) {
          List<string> list5 = new List<string>();
          target.playerPetIds = list5;
          foreach (string t_playerPetId in source.playerPetIds)
          {
            list5.Add(t_playerPetId);
          }
        }
        else {
          List<string> list6 = new List<string>();
          target.playerPetIds = list6;
        }
        target.challengeRank = source.challengeRank;
      }

      public static void fillInto(com.obrevel.xy.modules.game.dto.PlayerGameReport source, PlayerGameReport target)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        // The player record is always rebuilt as a new message and then attached, replacing any
        // existing one only when the DTO has a record.
        if (source.playerDto != null) {
          ShortXYPlayerDto t_playerDto = new ShortXYPlayerDto();
          ProtobufConverterNet.ShortXYPlayerDtoConverter.fillInto(source.playerDto, t_playerDto);
          target.playerDto = t_playerDto;
        }
        // Items are appended to the message's existing list; a null DTO list adds nothing.
        if (source.items != null) {
          foreach (com.obrevel.xy.modules.player.dto.ItemDto t_item in source.items)
          {
            ItemDto temp = new ItemDto();
            ProtobufConverterNet.ItemDtoConverter.fillInto(t_item, temp);
            target.items.Add(temp);
          }
        }
        // Pet ids are appended one by one to target.petIds, which must already be a list.
        if (source.petIds != null) {
          foreach (int t_petId in source.petIds)
          {
            target.petIds.Add(t_petId);
          }
        }
        target.backupFull = source.backupFull;
        target.petcageFull = source.petcageFull;
        target.playerUpgrade = source.playerUpgrade;
        // String ids are appended the same way and keep any entries the message already had.
        if (source.playerPetIds != null) {
          foreach (string t_playerPetId in source.playerPetIds)
          {
            target.playerPetIds.Add(t_playerPetId);
          }
        }
        // challengeRank is copied as is, with no null check in either direction.
        target.challengeRank = source.challengeRank;
      }
    }

    /// <summary>
    /// Adds a protectId to the target-state base.
    /// </summary>
    public static class ProtectStateConverter
    {
      public static void fillFrom(com.obrevel.xy.modules.game.dto.ProtectState target, ProtectState source)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        if (source.parentProtectState != null) {
          ProtobufConverterNet.GameVideoTargetStateConverter.fillFrom(target, source.parentProtectState);
        }
        // In fillFrom protectId is copied even when null.
        target.protectId = source.protectId;
      }

      public static void fillInto(com.obrevel.xy.modules.game.dto.ProtectState source, ProtectState target)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        if (target.parentProtectState == null)
          target.parentProtectState = new GameVideoTargetState();
        ProtobufConverterNet.GameVideoTargetStateConverter.fillInto(source, target.parentProtectState);
        // A null protectId keeps the message's existing value.
        if (source.protectId != null) {
          target.protectId = source.protectId;
        }
      }
    }

    /// <summary>
    /// Adds a reboundId and an hp value to the target-state base.
    /// </summary>
    public static class ReboundStateConverter
    {
      public static void fillFrom(com.obrevel.xy.modules.game.dto.ReboundState target, ReboundState source)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        if (source.parentReboundState != null) {
          ProtobufConverterNet.GameVideoTargetStateConverter.fillFrom(target, source.parentReboundState);
        }
        // Both values are copied directly, null included.
        target.reboundId = source.reboundId;
        target.hp = source.hp;
      }

      public static void fillInto(com.obrevel.xy.modules.game.dto.ReboundState source, ReboundState target)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        if (target.parentReboundState == null)
          target.parentReboundState = new GameVideoTargetState();
        ProtobufConverterNet.GameVideoTargetStateConverter.fillInto(source, target.parentReboundState);
        // Only reboundId is guarded against null; hp is always written.
        if (source.reboundId != null) {
          target.reboundId = source.reboundId;
        }
        target.hp = source.hp;
      }
    }

    /// <summary>
    /// Wraps a list of SoldierDto entries with no other fields and no parent part.
    /// </summary>
    public static class RoundSoldierDtoConverter
    {
      public static void fillFrom(com.obrevel.xy.modules.game.dto.RoundSoldierDto target, RoundSoldierDto source)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        // Each soldier is converted by SoldierDtoConverter into a new DTO; a missing list gives an
        // empty list.
        if (source.soldiers != null) {
          List<com.obrevel.xy.modules.game.dto.SoldierDto> list = new List<com.obrevel.xy.modules.game.dto.SoldierDto>();
          target.soldiers = list;
          foreach (SoldierDto t_soldier in source.soldiers)
          {
            com.obrevel.xy.modules.game.dto.SoldierDto temp = new com.obrevel.xy.modules.game.dto.SoldierDto();
            ProtobufConverterNet.SoldierDtoConverter.fillFrom(temp, t_soldier);
            list.Add(temp);
          }
        }
        else {
          List<com.obrevel.xy.modules.game.dto.SoldierDto> list2 = new List<com.obrevel.xy.modules.game.dto.SoldierDto>();
          target.soldiers = list2;
        }
      }

      /// <summary>
      /// Appends converted soldiers to the message's existing list; a null DTO list leaves it
      /// unchanged.
      /// </summary>
      public static void fillInto(com.obrevel.xy.modules.game.dto.RoundSoldierDto source, RoundSoldierDto target)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        if (source.soldiers != null) {
          foreach (com.obrevel.xy.modules.game.dto.SoldierDto t_soldier in source.soldiers)
          {
            SoldierDto temp = new SoldierDto();
            ProtobufConverterNet.SoldierDtoConverter.fillInto(t_soldier, temp);
            target.soldiers.Add(temp);
          }
        }
      }
    }

    /// <summary>
    /// Converts a replay summary: the GeneralResponse base part, ids, the map id, the auto flag, a
    /// list of GameReport entries and an optional DrawAction.
    /// </summary>
    public static class SimpleGameVideoConverter
    {
      public static void fillFrom(com.obrevel.xy.modules.game.dto.SimpleGameVideo target, SimpleGameVideo source)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        if (source.parentSimpleGameVideo != null) {
          ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentSimpleGameVideo);
        }
        // These ids are copied directly, so nulls carry over into the DTO.
        target.id = source.id;
        target.winId = source.winId;
        target.createId = source.createId;
        target.gameMapId = source.gameMapId;
        target.auto = source.auto;
        // Each report goes through GameReportConverter into a new list; a missing list gives an
        // empty one.
        if (source.gameReport != null) {
          List<com.obrevel.xy.modules.game.dto.GameReport> list = new List<com.obrevel.xy.modules.game.dto.GameReport>();
          target.gameReport = list;
          foreach (GameReport t_gameReport in source.gameReport)
          {
            com.obrevel.xy.modules.game.dto.GameReport temp = new com.obrevel.xy.modules.game.dto.GameReport();
            ProtobufConverterNet.GameReportConverter.fillFrom(temp, t_gameReport);
            list.Add(temp);
          }
        }
        else {
          List<com.obrevel.xy.modules.game.dto.GameReport> list2 = new List<com.obrevel.xy.modules.game.dto.GameReport>();
          target.gameReport = list2;
        }
        // The draw action is converted into a new DTO and attached only when present, otherwise
        // target.drawAction keeps its value.
        if (source.drawAction != null) {
          com.obrevel.xy.modules.game.dto.DrawAction t_drawAction = new com.obrevel.xy.modules.game.dto.DrawAction();
          ProtobufConverterNet.DrawActionConverter.fillFrom(t_drawAction, source.drawAction);
          target.drawAction = t_drawAction;
        }
      }

      public static void fillInto(com.obrevel.xy.modules.game.dto.SimpleGameVideo source, SimpleGameVideo target)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        // Reuses an existing GeneralResponse part and creates one only when missing.
        if (target.parentSimpleGameVideo == null)
          target.parentSimpleGameVideo = new GeneralResponse();
        ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentSimpleGameVideo);
        // Each of the three ids is written only when non-null, so a null id keeps the message's
        // earlier value.
        if (source.id != null) {
          target.id = source.id;
        }
        if (source.winId != null) {
          target.winId = source.winId;
        }
        if (source.createId != null) {
          target.createId = source.createId;
        }
        // gameMapId and auto have no null check and are always overwritten.
        target.gameMapId = source.gameMapId;
        target.auto = source.auto;
        // Reports are appended to target.gameReport, which must already be a list.
        if (source.gameReport != null) {
          foreach (com.obrevel.xy.modules.game.dto.GameReport t_gameReport in source.gameReport)
          {
            GameReport temp = new GameReport();
            ProtobufConverterNet.GameReportConverter.fillInto(t_gameReport, temp);
            target.gameReport.Add(temp);
          }
        }
        // A new DrawAction message replaces any earlier one only when the DTO has a draw action.
        if (source.drawAction != null) {
          DrawAction t_drawAction = new DrawAction();
          ProtobufConverterNet.DrawActionConverter.fillInto(source.drawAction, t_drawAction);
          target.drawAction = t_drawAction;
        }
      }
    }

    /// <summary>
    /// Adds an mp value to the target-state base.
    /// </summary>
    public static class SkillFireMpStateConverter
    {
      public static void fillFrom(com.obrevel.xy.modules.game.dto.SkillFireMpState target, SkillFireMpState source)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        if (source.parentSkillFireMpState != null) {
          ProtobufConverterNet.GameVideoTargetStateConverter.fillFrom(target, source.parentSkillFireMpState);
        }
        // mp is copied unconditionally in both directions.
        target.mp = source.mp;
      }

      public static void fillInto(com.obrevel.xy.modules.game.dto.SkillFireMpState source, SkillFireMpState target)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        // The target-state part is created on demand and reused otherwise.
        if (target.parentSkillFireMpState == null)
          target.parentSkillFireMpState = new GameVideoTargetState();
        ProtobufConverterNet.GameVideoTargetStateConverter.fillInto(source, target.parentSkillFireMpState);
        target.mp = source.mp;
      }
    }

    /// <summary>
    /// Copies a soldier's full battle record: id, name, stats, flags, several ids, two int lists
    /// and a list of RoundBuffState entries; there is no parent part.
    /// </summary>
    public static class SoldierDtoConverter
    {
      public static void fillFrom(com.obrevel.xy.modules.game.dto.SoldierDto target, SoldierDto source)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        // All scalar fields in this method are copied as they are, so a null id or name in the
        // message becomes null on the DTO.
        target.id = source.id;
        target.mp = source.mp;
        target.hp = source.hp;
        target.phyAttack = source.phyAttack;
        target.phyDefense = source.phyDefense;
        target.magicAttack = source.magicAttack;
        target.magicDefense = source.magicDefense;
        target.actionSpeed = source.actionSpeed;
        target.name = source.name;
        target.dead = source.dead;
        target.maxHp = source.maxHp;
        target.petId = source.petId;
        target.skillPoint = source.skillPoint;
        target.maxMp = source.maxMp;
        // skillSeriesIds and trickIds are each copied into a new list, or set to an empty list
        // when the message has none.
        if (source.skillSeriesIds != null) {
          List<int> list = new List<int>();
          target.skillSeriesIds = list;
          foreach (int t_skillSeriesId in source.skillSeriesIds)
          {
            list.Add(t_skillSeriesId);
          }
        }
        else {
          List<int> list2 = new List<int>();
          target.skillSeriesIds = list2;
        }
        if (source.trickIds != null) {
          List<int> list3 = new List<int>();
          target.trickIds = list3;
          foreach (int t_trickId in source.trickIds)
          {
            list3.Add(t_trickId);
          }
        }
        else {
          List<int> list4 = new List<int>();
          target.trickIds = list4;
        }
        target.gameAiId = source.gameAiId;
        // Buff states are converted one by one by RoundBuffStateConverter; a missing list gives an
        // empty one.
        if (source.buffStates != null) {
          List<com.obrevel.xy.modules.buff.dto.RoundBuffState> list5 = new List<com.obrevel.xy.modules.buff.dto.RoundBuffState>();
          target.buffStates = list5;
          foreach (RoundBuffState t_buffState in source.buffStates)
          {
            com.obrevel.xy.modules.buff.dto.RoundBuffState temp = new com.obrevel.xy.modules.buff.dto.RoundBuffState();
            ProtobufConverterNet.RoundBuffStateConverter.fillFrom(temp, t_buffState);
            list5.Add(temp);
          }
        }
        else {
          List<com.obrevel.xy.modules.buff.dto.RoundBuffState> list6 = new List<com.obrevel.xy.modules.buff.dto.RoundBuffState>();
          target.buffStates = list6;
        }
        // These three values are copied last and without checks.
        target.grade = source.grade;
        target.monsterId = source.monsterId;
        target.cultivationId = source.cultivationId;
      }

      public static void fillInto(com.obrevel.xy.modules.game.dto.SoldierDto source, SoldierDto target)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        // Only id and name are guarded against null; every other scalar is always overwritten.
        if (source.id != null) {
          target.id = source.id;
        }
        target.mp = source.mp;
        target.hp = source.hp;
        target.phyAttack = source.phyAttack;
        target.phyDefense = source.phyDefense;
        target.magicAttack = source.magicAttack;
        target.magicDefense = source.magicDefense;
        target.actionSpeed = source.actionSpeed;
        if (source.name != null) {
          target.name = source.name;
        }
        target.dead = source.dead;
        target.maxHp = source.maxHp;
        target.petId = source.petId;
        target.skillPoint = source.skillPoint;
        target.maxMp = source.maxMp;
        // Both int lists are appended to the message's existing lists and keep any entries already
        // there.
        if (source.skillSeriesIds != null) {
          foreach (int t_skillSeriesId in source.skillSeriesIds)
          {
            target.skillSeriesIds.Add(t_skillSeriesId);
          }
        }
        if (source.trickIds != null) {
          foreach (int t_trickId in source.trickIds)
          {
            target.trickIds.Add(t_trickId);
          }
        }
        target.gameAiId = source.gameAiId;
        // Each buff state becomes a new message appended to target.buffStates; a null DTO list
        // adds nothing.
        if (source.buffStates != null) {
          foreach (com.obrevel.xy.modules.buff.dto.RoundBuffState t_buffState in source.buffStates)
          {
            RoundBuffState temp = new RoundBuffState();
            ProtobufConverterNet.RoundBuffStateConverter.fillInto(t_buffState, temp);
            target.buffStates.Add(temp);
          }
        }
        target.grade = source.grade;
        target.monsterId = source.monsterId;
        target.cultivationId = source.cultivationId;
      }
    }

    /// <summary>
    /// Adds a squelchId and an hp value to the target-state base, in the same shape as
    /// ReboundState.
    /// </summary>
    public static class SquelchStateConverter
    {
      public static void fillFrom(com.obrevel.xy.modules.game.dto.SquelchState target, SquelchState source)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        if (source.parentSquelchState != null) {
          ProtobufConverterNet.GameVideoTargetStateConverter.fillFrom(target, source.parentSquelchState);
        }
        // Copied directly, so a null squelchId carries over.
        target.squelchId = source.squelchId;
        target.hp = source.hp;
      }

      public static void fillInto(com.obrevel.xy.modules.game.dto.SquelchState source, SquelchState target)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        if (target.parentSquelchState == null)
          target.parentSquelchState = new GameVideoTargetState();
        ProtobufConverterNet.GameVideoTargetStateConverter.fillInto(source, target.parentSquelchState);
        // A null squelchId keeps the message's earlier value, while hp is always written.
        if (source.squelchId != null) {
          target.squelchId = source.squelchId;
        }
        target.hp = source.hp;
      }
    }

    /// <summary>
    /// Copies a guild position: id, name, a set of permission flags, two limits and the ally value,
    /// with no parent part and no lists.
    /// </summary>
    public static class GuildPositionConverter
    {
      public static void fillFrom(com.obrevel.xy.modules.guild.data.GuildPosition target, GuildPosition source)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        // Every field is copied as it is, null name included.
        target.id = source.id;
        target.name = source.name;
        target.isUpGrade = source.isUpGrade;
        target.isUpNotice = source.isUpNotice;
        target.isApproval = source.isApproval;
        target.isAppointPosition = source.isAppointPosition;
        target.isInvita = source.isInvita;
        target.isExpel = source.isExpel;
        target.isTransferBoss = source.isTransferBoss;
        target.isLeave = source.isLeave;
        target.idDismiss = source.idDismiss;
        target.isEnterScene = source.isEnterScene;
        target.isDonate = source.isDonate;
        target.playersLimit = source.playersLimit;
        target.dayDonatelimit = source.dayDonatelimit;
        target.isHolyTreeUpGrade = source.isHolyTreeUpGrade;
        target.ally = source.ally;
      }

      public static void fillInto(com.obrevel.xy.modules.guild.data.GuildPosition source, GuildPosition target)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        // id is copied without a null check here, unlike the ids in the other fillInto methods of
        // this class.
        target.id = source.id;
        // name is the only guarded field: a null name keeps the message's current name.
        if (source.name != null) {
          target.name = source.name;
        }
        target.isUpGrade = source.isUpGrade;
        target.isUpNotice = source.isUpNotice;
        target.isApproval = source.isApproval;
        target.isAppointPosition = source.isAppointPosition;
        target.isInvita = source.isInvita;
        target.isExpel = source.isExpel;
        target.isTransferBoss = source.isTransferBoss;
        target.isLeave = source.isLeave;
        target.idDismiss = source.idDismiss;
        target.isEnterScene = source.isEnterScene;
        target.isDonate = source.isDonate;
        target.playersLimit = source.playersLimit;
        target.dayDonatelimit = source.dayDonatelimit;
        target.isHolyTreeUpGrade = source.isHolyTreeUpGrade;
        target.ally = source.ally;
      }
    }

    public static partial class GuildUpGradeConverter
    {
      /// <summary>
      /// Copies a guild upgrade entry from its message into the guild data object, five fields with
      /// no parent part and no nested conversion.
      /// </summary>
      public static void fillFrom(com.obrevel.xy.modules.guild.data.GuildUpGrade target, GuildUpGrade source)
      {
        if (source == null)
          throw new ArgumentNullException("source == null");
        if (target == null)
          throw new ArgumentNullException("target == null");
        // All five values are assigned directly, so nulls in the message carry over to the target.
        target.id = source.id;
        target.capacity = source.capacity;
        target.attachEffect = source.attachEffect;
        target.consumeGuildAssets = source.consumeGuildAssets;
        target.channelMsg = source.channelMsg;
      }
    }
  }
}

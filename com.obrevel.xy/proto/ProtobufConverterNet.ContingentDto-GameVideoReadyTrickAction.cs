/*
 * Converts battle-replay data between protobuf message classes and the game's domain DTOs, with
 * one static converter per message type nested in the partial ProtobufConverterNet class. Each
 * converter has fillFrom, which reads a message into an existing DTO, and fillInto, which writes a
 * DTO into an existing message; both take the object being filled from the caller. Messages with a
 * base type keep the base part in a separate "parent..." field, and the converters delegate it to
 * the base type's converter. Nested messages go through their own converters. Lists of mixed
 * subtypes travel as GameObjectTypedMessage entries, unpacked by ProtobufUtilsNet.parseFrom and
 * packed by ProtobufUtilsNet.packInto.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
  
  /// <summary>
  /// Maps one side's line-up: a player id, a first RoundSoldierDto, a list of bench soldiers, and
  /// scalar profile fields.
  /// </summary>
  public static class ContingentDtoConverter
  {
    /// <summary>
    /// Reads the message into the DTO by writing each field of target directly; it does not clear
    /// target first, so a nested field the message leaves unset keeps whatever target already held.
    /// </summary>
    public static void fillFrom(com.obrevel.xy.modules.game.dto.ContingentDto target, ContingentDto source)
    {
      // Source is checked before target, so a call with both null reports source. Each converter
      // in this partial class uses the same two checks in the same order.
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      // Copied without a null check, so a missing id in the message becomes a missing id in the
      // DTO.
      target.playerId = source.playerId;
      // When the message has no first soldier, target.first is left as it was rather than cleared,
      // so reusing a DTO can keep a stale value.
      if (source.first != null)
      {
        com.obrevel.xy.modules.game.dto.RoundSoldierDto newVar0 = new com.obrevel.xy.modules.game.dto.RoundSoldierDto();
        ProtobufConverterNet.RoundSoldierDtoConverter.fillFrom(newVar0, source.first);
        target.first = newVar0;
      }
      if (source.benchs != null)
      {
        List<com.obrevel.xy.modules.game.dto.RoundSoldierDto> newVar1 = new List<com.obrevel.xy.modules.game.dto.RoundSoldierDto>();
        // The list is attached to target before it is filled, so if a soldier conversion throws,
        // target keeps the soldiers converted up to that point.
        target.benchs = newVar1;
        // Each soldier becomes a new domain object, so the DTO list shares no elements with the
        // message. Three bench entries produce a fresh list of three.
        foreach (RoundSoldierDto roundSoldierDto in source.benchs)
        {
          com.obrevel.xy.modules.game.dto.RoundSoldierDto newVar2 = new com.obrevel.xy.modules.game.dto.RoundSoldierDto();
          ProtobufConverterNet.RoundSoldierDtoConverter.fillFrom(newVar2, roundSoldierDto);
          newVar1.Add(newVar2);
        }
      }
      else
      {
        // A missing bench list becomes an empty list, so code reading target.benchs after fillFrom
        // never sees null from this method.
        List<com.obrevel.xy.modules.game.dto.RoundSoldierDto> newVar3 = new List<com.obrevel.xy.modules.game.dto.RoundSoldierDto>();
        target.benchs = newVar3;
      }
      target.style = source.style;
      target.nickname = source.nickname;
      target.grade = source.grade;
      target.gender = source.gender;
      target.score = source.score;
      target.stairId = source.stairId;
    }
    /// <summary>
    /// Writes the DTO into the message. Reference fields are only written when the DTO has them, so
    /// a null in the DTO leaves the message's current value in place instead of overwriting it.
    /// </summary>
    public static void fillInto(com.obrevel.xy.modules.game.dto.ContingentDto source, ContingentDto target)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      // Guarded so that a null id does not replace a value the message already carries.
      if (source.playerId != null)
      {
        target.playerId = source.playerId;
      }
      // A new RoundSoldierDto message is built and filled each time, and then assigned, rather
      // than filling one that target may already hold.
      if (source.first != null)
      {
        RoundSoldierDto newVar0 = new RoundSoldierDto();
        ProtobufConverterNet.RoundSoldierDtoConverter.fillInto(source.first, newVar0);
        target.first = newVar0;
      }
      if (source.benchs != null)
      {
        // Converted soldiers are added to the list target already holds. The method neither
        // creates nor clears that list, so it must exist beforehand. If target already holds one
        // soldier and the DTO has three, the message ends with four.
        foreach (com.obrevel.xy.modules.game.dto.RoundSoldierDto roundSoldierDto in source.benchs)
        {
          RoundSoldierDto newVar1 = new RoundSoldierDto();
          ProtobufConverterNet.RoundSoldierDtoConverter.fillInto(roundSoldierDto, newVar1);
          target.benchs.Add(newVar1);
        }
      }
      // Same guard as playerId: style and nickname are only written when the DTO has them.
      if (source.style != null)
      {
        target.style = source.style;
      }
      if (source.nickname != null)
      {
        target.nickname = source.nickname;
      }
      // These four are assigned without a check, so the DTO's values always replace the message's.
      target.grade = source.grade;
      target.gender = source.gender;
      target.score = source.score;
      target.stairId = source.stairId;
    }
  }
  
  /// <summary>
  /// DodgeState carries no fields of its own in either direction. Everything it holds is its
  /// GameVideoTargetState base part, stored in the parentDodgeState message field.
  /// </summary>
  public static class DodgeStateConverter
  {
    public static void fillFrom(com.obrevel.xy.modules.game.dto.DodgeState target, DodgeState source)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      // Passing the derived DTO to the base converter fills its inherited target-state fields.
      // With no parent part in the message, the DTO's inherited fields are left untouched.
      if (source.parentDodgeState != null)
      {
        ProtobufConverterNet.GameVideoTargetStateConverter.fillFrom(target, source.parentDodgeState);
      }
    }
    public static void fillInto(com.obrevel.xy.modules.game.dto.DodgeState source, DodgeState target)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      // The parent part is created on demand so the base converter always has a message to write
      // into. An existing parent is reused and overwritten field by field by the base converter.
      if (target.parentDodgeState == null)
      {
        target.parentDodgeState = new GameVideoTargetState();
      }
      ProtobufConverterNet.GameVideoTargetStateConverter.fillInto(source, target.parentDodgeState);
    }
  }
  
  /// <summary>
  /// DrawResult extends GameVideoResult and adds a list of ItemDto entries. The base part is
  /// handled first, then the items.
  /// </summary>
  public static class DrawResultConverter
  {
    public static void fillFrom(com.obrevel.xy.modules.game.dto.DrawResult target, DrawResult source)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      // The inherited result fields are read from parentDrawResult via GameVideoResultConverter
      // before the item list is rebuilt.
      if (source.parentDrawResult != null)
      {
        ProtobufConverterNet.GameVideoResultConverter.fillFrom(target, source.parentDrawResult);
      }
      if (source.items != null)
      {
        // The list is attached before the loop, so an item conversion that throws leaves the items
        // converted so far on target.
        List<com.obrevel.xy.modules.player.dto.ItemDto> newVar0 = new List<com.obrevel.xy.modules.player.dto.ItemDto>();
        target.items = newVar0;
        foreach (ItemDto itemDto in source.items)
        {
          com.obrevel.xy.modules.player.dto.ItemDto newVar1 = new com.obrevel.xy.modules.player.dto.ItemDto();
          ProtobufConverterNet.ItemDtoConverter.fillFrom(newVar1, itemDto);
          newVar0.Add(newVar1);
        }
      }
      else
      {
        // No items in the message gives an empty list, never null.
        List<com.obrevel.xy.modules.player.dto.ItemDto> newVar2 = new List<com.obrevel.xy.modules.player.dto.ItemDto>();
        target.items = newVar2;
      }
    }
    public static void fillInto(com.obrevel.xy.modules.game.dto.DrawResult source, DrawResult target)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      // Ensures the parent result exists, then lets GameVideoResultConverter write the inherited
      // fields into it before the items are added.
      if (target.parentDrawResult == null)
      {
        target.parentDrawResult = new GameVideoResult();
      }
      ProtobufConverterNet.GameVideoResultConverter.fillInto(source, target.parentDrawResult);
      if (source.items != null)
      {
        // Items are added to the message's existing items list, which must already exist. Calling
        // this twice on one message duplicates the items.
        foreach (com.obrevel.xy.modules.player.dto.ItemDto itemDto in source.items)
        {
          ItemDto newVar0 = new ItemDto();
          ProtobufConverterNet.ItemDtoConverter.fillInto(itemDto, newVar0);
          target.items.Add(newVar0);
        }
      }
    }
  }
  
  /// <summary>
  /// FleeDto is a GeneralResponse carrying a game id, a success flag and an optional GameReport.
  /// The report is converted through GameReportConverter, which in turn handles its own
  /// GameVideoResult base and typed report list.
  /// </summary>
  public static class FleeDtoConverter
  {
    public static void fillFrom(com.obrevel.xy.modules.game.dto.FleeDto target, FleeDto source)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      if (source.parentFleeDto != null)
      {
        // Fills the inherited general-response fields from parentFleeDto. It is skipped, and those
        // fields kept, when the message has no parent part.
        ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentFleeDto);
      }
      target.gameId = source.gameId;
      target.success = source.success;
      // The report is converted into a new GameReport only when present. A missing report leaves
      // target.gameReport as it was.
      if (source.gameReport != null)
      {
        com.obrevel.xy.modules.game.dto.GameReport newVar0 = new com.obrevel.xy.modules.game.dto.GameReport();
        ProtobufConverterNet.GameReportConverter.fillFrom(newVar0, source.gameReport);
        target.gameReport = newVar0;
      }
    }
    public static void fillInto(com.obrevel.xy.modules.game.dto.FleeDto source, FleeDto target)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      // The GeneralResponse parent is created if absent so the inherited fields are always
      // written.
      if (target.parentFleeDto == null)
      {
        target.parentFleeDto = new GeneralResponse();
      }
      ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentFleeDto);
      // A null gameId in the DTO keeps the message's existing value, while success is always
      // overwritten.
      if (source.gameId != null)
      {
        target.gameId = source.gameId;
      }
      target.success = source.success;
      if (source.gameReport != null)
      {
        // A new GameReport message is built each time, so any report already on target is
        // replaced, not merged.
        GameReport newVar0 = new GameReport();
        ProtobufConverterNet.GameReportConverter.fillInto(source.gameReport, newVar0);
        target.gameReport = newVar0;
      }
    }
  }
  
  /// <summary>
  /// FleeNotify pairs a short player profile with a game id and has no base part.
  /// </summary>
  public static class FleeNotifyConverter
  {
    public static void fillFrom(com.obrevel.xy.modules.game.dto.FleeNotify target, FleeNotify source)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      // The player profile is converted into a new ShortXYPlayerDto only when present, and left
      // unchanged on target otherwise.
      if (source.playerDto != null)
      {
        com.obrevel.xy.modules.player.dto.ShortXYPlayerDto newVar0 = new com.obrevel.xy.modules.player.dto.ShortXYPlayerDto();
        ProtobufConverterNet.ShortXYPlayerDtoConverter.fillFrom(newVar0, source.playerDto);
        target.playerDto = newVar0;
      }
      // Copied unconditionally in this direction, but guarded in fillInto.
      target.gameId = source.gameId;
    }
    public static void fillInto(com.obrevel.xy.modules.game.dto.FleeNotify source, FleeNotify target)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      // A new ShortXYPlayerDto message replaces target.playerDto whenever the DTO has a profile.
      if (source.playerDto != null)
      {
        ShortXYPlayerDto newVar0 = new ShortXYPlayerDto();
        ProtobufConverterNet.ShortXYPlayerDtoConverter.fillInto(source.playerDto, newVar0);
        target.playerDto = newVar0;
      }
      if (source.gameId != null)
      {
        target.gameId = source.gameId;
      }
    }
  }
  
  /// <summary>
  /// GameReport extends GameVideoResult with a list of PlayerGameReport objects. Each report
  /// travels as a GameObjectTypedMessage, so it is decoded by type id rather than through a fixed
  /// converter.
  /// </summary>
  public static class GameReportConverter
  {
    public static void fillFrom(com.obrevel.xy.modules.game.dto.GameReport target, GameReport source)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      if (source.parentGameReport != null)
      {
        ProtobufConverterNet.GameVideoResultConverter.fillFrom(target, source.parentGameReport);
      }
      if (source.reports != null)
      {
        List<com.obrevel.xy.modules.game.dto.PlayerGameReport> newVar0 = new List<com.obrevel.xy.modules.game.dto.PlayerGameReport>();
        target.reports = newVar0;
        // Each entry's message_type_id tells ProtobufUtilsNet.parseFrom which type to build from
        // message_data. The result must be a PlayerGameReport or a subtype of it.
        foreach (GameObjectTypedMessage gameObjectTypedMessage in source.reports)
        {
          int messageTypeId = gameObjectTypedMessage.message_type_id;
          object newVar1 = ProtobufUtilsNet.parseFrom(messageTypeId, gameObjectTypedMessage.message_data);
          // A null result or an object of another type ends the whole conversion with an
          // IOException. Reports already added stay in target.reports, because the list was
          // attached before the loop.
          if (newVar1 == null || !(newVar1 is com.obrevel.xy.modules.game.dto.PlayerGameReport))
          {
            throw new System.IO.IOException("parse data error");
          }
          newVar0.Add((com.obrevel.xy.modules.game.dto.PlayerGameReport)newVar1);
        }
      }
      else
      {
        // No report list in the message gives an empty list, never null.
        List<com.obrevel.xy.modules.game.dto.PlayerGameReport> newVar2 = new List<com.obrevel.xy.modules.game.dto.PlayerGameReport>();
        target.reports = newVar2;
      }
    }
    public static void fillInto(com.obrevel.xy.modules.game.dto.GameReport source, GameReport target)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      // The GameVideoResult parent is ensured and filled before the reports, so an exception while
      // packing still leaves the base fields written.
      if (target.parentGameReport == null)
      {
        target.parentGameReport = new GameVideoResult();
      }
      ProtobufConverterNet.GameVideoResultConverter.fillInto(source, target.parentGameReport);
      if (source.reports != null)
      {
        foreach (com.obrevel.xy.modules.game.dto.PlayerGameReport playerGameReport in source.reports)
        {
          // packInto wraps the report as a typed message. A null result is turned into an
          // IOException, and entries already packed remain on target.reports.
          GameObjectTypedMessage newVar0 = ProtobufUtilsNet.packInto(playerGameReport);
          if (newVar0 == null)
          {
            throw new System.IO.IOException("pack data error");
          }
          // Packed reports are added to the message's existing list, which must already exist and
          // is not cleared first.
          target.reports.Add(newVar0);
        }
      }
    }
  }
  
  /// <summary>
  /// Both methods are empty: they copy nothing and, unlike the other converters, do not check their
  /// arguments for null.
  /// </summary>
  public static class GameStartNotifyConverter
  {
    public static void fillFrom(com.obrevel.xy.modules.game.dto.GameStartNotify target, GameStartNotify source)
    {
    }
    public static void fillInto(com.obrevel.xy.modules.game.dto.GameStartNotify source, GameStartNotify target)
    {
    }
  }
  
  /// <summary>
  /// GameVideo is the root of a replay: a GeneralResponse base, a process of rounds, two
  /// contingents and scalar settings. Converting it drives the process, round and contingent
  /// converters in turn.
  /// </summary>
  public static class GameVideoConverter
  {
    public static void fillFrom(com.obrevel.xy.modules.game.dto.GameVideo target, GameVideo source)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      if (source.parentGameVideo != null)
      {
        // Fills the inherited response fields first. When the message has no parentGameVideo they
        // keep their current values.
        ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentGameVideo);
      }
      if (source.proccess != null)
      {
        com.obrevel.xy.modules.game.dto.GameVideoProcess newVar0 = new com.obrevel.xy.modules.game.dto.GameVideoProcess();
        // The process is rebuilt as a new domain object. GameVideoProcessConverter then converts
        // every round through GameVideoRoundConverter.
        ProtobufConverterNet.GameVideoProcessConverter.fillFrom(newVar0, source.proccess);
        target.proccess = newVar0;
      }
      // id and createId are copied without checks here, but in fillInto they are only written when
      // non-null.
      target.id = source.id;
      target.createId = source.createId;
      // The two contingents are converted independently into new DTOs. A missing side leaves that
      // side of target unchanged rather than cleared.
      if (source.AContingent != null)
      {
        com.obrevel.xy.modules.game.dto.ContingentDto newVar1 = new com.obrevel.xy.modules.game.dto.ContingentDto();
        ProtobufConverterNet.ContingentDtoConverter.fillFrom(newVar1, source.AContingent);
        target.AContingent = newVar1;
      }
      if (source.BContingent != null)
      {
        com.obrevel.xy.modules.game.dto.ContingentDto newVar2 = new com.obrevel.xy.modules.game.dto.ContingentDto();
        ProtobufConverterNet.ContingentDtoConverter.fillFrom(newVar2, source.BContingent);
        target.BContingent = newVar2;
      }
      // These scalar settings are always copied, in both directions.
      target.gameMapId = source.gameMapId;
      target.auto = source.auto;
      target.maxRound = source.maxRound;
      target.commandTime = source.commandTime;
    }
    public static void fillInto(com.obrevel.xy.modules.game.dto.GameVideo source, GameVideo target)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      // The GeneralResponse parent is created on demand and filled before the replay's own fields.
      if (target.parentGameVideo == null)
      {
        target.parentGameVideo = new GeneralResponse();
      }
      ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentGameVideo);
      if (source.proccess != null)
      {
        // A new GameVideoProcess message is built and replaces target.proccess whenever the DTO
        // has a process.
        GameVideoProcess newVar0 = new GameVideoProcess();
        ProtobufConverterNet.GameVideoProcessConverter.fillInto(source.proccess, newVar0);
        target.proccess = newVar0;
      }
      if (source.id != null)
      {
        target.id = source.id;
      }
      if (source.createId != null)
      {
        target.createId = source.createId;
      }
      if (source.AContingent != null)
      {
        // Each side gets a new ContingentDto message filled by ContingentDtoConverter.fillInto,
        // which appends soldiers to that new message's bench list.
        ContingentDto newVar1 = new ContingentDto();
        ProtobufConverterNet.ContingentDtoConverter.fillInto(source.AContingent, newVar1);
        target.AContingent = newVar1;
      }
      if (source.BContingent != null)
      {
        ContingentDto newVar2 = new ContingentDto();
        ProtobufConverterNet.ContingentDtoConverter.fillInto(source.BContingent, newVar2);
        target.BContingent = newVar2;
      }
      target.gameMapId = source.gameMapId;
      target.auto = source.auto;
      target.maxRound = source.maxRound;
      target.commandTime = source.commandTime;
    }
  }
  
  /// <summary>
  /// GameVideoAction holds a list of target states of mixed subtypes. Like GameReport, it stores
  /// them as GameObjectTypedMessage entries, decoded and encoded by ProtobufUtilsNet.
  /// </summary>
  public static class GameVideoActionConverter
  {
    public static void fillFrom(com.obrevel.xy.modules.game.dto.GameVideoAction target, GameVideoAction source)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      if (source.allTargetState != null)
      {
        List<com.obrevel.xy.modules.game.dto.GameVideoTargetState> newVar0 = new List<com.obrevel.xy.modules.game.dto.GameVideoTargetState>();
        target.allTargetState = newVar0;
        foreach (GameObjectTypedMessage gameObjectTypedMessage in source.allTargetState)
        {
          // The stored type id selects the concrete target-state type to parse. Any result that is
          // not a GameVideoTargetState aborts with an IOException, leaving the states parsed so
          // far on target.
          int messageTypeId = gameObjectTypedMessage.message_type_id;
          object newVar1 = ProtobufUtilsNet.parseFrom(messageTypeId, gameObjectTypedMessage.message_data);
          if (newVar1 == null || !(newVar1 is com.obrevel.xy.modules.game.dto.GameVideoTargetState))
          {
            throw new System.IO.IOException("parse data error");
          }
          newVar0.Add((com.obrevel.xy.modules.game.dto.GameVideoTargetState)newVar1);
        }
      }
      else
      {
        // A missing state list becomes an empty list, never null.
        List<com.obrevel.xy.modules.game.dto.GameVideoTargetState> newVar2 = new List<com.obrevel.xy.modules.game.dto.GameVideoTargetState>();
        target.allTargetState = newVar2;
      }
    }
    public static void fillInto(com.obrevel.xy.modules.game.dto.GameVideoAction source, GameVideoAction target)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      // Each state is packed with packInto and appended to the message's existing list. A null
      // pack result throws IOException part way through, and entries already appended remain.
      if (source.allTargetState != null)
      {
        foreach (com.obrevel.xy.modules.game.dto.GameVideoTargetState gameVideoTargetState in source.allTargetState)
        {
          GameObjectTypedMessage newVar0 = ProtobufUtilsNet.packInto(gameVideoTargetState);
          if (newVar0 == null)
          {
            throw new System.IO.IOException("pack data error");
          }
          target.allTargetState.Add(newVar0);
        }
      }
    }
  }
  
  /// <summary>
  /// GameVideoActionTarget pairs an id with a list of NumberEffectDto values, each converted by
  /// NumberEffectDtoConverter.
  /// </summary>
  public static class GameVideoActionTargetConverter
  {
    public static void fillFrom(com.obrevel.xy.modules.game.dto.GameVideoActionTarget target, GameVideoActionTarget source)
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
      if (source.numberEffectDtos != null)
      {
        List<com.obrevel.xy.modules.buff.dto.NumberEffectDto> newVar0 = new List<com.obrevel.xy.modules.buff.dto.NumberEffectDto>();
        // Attached before the loop, so a failing effect conversion leaves a partial list on
        // target.
        target.numberEffectDtos = newVar0;
        foreach (NumberEffectDto numberEffectDto in source.numberEffectDtos)
        {
          com.obrevel.xy.modules.buff.dto.NumberEffectDto newVar1 = new com.obrevel.xy.modules.buff.dto.NumberEffectDto();
          ProtobufConverterNet.NumberEffectDtoConverter.fillFrom(newVar1, numberEffectDto);
          newVar0.Add(newVar1);
        }
      }
      else
      {
        // No effects in the message gives an empty list.
        List<com.obrevel.xy.modules.buff.dto.NumberEffectDto> newVar2 = new List<com.obrevel.xy.modules.buff.dto.NumberEffectDto>();
        target.numberEffectDtos = newVar2;
      }
    }
    public static void fillInto(com.obrevel.xy.modules.game.dto.GameVideoActionTarget source, GameVideoActionTarget target)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      // The id is only written when present, while effects are appended to the message's existing
      // list, which must already exist.
      if (source.id != null)
      {
        target.id = source.id;
      }
      if (source.numberEffectDtos != null)
      {
        foreach (com.obrevel.xy.modules.buff.dto.NumberEffectDto numberEffectDto in source.numberEffectDtos)
        {
          NumberEffectDto newVar0 = new NumberEffectDto();
          ProtobufConverterNet.NumberEffectDtoConverter.fillInto(numberEffectDto, newVar0);
          target.numberEffectDtos.Add(newVar0);
        }
      }
    }
  }
  
  /// <summary>
  /// Triggers carry only an id. fillFrom copies it as is, and fillInto writes it only when
  /// non-null.
  /// </summary>
  public static class GameVideoActionTriggerConverter
  {
    public static void fillFrom(com.obrevel.xy.modules.game.dto.GameVideoActionTrigger target, GameVideoActionTrigger source)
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
    public static void fillInto(com.obrevel.xy.modules.game.dto.GameVideoActionTrigger source, GameVideoActionTrigger target)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      if (source.id != null)
      {
        target.id = source.id;
      }
    }
  }
  
  /// <summary>
  /// Apply-item actions have no fields of their own. Everything lives in their GameVideoStateAction
  /// base part, stored in parentGameVideoApplyItemAction.
  /// </summary>
  public static class GameVideoApplyItemActionConverter
  {
    public static void fillFrom(com.obrevel.xy.modules.game.dto.GameVideoApplyItemAction target, GameVideoApplyItemAction source)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      if (source.parentGameVideoApplyItemAction != null)
      {
        ProtobufConverterNet.GameVideoStateActionConverter.fillFrom(target, source.parentGameVideoApplyItemAction);
      }
    }
    public static void fillInto(com.obrevel.xy.modules.game.dto.GameVideoApplyItemAction source, GameVideoApplyItemAction target)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      // The base part is created if absent, then filled, so even an action with no own fields
      // yields a message with its base data.
      if (target.parentGameVideoApplyItemAction == null)
      {
        target.parentGameVideoApplyItemAction = new GameVideoStateAction();
      }
      ProtobufConverterNet.GameVideoStateActionConverter.fillInto(source, target.parentGameVideoApplyItemAction);
    }
  }
  
  /// <summary>
  /// Buff actions are handled exactly like apply-item actions: only the GameVideoStateAction base
  /// part is converted, through parentGameVideoBuffAction.
  /// </summary>
  public static class GameVideoBuffActionConverter
  {
    public static void fillFrom(com.obrevel.xy.modules.game.dto.GameVideoBuffAction target, GameVideoBuffAction source)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      if (source.parentGameVideoBuffAction != null)
      {
        ProtobufConverterNet.GameVideoStateActionConverter.fillFrom(target, source.parentGameVideoBuffAction);
      }
    }
    public static void fillInto(com.obrevel.xy.modules.game.dto.GameVideoBuffAction source, GameVideoBuffAction target)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      if (target.parentGameVideoBuffAction == null)
      {
        target.parentGameVideoBuffAction = new GameVideoStateAction();
      }
      ProtobufConverterNet.GameVideoStateActionConverter.fillInto(source, target.parentGameVideoBuffAction);
    }
  }
  
  /// <summary>
  /// Catch-pet actions extend GameVideoAction directly, not GameVideoStateAction, and add a trigger
  /// and a pet id.
  /// </summary>
  public static class GameVideoCatchPetActionConverter
  {
    public static void fillFrom(com.obrevel.xy.modules.game.dto.GameVideoCatchPetAction target, GameVideoCatchPetAction source)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      if (source.parentGameVideoCatchPetAction != null)
      {
        // Delegating to GameVideoActionConverter also decodes the typed target-state list, so a
        // bad entry there makes this call throw IOException.
        ProtobufConverterNet.GameVideoActionConverter.fillFrom(target, source.parentGameVideoCatchPetAction);
      }
      if (source.trigger != null)
      {
        com.obrevel.xy.modules.game.dto.GameVideoActionTrigger newVar0 = new com.obrevel.xy.modules.game.dto.GameVideoActionTrigger();
        ProtobufConverterNet.GameVideoActionTriggerConverter.fillFrom(newVar0, source.trigger);
        target.trigger = newVar0;
      }
      // Copied unconditionally here, but guarded for null in fillInto.
      target.petId = source.petId;
    }
    public static void fillInto(com.obrevel.xy.modules.game.dto.GameVideoCatchPetAction source, GameVideoCatchPetAction target)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      // A GameVideoAction parent is created when missing. Its converter appends packed target
      // states to its list, so that list must already exist on the parent.
      if (target.parentGameVideoCatchPetAction == null)
      {
        target.parentGameVideoCatchPetAction = new GameVideoAction();
      }
      ProtobufConverterNet.GameVideoActionConverter.fillInto(source, target.parentGameVideoCatchPetAction);
      if (source.trigger != null)
      {
        GameVideoActionTrigger newVar0 = new GameVideoActionTrigger();
        ProtobufConverterNet.GameVideoActionTriggerConverter.fillInto(source.trigger, newVar0);
        target.trigger = newVar0;
      }
      if (source.petId != null)
      {
        target.petId = source.petId;
      }
    }
  }
  
  /// <summary>
  /// Flee-failed actions extend GameVideoAction and add only a trigger, converted through
  /// GameVideoActionTriggerConverter.
  /// </summary>
  public static class GameVideoFleeFailedActionConverter
  {
    public static void fillFrom(com.obrevel.xy.modules.game.dto.GameVideoFleeFailedAction target, GameVideoFleeFailedAction source)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      if (source.parentGameVideoFleeFailedAction != null)
      {
        ProtobufConverterNet.GameVideoActionConverter.fillFrom(target, source.parentGameVideoFleeFailedAction);
      }
      if (source.trigger != null)
      {
        com.obrevel.xy.modules.game.dto.GameVideoActionTrigger newVar0 = new com.obrevel.xy.modules.game.dto.GameVideoActionTrigger();
        ProtobufConverterNet.GameVideoActionTriggerConverter.fillFrom(newVar0, source.trigger);
        target.trigger = newVar0;
      }
    }
    public static void fillInto(com.obrevel.xy.modules.game.dto.GameVideoFleeFailedAction source, GameVideoFleeFailedAction target)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      if (target.parentGameVideoFleeFailedAction == null)
      {
        // Ensures the GameVideoAction parent exists before the base converter writes into it.
        target.parentGameVideoFleeFailedAction = new GameVideoAction();
      }
      ProtobufConverterNet.GameVideoActionConverter.fillInto(source, target.parentGameVideoFleeFailedAction);
      if (source.trigger != null)
      {
        GameVideoActionTrigger newVar0 = new GameVideoActionTrigger();
        ProtobufConverterNet.GameVideoActionTriggerConverter.fillInto(source.trigger, newVar0);
        target.trigger = newVar0;
      }
    }
  }
  
  /// <summary>
  /// General actions extend GameVideoStateAction and add a trigger, a skill id and a list of
  /// original target ids.
  /// </summary>
  public static class GameVideoGeneralActionConverter
  {
    public static void fillFrom(com.obrevel.xy.modules.game.dto.GameVideoGeneralAction target, GameVideoGeneralAction source)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      if (source.parentGameVideoGeneralAction != null)
      {
        ProtobufConverterNet.GameVideoStateActionConverter.fillFrom(target, source.parentGameVideoGeneralAction);
      }
      if (source.trigger != null)
      {
        com.obrevel.xy.modules.game.dto.GameVideoActionTrigger newVar0 = new com.obrevel.xy.modules.game.dto.GameVideoActionTrigger();
        ProtobufConverterNet.GameVideoActionTriggerConverter.fillFrom(newVar0, source.trigger);
        target.trigger = newVar0;
      }
      target.skillId = source.skillId;
      if (source.originalTargetIdSet != null)
      {
        List<string> newVar1 = new List<string>();
        target.originalTargetIdSet = newVar1;
        // Ids are copied one by one into a new list, so later changes to the message's list do not
        // reach the DTO. Duplicate ids are kept.
        foreach (string s in source.originalTargetIdSet)
        {
          newVar1.Add(s);
        }
      }
      else
      {
        // A missing id list becomes an empty list, never null.
        List<string> newVar2 = new List<string>();
        target.originalTargetIdSet = newVar2;
      }
    }
    public static void fillInto(com.obrevel.xy.modules.game.dto.GameVideoGeneralAction source, GameVideoGeneralAction target)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      if (target.parentGameVideoGeneralAction == null)
      {
        target.parentGameVideoGeneralAction = new GameVideoStateAction();
      }
      ProtobufConverterNet.GameVideoStateActionConverter.fillInto(source, target.parentGameVideoGeneralAction);
      if (source.trigger != null)
      {
        GameVideoActionTrigger newVar0 = new GameVideoActionTrigger();
        ProtobufConverterNet.GameVideoActionTriggerConverter.fillInto(source.trigger, newVar0);
        target.trigger = newVar0;
      }
      // skillId is assigned without a check, unlike the guarded reference fields in other
      // converters.
      target.skillId = source.skillId;
      if (source.originalTargetIdSet != null)
      {
        // Ids are appended to the message's existing originalTargetIdSet, which must already
        // exist. Two ids added to one already present give three.
        foreach (string s in source.originalTargetIdSet)
        {
          target.originalTargetIdSet.Add(s);
        }
      }
    }
  }
  
  /// <summary>
  /// A process is an ordered list of rounds. Each round is converted by GameVideoRoundConverter,
  /// and the order of the list is kept in both directions.
  /// </summary>
  public static class GameVideoProcessConverter
  {
    public static void fillFrom(com.obrevel.xy.modules.game.dto.GameVideoProcess target, GameVideoProcess source)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      if (source.gameVideoRounds != null)
      {
        List<com.obrevel.xy.modules.game.dto.GameVideoRound> newVar0 = new List<com.obrevel.xy.modules.game.dto.GameVideoRound>();
        // Attached before the loop, so a round that throws leaves the earlier rounds on target.
        target.gameVideoRounds = newVar0;
        foreach (GameVideoRound gameVideoRound in source.gameVideoRounds)
        {
          com.obrevel.xy.modules.game.dto.GameVideoRound newVar1 = new com.obrevel.xy.modules.game.dto.GameVideoRound();
          ProtobufConverterNet.GameVideoRoundConverter.fillFrom(newVar1, gameVideoRound);
          newVar0.Add(newVar1);
        }
      }
      else
      {
        // A missing round list becomes an empty list, never null.
        List<com.obrevel.xy.modules.game.dto.GameVideoRound> newVar2 = new List<com.obrevel.xy.modules.game.dto.GameVideoRound>();
        target.gameVideoRounds = newVar2;
      }
    }
    public static void fillInto(com.obrevel.xy.modules.game.dto.GameVideoProcess source, GameVideoProcess target)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      if (source.gameVideoRounds != null)
      {
        // Rounds are appended to the message's existing gameVideoRounds list, which is not cleared
        // first.
        foreach (com.obrevel.xy.modules.game.dto.GameVideoRound gameVideoRound in source.gameVideoRounds)
        {
          GameVideoRound newVar0 = new GameVideoRound();
          ProtobufConverterNet.GameVideoRoundConverter.fillInto(gameVideoRound, newVar0);
          target.gameVideoRounds.Add(newVar0);
        }
      }
    }
  }
  
  /// <summary>
  /// Promote-defense actions add nothing to GameVideoStateAction. Only
  /// parentGameVideoPromoteDefenseAction is converted.
  /// </summary>
  public static class GameVideoPromoteDefenseActionConverter
  {
    public static void fillFrom(com.obrevel.xy.modules.game.dto.GameVideoPromoteDefenseAction target, GameVideoPromoteDefenseAction source)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      if (source.parentGameVideoPromoteDefenseAction != null)
      {
        ProtobufConverterNet.GameVideoStateActionConverter.fillFrom(target, source.parentGameVideoPromoteDefenseAction);
      }
    }
    public static void fillInto(com.obrevel.xy.modules.game.dto.GameVideoPromoteDefenseAction source, GameVideoPromoteDefenseAction target)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      if (target.parentGameVideoPromoteDefenseAction == null)
      {
        target.parentGameVideoPromoteDefenseAction = new GameVideoStateAction();
      }
      ProtobufConverterNet.GameVideoStateActionConverter.fillInto(source, target.parentGameVideoPromoteDefenseAction);
    }
  }
  
  /// <summary>
  /// Ready-trick actions likewise carry only their GameVideoStateAction base part, stored in
  /// parentGameVideoReadyTrickAction.
  /// </summary>
  public static class GameVideoReadyTrickActionConverter
  {
    public static void fillFrom(com.obrevel.xy.modules.game.dto.GameVideoReadyTrickAction target, GameVideoReadyTrickAction source)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      if (source.parentGameVideoReadyTrickAction != null)
      {
        ProtobufConverterNet.GameVideoStateActionConverter.fillFrom(target, source.parentGameVideoReadyTrickAction);
      }
    }
    public static void fillInto(com.obrevel.xy.modules.game.dto.GameVideoReadyTrickAction source, GameVideoReadyTrickAction target)
    {
      if (source == null)
      {
        throw new System.ArgumentNullException("source == null");
      }
      if (target == null)
      {
        throw new System.ArgumentNullException("target == null");
      }
      // Creates the base part when absent so GameVideoStateActionConverter always has a message to
      // fill.
      if (target.parentGameVideoReadyTrickAction == null)
      {
        target.parentGameVideoReadyTrickAction = new GameVideoStateAction();
      }
      ProtobufConverterNet.GameVideoStateActionConverter.fillInto(source, target.parentGameVideoReadyTrickAction);
    }
  }

	}
}

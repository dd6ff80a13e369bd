/*
 * Copies data in both directions between the wire message classes of com.obrevel.xy.proto and the
 * model DTOs of the pet draw, pet growth, pet genealogy and game video modules, using one static
 * converter class per message type. In each converter, fillFrom reads a message into a model
 * object the caller supplies, and fillInto writes a model object into a message the caller
 * supplies. Both throw ArgumentNullException when either argument is null. Nested messages go
 * through the matching converter on a newly created object, so one top-level call such as
 * PlayerPetDrawDtoConverter.fillFrom walks down through the draw info, prize and record
 * converters. Fields a message inherits travel in a separate parent message, which
 * GeneralResponseConverter, GameVideoTargetStateConverter or GameVideoActionConverter handles
 * before the type's own fields are copied.
 */
using System;
using System.IO;
using System.Collections.Generic;
using com.obrevel.xy.proto;
using PetModel = com.obrevel.xy.modules.pet.dto;
using PetDataModel = com.obrevel.xy.modules.pet.data;
using GameModel = com.obrevel.xy.modules.game.dto;

namespace com.obrevel.xy.proto
{
    public partial class ProtobufConverterNet
    {
        /// <summary>
        /// Converts the state of a draw pool: a remaining time plus three prize tiers (grand, first
        /// and second). Each tier is a list that PetPrizeDtoConverter converts one entry at a time.
        /// </summary>
        public static class PetDrawDtoConverter
        {
            /// <summary>
            /// Builds the model from the message. The parent response part is applied only when the
            /// message carries it, so without it the target's inherited fields keep their earlier
            /// values. Each tier list is replaced by a new list rather than merged into the old
            /// one. A missing tier becomes an empty list, so none of the three lists is null after
            /// this call returns.
            /// </summary>
            public static void fillFrom(PetModel.PetDrawDto target, PetDrawDto source)
            {
                // The source is checked before the target, so a call with both null reports the
                // source. The single-string ArgumentNullException constructor treats its text as
                // the parameter name.
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                // The model object itself is passed as the general response target, so the
                // inherited fields are written straight onto it.
                if (source.parentPetDrawDto != null) {
                    GeneralResponseConverter.fillFrom(target, source.parentPetDrawDto);
                }
                // remainTime is copied before the tiers. An exception thrown while converting a
                // prize therefore still leaves the new remaining time in the model.
                target.remainTime = source.remainTime;
                if (source.grandPrizes != null) {
                    // The new list is attached to the target before it is filled. If a conversion
                    // throws, the model keeps the prizes converted so far. For example, a null
                    // entry makes PetPrizeDtoConverter throw ArgumentNullException.
                    List<PetModel.PetPrizeDto> list = new List<PetModel.PetPrizeDto>();
                    target.grandPrizes = list;
                    foreach (PetPrizeDto entry in source.grandPrizes) {
                        PetModel.PetPrizeDto _entry = new PetModel.PetPrizeDto();
                        PetPrizeDtoConverter.fillFrom(_entry, entry);
                        list.Add(_entry);
                    }
                }
                else {
                    // A null tier in the message gives an empty list instead of null. Code that
                    // reads the model can then loop over every tier without a null check.
                    var list = new List<PetModel.PetPrizeDto>();
                    target.grandPrizes = list;
                }
                if (source.firstPrizes != null) {
                    List<PetModel.PetPrizeDto> list = new List<PetModel.PetPrizeDto>();
                    target.firstPrizes = list;
                    foreach (PetPrizeDto entry in source.firstPrizes) {
                        PetModel.PetPrizeDto _entry = new PetModel.PetPrizeDto();
                        PetPrizeDtoConverter.fillFrom(_entry, entry);
                        list.Add(_entry);
                    }
                }
                else {
                    var list = new List<PetModel.PetPrizeDto>();
                    target.firstPrizes = list;
                }
                if (source.secondPrizes != null) {
                    List<PetModel.PetPrizeDto> list = new List<PetModel.PetPrizeDto>();
                    target.secondPrizes = list;
                    foreach (PetPrizeDto entry in source.secondPrizes) {
                        PetModel.PetPrizeDto _entry = new PetModel.PetPrizeDto();
                        PetPrizeDtoConverter.fillFrom(_entry, entry);
                        list.Add(_entry);
                    }
                }
                else {
                    var list = new List<PetModel.PetPrizeDto>();
                    target.secondPrizes = list;
                }
            }

            /// <summary>
            /// Writes the model into the message. Unlike fillFrom, it creates the parent response
            /// part when it is absent and always fills it. Prizes are appended to the message's
            /// existing tier lists without clearing them first. Filling the same message twice from
            /// a model with three grand prizes therefore leaves six grand prizes in it.
            /// </summary>
            public static void fillInto(PetModel.PetDrawDto source, PetDrawDto target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                // Creating the parent first means the general response fields are written on every
                // call, even when the message arrived without a parent.
                if (target.parentPetDrawDto == null) {
                    target.parentPetDrawDto = new GeneralResponse();
                }
                GeneralResponseConverter.fillInto(source, target.parentPetDrawDto);
                target.remainTime = source.remainTime;
                // A null model tier adds nothing, and the message's tier list is left as it was
                // rather than emptied.
                if (source.grandPrizes != null) {
                    foreach (PetModel.PetPrizeDto entry in source.grandPrizes) {
                        PetPrizeDto _entry = new PetPrizeDto();
                        PetPrizeDtoConverter.fillInto(entry, _entry);
                        // target.grandPrizes is dereferenced directly, so the message must already
                        // hold its three tier lists when this method runs.
                        target.grandPrizes.Add(_entry);
                    }
                }
                if (source.firstPrizes != null) {
                    foreach (PetModel.PetPrizeDto entry in source.firstPrizes) {
                        PetPrizeDto _entry = new PetPrizeDto();
                        PetPrizeDtoConverter.fillInto(entry, _entry);
                        target.firstPrizes.Add(_entry);
                    }
                }
                if (source.secondPrizes != null) {
                    foreach (PetModel.PetPrizeDto entry in source.secondPrizes) {
                        PetPrizeDto _entry = new PetPrizeDto();
                        PetPrizeDtoConverter.fillInto(entry, _entry);
                        target.secondPrizes.Add(_entry);
                    }
                }
            }
        }

        /// <summary>
        /// Converts a single draw record: its id, the player's id and name, and the id of the pet
        /// drawn.
        /// </summary>
        public static class PetDrawRecordDtoConverter
        {
            public static void fillFrom(PetModel.PetDrawRecordDto target, PetDrawRecordDto source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                // The parent part is optional on the way in. Without it, the inherited fields of
                // the model record stay untouched.
                if (source.parentPetDrawRecordDto != null) {
                    GeneralResponseConverter.fillFrom(target, source.parentPetDrawRecordDto);
                }
                target.id = source.id;
                target.playerId = source.playerId;
                // The name is copied even when it is null, so a message without a name clears any
                // name the model record held.
                target.playerName = source.playerName;
                target.petId = source.petId;
            }

            public static void fillInto(PetModel.PetDrawRecordDto source, PetDrawRecordDto target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                // The parent is created when missing, so the message written here carries the
                // general response fields whether or not it had them before.
                if (target.parentPetDrawRecordDto == null) {
                    target.parentPetDrawRecordDto = new GeneralResponse();
                }
                GeneralResponseConverter.fillInto(source, target.parentPetDrawRecordDto);
                target.id = source.id;
                target.playerId = source.playerId;
                // A null model name is skipped, so the message keeps whatever name it already had.
                // The id, player id and pet id are copied unconditionally.
                if (source.playerName != null) {
                    target.playerName = source.playerName;
                }
                target.petId = source.petId;
            }
        }

        /// <summary>
        /// Converts a list of draw records by passing each entry to PetDrawRecordDtoConverter.
        /// </summary>
        public static class PetDrawRecordListDtoConverter
        {
            /// <summary>
            /// Replaces target.records with a new list of converted records. When the message has
            /// no list, it uses an empty one, so the model's list is not null afterwards.
            /// </summary>
            public static void fillFrom(PetModel.PetDrawRecordListDto target, PetDrawRecordListDto source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                if (source.parentPetDrawRecordListDto != null) {
                    GeneralResponseConverter.fillFrom(target, source.parentPetDrawRecordListDto);
                }
                if (source.records != null) {
                    // The list is attached before the loop, so a record that fails to convert
                    // leaves the records before it in the model.
                    List<PetModel.PetDrawRecordDto> list = new List<PetModel.PetDrawRecordDto>();
                    target.records = list;
                    foreach (PetDrawRecordDto entry in source.records) {
                        PetModel.PetDrawRecordDto _entry = new PetModel.PetDrawRecordDto();
                        PetDrawRecordDtoConverter.fillFrom(_entry, entry);
                        list.Add(_entry);
                    }
                }
                else {
                    var list = new List<PetModel.PetDrawRecordDto>();
                    target.records = list;
                }
            }

            /// <summary>
            /// Appends the converted records to the message's existing records list, which must
            /// already exist. Earlier entries are kept, so each call adds all of the model's
            /// records again.
            /// </summary>
            public static void fillInto(PetModel.PetDrawRecordListDto source, PetDrawRecordListDto target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                if (target.parentPetDrawRecordListDto == null) {
                    target.parentPetDrawRecordListDto = new GeneralResponse();
                }
                // The general response fields are written before the records, so they are already
                // in the message if a record conversion throws.
                GeneralResponseConverter.fillInto(source, target.parentPetDrawRecordListDto);
                if (source.records != null) {
                    foreach (PetModel.PetDrawRecordDto entry in source.records) {
                        PetDrawRecordDto _entry = new PetDrawRecordDto();
                        PetDrawRecordDtoConverter.fillInto(entry, _entry);
                        target.records.Add(_entry);
                    }
                }
            }
        }

        /// <summary>
        /// Converts the outcome of one draw: the next id, the pet item obtained, and the count of
        /// remaining free draws with its cooldown.
        /// </summary>
        public static class PetDrawResultDtoConverter
        {
            public static void fillFrom(PetModel.PetDrawResultDto target, PetDrawResultDto source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                if (source.parentPetDrawResultDto != null) {
                    GeneralResponseConverter.fillFrom(target, source.parentPetDrawResultDto);
                }
                target.nextId = source.nextId;
                // When the message has no pet item, the model's petItem is left as it was rather
                // than set to null. A reused model object can therefore keep the item from an
                // earlier fill.
                if (source.petItem != null) {
                    PetModel.PetItem _petItem = new PetModel.PetItem();
                    PetItemConverter.fillFrom(_petItem, source.petItem);
                    target.petItem = _petItem;
                }
                // The free-draw count and cooldown are copied after the nested item. An exception
                // from PetItemConverter leaves them at their previous values.
                target.freeTimesCd = source.freeTimesCd;
                target.remainFreeTimes = source.remainFreeTimes;
            }

            public static void fillInto(PetModel.PetDrawResultDto source, PetDrawResultDto target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                // Same parent rule as the other response types: it is created when absent and then
                // always filled from the model.
                if (target.parentPetDrawResultDto == null) {
                    target.parentPetDrawResultDto = new GeneralResponse();
                }
                GeneralResponseConverter.fillInto(source, target.parentPetDrawResultDto);
                target.nextId = source.nextId;
                if (source.petItem != null) {
                    // A new PetItem message is built on every call instead of filling the one the
                    // target may already hold. Nothing from a previous item carries over into it.
                    PetItem _petItem = new PetItem();
                    PetItemConverter.fillInto(source.petItem, _petItem);
                    target.petItem = _petItem;
                }
                target.freeTimesCd = source.freeTimesCd;
                target.remainFreeTimes = source.remainFreeTimes;
            }
        }

        /// <summary>
        /// Copies the four scalar prize fields one to one in each direction, with no nesting and no
        /// null checks. It is the leaf converter for the draw tiers and for the prize in
        /// PetDrawResultNotify.
        /// </summary>
        public static class PetPrizeDtoConverter
        {
            public static void fillFrom(PetModel.PetPrizeDto target, PetPrizeDto source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                target.petDrawPrizeId = source.petDrawPrizeId;
                target.remainCount = source.remainCount;
                target.type = source.type;
                target.id = source.id;
            }

            public static void fillInto(PetModel.PetPrizeDto source, PetPrizeDto target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                target.petDrawPrizeId = source.petDrawPrizeId;
                target.remainCount = source.remainCount;
                target.type = source.type;
                target.id = source.id;
            }
        }

        /// <summary>
        /// Converts a player's draw state: the draw id, the nested draw info and record list, and
        /// the remaining free draws and cooldowns for the normal and the advanced kind of draw.
        /// </summary>
        public static class PlayerPetDrawDtoConverter
        {
            public static void fillFrom(PetModel.PlayerPetDrawDto target, PlayerPetDrawDto source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                if (source.parentPlayerPetDrawDto != null) {
                    GeneralResponseConverter.fillFrom(target, source.parentPlayerPetDrawDto);
                }
                target.petDrawId = source.petDrawId;
                // The draw info goes through PetDrawDtoConverter, which also converts all three
                // prize tiers, so this one step rebuilds the whole prize tree. When the message
                // has no draw info, the model's previous petDrawInfo stays in place.
                if (source.petDrawInfo != null) {
                    PetModel.PetDrawDto _petDrawInfo = new PetModel.PetDrawDto();
                    PetDrawDtoConverter.fillFrom(_petDrawInfo, source.petDrawInfo);
                    target.petDrawInfo = _petDrawInfo;
                }
                // The record list is optional in the same way. It is converted into a new
                // PetDrawRecordListDto and never merged into the list the model already holds.
                if (source.records != null) {
                    PetModel.PetDrawRecordListDto _records = new PetModel.PetDrawRecordListDto();
                    PetDrawRecordListDtoConverter.fillFrom(_records, source.records);
                    target.records = _records;
                }
                // The four free-draw values are plain copies made after both nested conversions,
                // so a failure in either conversion leaves them unchanged.
                target.normalRemainFreeTimes = source.normalRemainFreeTimes;
                target.normalFreeCd = source.normalFreeCd;
                target.advanceRemainFreeTimes = source.advanceRemainFreeTimes;
                target.advanceFreeCd = source.advanceFreeCd;
            }

            public static void fillInto(PetModel.PlayerPetDrawDto source, PlayerPetDrawDto target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                if (target.parentPlayerPetDrawDto == null) {
                    target.parentPlayerPetDrawDto = new GeneralResponse();
                }
                GeneralResponseConverter.fillInto(source, target.parentPlayerPetDrawDto);
                target.petDrawId = source.petDrawId;
                if (source.petDrawInfo != null) {
                    // A new PetDrawDto message is filled on each call. Because
                    // PetDrawDtoConverter.fillInto appends to this new object's lists, prizes from
                    // earlier calls cannot build up in it.
                    PetDrawDto _petDrawInfo = new PetDrawDto();
                    PetDrawDtoConverter.fillInto(source.petDrawInfo, _petDrawInfo);
                    target.petDrawInfo = _petDrawInfo;
                }
                if (source.records != null) {
                    // A new record list message likewise keeps records from earlier calls out of
                    // the list that PetDrawRecordListDtoConverter appends to.
                    PetDrawRecordListDto _records = new PetDrawRecordListDto();
                    PetDrawRecordListDtoConverter.fillInto(source.records, _records);
                    target.records = _records;
                }
                target.normalRemainFreeTimes = source.normalRemainFreeTimes;
                target.normalFreeCd = source.normalFreeCd;
                target.advanceRemainFreeTimes = source.advanceRemainFreeTimes;
                target.advanceFreeCd = source.advanceFreeCd;
            }
        }

        /// <summary>
        /// Converts one growth slot: its hole id, the hasOpen flag and the lastCdTimes value. All
        /// three are plain copies after the parent response part.
        /// </summary>
        public static class PlayerPetGrowthDtoConverter
        {
            public static void fillFrom(PetModel.PlayerPetGrowthDto target, PlayerPetGrowthDto source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                // Without a parent part in the message, the inherited response fields of the model
                // slot are not touched.
                if (source.parentPlayerPetGrowthDto != null) {
                    GeneralResponseConverter.fillFrom(target, source.parentPlayerPetGrowthDto);
                }
                target.holeId = source.holeId;
                target.hasOpen = source.hasOpen;
                target.lastCdTimes = source.lastCdTimes;
            }

            public static void fillInto(PetModel.PlayerPetGrowthDto source, PlayerPetGrowthDto target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                if (target.parentPlayerPetGrowthDto == null) {
                    target.parentPlayerPetGrowthDto = new GeneralResponse();
                }
                GeneralResponseConverter.fillInto(source, target.parentPlayerPetGrowthDto);
                target.holeId = source.holeId;
                target.hasOpen = source.hasOpen;
                target.lastCdTimes = source.lastCdTimes;
            }
        }

        /// <summary>
        /// Converts the collection of growth slots, with one PlayerPetGrowthDtoConverter call per
        /// entry.
        /// </summary>
        public static class PlayerPetGrowthsDtoConverter
        {
            public static void fillFrom(PetModel.PlayerPetGrowthsDto target, PlayerPetGrowthsDto source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                if (source.parentPlayerPetGrowthsDto != null) {
                    GeneralResponseConverter.fillFrom(target, source.parentPlayerPetGrowthsDto);
                }
                // The model gets a new list, or an empty one when the message has none, so growths
                // is never null after fillFrom. The list is attached before the loop, so a failing
                // entry leaves the earlier slots in it.
                if (source.growths != null) {
                    List<PetModel.PlayerPetGrowthDto> list = new List<PetModel.PlayerPetGrowthDto>();
                    target.growths = list;
                    foreach (PlayerPetGrowthDto entry in source.growths) {
                        PetModel.PlayerPetGrowthDto _entry = new PetModel.PlayerPetGrowthDto();
                        PlayerPetGrowthDtoConverter.fillFrom(_entry, entry);
                        list.Add(_entry);
                    }
                }
                else {
                    var list = new List<PetModel.PlayerPetGrowthDto>();
                    target.growths = list;
                }
            }

            public static void fillInto(PetModel.PlayerPetGrowthsDto source, PlayerPetGrowthsDto target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                if (target.parentPlayerPetGrowthsDto == null) {
                    target.parentPlayerPetGrowthsDto = new GeneralResponse();
                }
                GeneralResponseConverter.fillInto(source, target.parentPlayerPetGrowthsDto);
                // Slots are appended to the message's existing growths list without clearing it,
                // so that list must exist beforehand, and repeated calls add the same slots again.
                if (source.growths != null) {
                    foreach (PetModel.PlayerPetGrowthDto entry in source.growths) {
                        PlayerPetGrowthDto _entry = new PlayerPetGrowthDto();
                        PlayerPetGrowthDtoConverter.fillInto(entry, _entry);
                        target.growths.Add(_entry);
                    }
                }
            }
        }

        /// <summary>
        /// Wraps an update to a draw pool. It has no parent response part, so only the nested
        /// PetDrawDto is converted. When that nested object is absent, the target's petDrawDto is
        /// left as it was in both directions.
        /// </summary>
        public static class PetDrawUpdateNotifyConverter
        {
            public static void fillFrom(PetModel.PetDrawUpdateNotify target, PetDrawUpdateNotify source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                if (source.petDrawDto != null) {
                    PetModel.PetDrawDto _petDrawDto = new PetModel.PetDrawDto();
                    PetDrawDtoConverter.fillFrom(_petDrawDto, source.petDrawDto);
                    target.petDrawDto = _petDrawDto;
                }
            }

            public static void fillInto(PetModel.PetDrawUpdateNotify source, PetDrawUpdateNotify target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                if (source.petDrawDto != null) {
                    PetDrawDto _petDrawDto = new PetDrawDto();
                    PetDrawDtoConverter.fillInto(source.petDrawDto, _petDrawDto);
                    target.petDrawDto = _petDrawDto;
                }
            }
        }

        /// <summary>
        /// Converts a draw result notice made of one prize and one record. Each is optional and
        /// converted independently, and a missing one leaves the matching target field unchanged.
        /// </summary>
        public static class PetDrawResultNotifyConverter
        {
            public static void fillFrom(PetModel.PetDrawResultNotify target, PetDrawResultNotify source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                if (source.prize != null) {
                    PetModel.PetPrizeDto _prize = new PetModel.PetPrizeDto();
                    PetPrizeDtoConverter.fillFrom(_prize, source.prize);
                    target.prize = _prize;
                }
                // The record is converted after the prize, so if the record conversion throws, the
                // new prize is already on the target.
                if (source.record != null) {
                    PetModel.PetDrawRecordDto _record = new PetModel.PetDrawRecordDto();
                    PetDrawRecordDtoConverter.fillFrom(_record, source.record);
                    target.record = _record;
                }
            }

            public static void fillInto(PetModel.PetDrawResultNotify source, PetDrawResultNotify target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                if (source.prize != null) {
                    PetPrizeDto _prize = new PetPrizeDto();
                    PetPrizeDtoConverter.fillInto(source.prize, _prize);
                    target.prize = _prize;
                }
                if (source.record != null) {
                    PetDrawRecordDto _record = new PetDrawRecordDto();
                    PetDrawRecordDtoConverter.fillInto(source.record, _record);
                    target.record = _record;
                }
            }
        }

        /// <summary>
        /// Converts a trick state. Its inherited fields live in a GameVideoTargetState parent, and
        /// its allTargetState list holds typed messages, each of which may stand for a different
        /// concrete model type.
        /// </summary>
        public static class TrickStateConverter
        {
            public static void fillFrom(GameModel.TrickState target, TrickState source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                if (source.parentTrickState != null) {
                    GameVideoTargetStateConverter.fillFrom(target, source.parentTrickState);
                }
                if (source.allTargetState != null) {
                    List<GameModel.GameVideoTargetState> list = new List<GameModel.GameVideoTargetState>();
                    target.allTargetState = list;
                    // Each entry carries a numeric type id and serialized data.
                    // ProtobufUtilsNet.parseFrom rebuilds a model object from the pair, and the
                    // result is accepted only if it is a GameModel.GameVideoTargetState or a type
                    // derived from it.
                    foreach (GameObjectTypedMessage entry in source.allTargetState) {
                        System.Int32 message_type_id = entry.message_type_id;
                        object _entry = ProtobufUtilsNet.parseFrom(message_type_id, entry.message_data);
                        // A null result or an object of another type stops the whole conversion
                        // with an IOException. The list already on the target keeps the entries
                        // parsed before the failing one, and trickId is not updated.
                        if ((_entry == null) || !(_entry is GameModel.GameVideoTargetState))
                        {
                            throw new IOException("parse data error");
                        }
                        list.Add((GameModel.GameVideoTargetState)_entry);
                    }
                }
                else {
                    var list = new List<GameModel.GameVideoTargetState>();
                    target.allTargetState = list;
                }
                // trickId is copied last, so the new value is set only when every entry parsed.
                target.trickId = source.trickId;
            }

            public static void fillInto(GameModel.TrickState source, TrickState target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                // The parent here is a GameVideoTargetState rather than a GeneralResponse. It is
                // created when missing and then filled by GameVideoTargetStateConverter.
                if (target.parentTrickState == null) {
                    target.parentTrickState = new GameVideoTargetState();
                }
                GameVideoTargetStateConverter.fillInto(source, target.parentTrickState);
                if (source.allTargetState != null) {
                    foreach (GameModel.GameVideoTargetState entry in source.allTargetState) {
                        // ProtobufUtilsNet.packInto turns each model entry into a typed message,
                        // the same form that fillFrom reads back through parseFrom.
                        GameObjectTypedMessage _entry = ProtobufUtilsNet.packInto(entry);
                        // A null packing result throws IOException. Entries packed before it are
                        // already appended to target.allTargetState, and trickId has not yet been
                        // written.
                        if (_entry == null)
                        {
                            throw new IOException("pack data error");
                        }
                        target.allTargetState.Add(_entry);
                    }
                }
                target.trickId = source.trickId;
            }
        }

        /// <summary>
        /// Copies a pet genealogy record field by field in both directions: its id, two father ids
        /// and four ancestry ids. Nothing is nested and no field is null-checked, so the two
        /// directions mirror each other exactly.
        /// </summary>
        public static class PetGenealogyConverter
        {
            public static void fillFrom(PetDataModel.PetGenealogy target, PetGenealogy source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                target.id = source.id;
                target.father1Id = source.father1Id;
                target.father2Id = source.father2Id;
                target.ancestry1Id = source.ancestry1Id;
                target.ancestry2Id = source.ancestry2Id;
                target.ancestry3Id = source.ancestry3Id;
                target.ancestry4Id = source.ancestry4Id;
            }

            public static void fillInto(PetDataModel.PetGenealogy source, PetGenealogy target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                target.id = source.id;
                target.father1Id = source.father1Id;
                target.father2Id = source.father2Id;
                target.ancestry1Id = source.ancestry1Id;
                target.ancestry2Id = source.ancestry2Id;
                target.ancestry3Id = source.ancestry3Id;
                target.ancestry4Id = source.ancestry4Id;
            }
        }

        /// <summary>
        /// Converts a lineup action. Its inherited fields sit in a GameVideoAction parent, and its
        /// own content is an optional ShortContingentDto.
        /// </summary>
        public static class GameVideoLineupActionConverter
        {
            public static void fillFrom(GameModel.GameVideoLineupAction target, GameVideoLineupAction source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                if (source.parentGameVideoLineupAction != null) {
                    GameVideoActionConverter.fillFrom(target, source.parentGameVideoLineupAction);
                }
                // The contingent goes through ShortContingentDtoConverter, which in turn converts
                // the rounds and their soldiers. A missing contingent leaves the model's
                // shortContingent as it was.
                if (source.shortContingent != null) {
                    GameModel.ShortContingentDto _shortContingent = new GameModel.ShortContingentDto();
                    ShortContingentDtoConverter.fillFrom(_shortContingent, source.shortContingent);
                    target.shortContingent = _shortContingent;
                }
            }

            public static void fillInto(GameModel.GameVideoLineupAction source, GameVideoLineupAction target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                // A missing GameVideoAction parent is created first, so the action fields are
                // written on every call.
                if (target.parentGameVideoLineupAction == null) {
                    target.parentGameVideoLineupAction = new GameVideoAction();
                }
                GameVideoActionConverter.fillInto(source, target.parentGameVideoLineupAction);
                if (source.shortContingent != null) {
                    // A new contingent message is filled each time, so bench rounds appended by
                    // ShortContingentDtoConverter.fillInto do not build up across calls.
                    ShortContingentDto _shortContingent = new ShortContingentDto();
                    ShortContingentDtoConverter.fillInto(source.shortContingent, _shortContingent);
                    target.shortContingent = _shortContingent;
                }
            }
        }

        /// <summary>
        /// Converts a contingent: a player id, a first round of soldiers and a list of bench
        /// rounds. ShortRoundSoldierDtoConverter converts each round.
        /// </summary>
        public static class ShortContingentDtoConverter
        {
            public static void fillFrom(GameModel.ShortContingentDto target, ShortContingentDto source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                // playerId is copied even when it is null, whereas fillInto skips a null playerId.
                target.playerId = source.playerId;
                if (source.first != null) {
                    GameModel.ShortRoundSoldierDto _first = new GameModel.ShortRoundSoldierDto();
                    ShortRoundSoldierDtoConverter.fillFrom(_first, source.first);
                    target.first = _first;
                }
                // The bench list follows the usual fillFrom rule: it gets a new list, or an empty
                // one when the message has none, and is attached before its entries are converted.
                if (source.benchs != null) {
                    List<GameModel.ShortRoundSoldierDto> list = new List<GameModel.ShortRoundSoldierDto>();
                    target.benchs = list;
                    foreach (ShortRoundSoldierDto entry in source.benchs) {
                        GameModel.ShortRoundSoldierDto _entry = new GameModel.ShortRoundSoldierDto();
                        ShortRoundSoldierDtoConverter.fillFrom(_entry, entry);
                        list.Add(_entry);
                    }
                }
                else {
                    var list = new List<GameModel.ShortRoundSoldierDto>();
                    target.benchs = list;
                }
            }

            public static void fillInto(GameModel.ShortContingentDto source, ShortContingentDto target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                // A null playerId leaves the message's existing value in place.
                if (source.playerId != null) {
                    target.playerId = source.playerId;
                }
                if (source.first != null) {
                    ShortRoundSoldierDto _first = new ShortRoundSoldierDto();
                    ShortRoundSoldierDtoConverter.fillInto(source.first, _first);
                    target.first = _first;
                }
                // Bench rounds are appended to the message's existing benchs list, which must
                // already exist. Earlier entries are not removed.
                if (source.benchs != null) {
                    foreach (GameModel.ShortRoundSoldierDto entry in source.benchs) {
                        ShortRoundSoldierDto _entry = new ShortRoundSoldierDto();
                        ShortRoundSoldierDtoConverter.fillInto(entry, _entry);
                        target.benchs.Add(_entry);
                    }
                }
            }
        }

        /// <summary>
        /// Converts one round as a list of soldiers, each passed through ShortSoldierDtoConverter.
        /// </summary>
        public static class ShortRoundSoldierDtoConverter
        {
            public static void fillFrom(GameModel.ShortRoundSoldierDto target, ShortRoundSoldierDto source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                // The model gets a new soldiers list, or an empty one when the message has none.
                if (source.soldiers != null) {
                    List<GameModel.ShortSoldierDto> list = new List<GameModel.ShortSoldierDto>();
                    target.soldiers = list;
                    foreach (ShortSoldierDto entry in source.soldiers) {
                        GameModel.ShortSoldierDto _entry = new GameModel.ShortSoldierDto();
                        ShortSoldierDtoConverter.fillFrom(_entry, entry);
                        list.Add(_entry);
                    }
                }
                else {
                    var list = new List<GameModel.ShortSoldierDto>();
                    target.soldiers = list;
                }
            }

            public static void fillInto(GameModel.ShortRoundSoldierDto source, ShortRoundSoldierDto target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                // Soldiers are appended to the message's existing list, so a message filled twice
                // holds every soldier twice.
                if (source.soldiers != null) {
                    foreach (GameModel.ShortSoldierDto entry in source.soldiers) {
                        ShortSoldierDto _entry = new ShortSoldierDto();
                        ShortSoldierDtoConverter.fillInto(entry, _entry);
                        target.soldiers.Add(_entry);
                    }
                }
            }
        }

        /// <summary>
        /// Converts a soldier by its id alone.
        /// </summary>
        public static class ShortSoldierDtoConverter
        {
            public static void fillFrom(GameModel.ShortSoldierDto target, ShortSoldierDto source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                // The id is copied whatever its value, including null when its type allows it.
                target.id = source.id;
            }

            public static void fillInto(GameModel.ShortSoldierDto source, ShortSoldierDto target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }
                // A null id is skipped, so the message keeps any id it already held.
                if (source.id != null) {
                    target.id = source.id;
                }
            }
        }
    }
}

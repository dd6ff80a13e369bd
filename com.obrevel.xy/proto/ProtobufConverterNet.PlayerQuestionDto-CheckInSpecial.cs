/*
 * Copies field values in both directions between protobuf message classes and the matching domain
 * DTO and data classes for questions, mission conditions, tollgate events, the world map, skill
 * parameters, help entries and check-in rewards. Most converters pair a fillFrom, which reads a
 * message into a domain object, with a fillInto, which writes a domain object into a message.
 * Every method throws ArgumentNullException for a null source or target before it writes anything.
 * Lists are copied element by element, and elements that are themselves messages go through their
 * own converter. Where a message has a parent part, the parent's converter runs on the same domain
 * object. The two directions treat nulls differently: fillFrom replaces lists and copies strings
 * as they are, while fillInto appends to the message's existing lists and skips null reference
 * values.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
    /// <summary>
    /// DTO类与proto类的快速转换类
    /// </summary>
    public partial class ProtobufConverterNet
    {
        /// <summary>
        /// Converts a player question: typeId, the rightQuestionIds list, and the fields
        /// GeneralResponseConverter handles, which the message keeps in parentPlayerQuestionDto.
        /// </summary>
        public static class PlayerQuestionDtoConverter
        {
            /// <summary>
            /// Reads the message into the DTO. The id list is rebuilt as a fresh list, so the DTO
            /// never shares the message's list and is never left null. Example: message ids [3, 7]
            /// give a new DTO list [3, 7] that replaces whatever list the DTO held.
            /// </summary>
            public static void fillFrom(com.obrevel.xy.modules.player.dto.question.PlayerQuestionDto target, PlayerQuestionDto source)
            {
                // Both arguments are checked before any field is written, so a null argument
                // leaves the other object untouched. The one-string ArgumentNullException
                // constructor treats its text as the parameter name.
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                target.typeId = source.typeId;
                if (source.rightQuestionIds != null)
                {
                    List<int> rightQuestionIdsList = new List<int>();
                    target.rightQuestionIds = rightQuestionIdsList;
                    foreach (int item in source.rightQuestionIds)
                    {
                        rightQuestionIdsList.Add(item);
                    }
                }
                else
                {
        				// A message with no list still gives the DTO an empty list, so code
        				// reading the DTO can enumerate it without a null check.
        				List<int> rightQuestionIdsList = new List<int>();
        				target.rightQuestionIds = rightQuestionIdsList;
                }

                // The parent part is optional on the message. When it is absent, the DTO's
                // general-response fields keep their previous values and are not reset.
                if (source.parentPlayerQuestionDto != null)
                {   
                    // The same DTO object is passed to the general-response converter, which fills
                    // the fields this DTO shares with that response type.
                    GeneralResponseConverter.fillFrom(target, source.parentPlayerQuestionDto);
                }
                
            }
            /// <summary>
            /// Writes the DTO into the message. The message's rightQuestionIds list must already
            /// exist, because ids are added to it and the list itself is never replaced.
            /// </summary>
            public static void fillInto(com.obrevel.xy.modules.player.dto.question.PlayerQuestionDto source, PlayerQuestionDto target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                target.typeId = source.typeId;
                if (source.rightQuestionIds != null)
                {
                    // Ids are appended, not replaced. If the message list holds [1] and the DTO
                    // has [3, 7], the result is [1, 3, 7], so filling the same message twice
                    // repeats the ids.
                    foreach (int item in source.rightQuestionIds)
                    {
                        target.rightQuestionIds.Add(item);
                    }
                }
                // Unlike fillFrom, this direction always writes a parent part. One is created when
                // none exists, so the general-response fields are written on every call, even when
                // they hold defaults.
                if (target.parentPlayerQuestionDto == null)
                {
                    target.parentPlayerQuestionDto = new GeneralResponse();
                }
                GeneralResponseConverter.fillInto(source, target.parentPlayerQuestionDto);
            }
        }
        
        
        /// <summary>
        /// Converts an answer result: the right, rightTotal and end values, plus the
        /// general-response fields kept in parentQuestionAnswerResultDto.
        /// </summary>
        public static class QuestionAnswerResultDtoConverter
        {
            /// <summary>
            /// The three values are copied unconditionally. The parent copy happens only when the
            /// message carries a parent part.
            /// </summary>
            public static void fillFrom(com.obrevel.xy.modules.player.dto.question.QuestionAnswerResultDto target, QuestionAnswerResultDto source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                target.right = source.right;
                target.rightTotal = source.rightTotal;
                target.end = source.end;

                // With no parent part in the message, the DTO's general-response fields are left
                // as they were.
                if (source.parentQuestionAnswerResultDto != null)
                {   
                    GeneralResponseConverter.fillFrom(target, source.parentQuestionAnswerResultDto);
                }
                
            }
            /// <summary>
            /// Writes the three values into the message, then the general-response part.
            /// </summary>
            public static void fillInto(com.obrevel.xy.modules.player.dto.question.QuestionAnswerResultDto source, QuestionAnswerResultDto target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                target.right = source.right;
                target.rightTotal = source.rightTotal;
                target.end = source.end;

                // A parent part is created when none exists, so a freshly built message always
                // leaves here with one.
                if (target.parentQuestionAnswerResultDto == null)
                {
                    target.parentQuestionAnswerResultDto = new GeneralResponse();
                }
                GeneralResponseConverter.fillInto(source, target.parentQuestionAnswerResultDto);
            }
        }
        
        
        /// <summary>
        /// Converts SubmitCondition_17: a questionTypeId, plus the base condition fields that
        /// SubmitConditionConverter handles through parentSubmitCondition_17.
        /// </summary>
        public static class SubmitCondition_17Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_17 target, SubmitCondition_17 source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                target.questionTypeId = source.questionTypeId;

                // The base condition fields are filled only when the message has a parent part.
                // They are written onto the same target object that received questionTypeId.
                if (source.parentSubmitCondition_17 != null)
                {   
                    SubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_17);
                }
                
            }
            public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_17 source, SubmitCondition_17 target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                target.questionTypeId = source.questionTypeId;

                // A base SubmitCondition is created on demand, so every message written here
                // carries the base fields.
                if (target.parentSubmitCondition_17 == null)
                {
                    target.parentSubmitCondition_17 = new SubmitCondition();
                }
                SubmitConditionConverter.fillInto(source, target.parentSubmitCondition_17);
            }
        }
        
        
        /// <summary>
        /// Converts one tollgate event: condId, condRound, condMonsterId, evtId, the evtParams
        /// integer list and strParam. It has no parent part, and TollgateEventsConverter calls it
        /// once for each element of its list.
        /// </summary>
        public static class TollgateEventConverter
        {
            /// <summary>
            /// Scalars are copied first, then the parameter list is rebuilt, then the string is
            /// copied.
            /// </summary>
            public static void fillFrom(com.obrevel.xy.modules.scene.data.TollgateEvent target, TollgateEvent source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                target.condId = source.condId;
                target.condRound = source.condRound;
                target.condMonsterId = source.condMonsterId;
                target.evtId = source.evtId;
                // Parameters go into a new list in their original order, so [5, 2] arrives as [5,
                // 2] in a list the DTO owns. A null list in the message becomes an empty list.
                if (source.evtParams != null)
                {
                    List<int> evtParamsList = new List<int>();
                    target.evtParams = evtParamsList;
                    foreach (int item in source.evtParams)
                    {
                        evtParamsList.Add(item);
                    }
                }
                else
                {
        				List<int> evtParamsList = new List<int>();
        				target.evtParams = evtParamsList;
                }
                // The string is copied as it is, so a null strParam in the message overwrites any
                // DTO value with null.
                target.strParam = source.strParam;
            }
            /// <summary>
            /// Writes the event into the message. The message's evtParams list must already exist.
            /// </summary>
            public static void fillInto(com.obrevel.xy.modules.scene.data.TollgateEvent source, TollgateEvent target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                target.condId = source.condId;
                target.condRound = source.condRound;
                target.condMonsterId = source.condMonsterId;
                target.evtId = source.evtId;
                // Parameters are appended after any the message already holds.
                if (source.evtParams != null)
                {
                    foreach (int item in source.evtParams)
                    {
                        target.evtParams.Add(item);
                    }
                }
                // A null strParam is skipped, so the message keeps whatever string it already had.
                if (source.strParam != null)
                {
                    target.strParam = source.strParam;
                }
            }
        }
        
        
        /// <summary>
        /// Converts the container that holds the pveEvents list, sending each element through
        /// TollgateEventConverter. It has no fields of its own besides the list.
        /// </summary>
        public static class TollgateEventsConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.scene.data.TollgateEvents target, TollgateEvents source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // Each message element becomes a new DTO event filled by
                // TollgateEventConverter.fillFrom, and order is kept. A null message list becomes
                // an empty DTO list.
                if (source.pveEvents != null)
                {
                    List<com.obrevel.xy.modules.scene.data.TollgateEvent> pveEventsList = new List<com.obrevel.xy.modules.scene.data.TollgateEvent>();
                    // The new list is attached to the target before the loop runs. A null element
                    // makes the element converter throw, which leaves the target holding the
                    // events converted so far.
                    target.pveEvents = pveEventsList;
                    foreach (TollgateEvent item in source.pveEvents)
                    {
                        var newItem = new com.obrevel.xy.modules.scene.data.TollgateEvent();
                        TollgateEventConverter.fillFrom(newItem, item);
                        pveEventsList.Add(newItem);
                    }
                }
                else
                {
        				List<com.obrevel.xy.modules.scene.data.TollgateEvent> pveEventsList = new List<com.obrevel.xy.modules.scene.data.TollgateEvent>();
        				target.pveEvents = pveEventsList;
                }
            }
            /// <summary>
            /// Writes the events into the message's existing pveEvents list, which must not be
            /// null.
            /// </summary>
            public static void fillInto(com.obrevel.xy.modules.scene.data.TollgateEvents source, TollgateEvents target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                if (source.pveEvents != null)
                {
                    // Each DTO event is converted into a new message event, which is appended
                    // after any events the message already holds.
                    foreach (com.obrevel.xy.modules.scene.data.TollgateEvent item in source.pveEvents)
                    {
                        var newItem = new TollgateEvent();
                        TollgateEventConverter.fillInto(item, newItem);
                        target.pveEvents.Add(newItem);
                    }
                }
            }
        }
        
        
        /// <summary>
        /// Converts a video plot action: plotId, plus the fields GameVideoActionConverter handles
        /// through parentGameVideoPlotAction.
        /// </summary>
        public static class GameVideoPlotActionConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.game.dto.GameVideoPlotAction target, GameVideoPlotAction source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                target.plotId = source.plotId;

                // The base action fields are filled onto the same target only when the message
                // carries them.
                if (source.parentGameVideoPlotAction != null)
                {   
                    GameVideoActionConverter.fillFrom(target, source.parentGameVideoPlotAction);
                }
                
            }
            public static void fillInto(com.obrevel.xy.modules.game.dto.GameVideoPlotAction source, GameVideoPlotAction target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                target.plotId = source.plotId;

                // A base GameVideoAction is created when none exists, so the base fields are
                // always written.
                if (target.parentGameVideoPlotAction == null)
                {
                    target.parentGameVideoPlotAction = new GameVideoAction();
                }
                GameVideoActionConverter.fillInto(source, target.parentGameVideoPlotAction);
            }
        }
        
        
        /// <summary>
        /// Converts an area map entry: id, name, description, leftAreaMapId, rightAreaMapId and the
        /// four values xa, xb, ya and yb. It has no lists and no parent part.
        /// </summary>
        public static class AreaMapConverter
        {
            /// <summary>
            /// Every field is assigned directly, so a null name or description in the message
            /// becomes null in the data object.
            /// </summary>
            public static void fillFrom(com.obrevel.xy.modules.scene.data.AreaMap target, AreaMap source)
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
                target.name = source.name;
                target.description = source.description;
                target.leftAreaMapId = source.leftAreaMapId;
                target.rightAreaMapId = source.rightAreaMapId;
                target.xa = source.xa;
                target.xb = source.xb;
                target.ya = source.ya;
                target.yb = source.yb;
            }
            /// <summary>
            /// Writes the entry into the message. Numeric fields are always copied, and the two
            /// strings are copied only when set.
            /// </summary>
            public static void fillInto(com.obrevel.xy.modules.scene.data.AreaMap source, AreaMap target)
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
                // A null name or description is skipped, so the message keeps its previous text
                // for that field.
                if (source.name != null)
                {
                    target.name = source.name;
                }
                if (source.description != null)
                {
                    target.description = source.description;
                }
                target.leftAreaMapId = source.leftAreaMapId;
                target.rightAreaMapId = source.rightAreaMapId;
                target.xa = source.xa;
                target.xb = source.xb;
                target.ya = source.ya;
                target.yb = source.yb;
            }
        }
        
        
        /// <summary>
        /// Converts the world map response: the scenes list, showTransmit, transmitCd, areaMapId,
        /// sceneId, and the general-response fields kept in parentWorldMapDto.
        /// </summary>
        public static class WorldMapDtoConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.scene.dto.WorldMapDto target, WorldMapDto source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // Each scene message becomes a new scene DTO filled by WorldMapSceneDtoConverter,
                // in the same order. A null scenes list becomes an empty list.
                if (source.scenes != null)
                {
                    List<com.obrevel.xy.modules.scene.dto.WorldMapSceneDto> scenesList = new List<com.obrevel.xy.modules.scene.dto.WorldMapSceneDto>();
                    target.scenes = scenesList;
                    foreach (WorldMapSceneDto item in source.scenes)
                    {
                        var newItem = new com.obrevel.xy.modules.scene.dto.WorldMapSceneDto();
                        WorldMapSceneDtoConverter.fillFrom(newItem, item);
                        scenesList.Add(newItem);
                    }
                }
                else
                {
        				List<com.obrevel.xy.modules.scene.dto.WorldMapSceneDto> scenesList = new List<com.obrevel.xy.modules.scene.dto.WorldMapSceneDto>();
        				target.scenes = scenesList;
                }
                target.showTransmit = source.showTransmit;
                target.transmitCd = source.transmitCd;

                // The parent part is applied only when present.
                if (source.parentWorldMapDto != null)
                {   
                    GeneralResponseConverter.fillFrom(target, source.parentWorldMapDto);
                }
                
                // areaMapId and sceneId are copied after the parent step, and they are copied
                // whether or not a parent part exists.
                target.areaMapId = source.areaMapId;
                target.sceneId = source.sceneId;
            }
            /// <summary>
            /// Writes the response into the message. The message's scenes list must already exist,
            /// because new scene messages are added to it.
            /// </summary>
            public static void fillInto(com.obrevel.xy.modules.scene.dto.WorldMapDto source, WorldMapDto target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                if (source.scenes != null)
                {
                    // Each scene DTO is converted into a new scene message and appended after any
                    // scenes the message already has.
                    foreach (com.obrevel.xy.modules.scene.dto.WorldMapSceneDto item in source.scenes)
                    {
                        var newItem = new WorldMapSceneDto();
                        WorldMapSceneDtoConverter.fillInto(item, newItem);
                        target.scenes.Add(newItem);
                    }
                }
                target.showTransmit = source.showTransmit;
                target.transmitCd = source.transmitCd;
                // The parent part is created when needed, so the general-response fields are
                // always written, and they are written before the two ids.
                if (target.parentWorldMapDto == null)
                {
                    target.parentWorldMapDto = new GeneralResponse();
                }
                GeneralResponseConverter.fillInto(source, target.parentWorldMapDto);
                target.areaMapId = source.areaMapId;
                target.sceneId = source.sceneId;
            }
        }
        
        
        /// <summary>
        /// Converts one world map scene entry: sceneId, explored, and that entry's own
        /// general-response part. WorldMapDtoConverter calls it once for each scene.
        /// </summary>
        public static class WorldMapSceneDtoConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.scene.dto.WorldMapSceneDto target, WorldMapSceneDto source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                target.sceneId = source.sceneId;
                target.explored = source.explored;

                // A scene message without a parent part leaves the scene DTO's general-response
                // fields unchanged.
                if (source.parentWorldMapSceneDto != null)
                {   
                    GeneralResponseConverter.fillFrom(target, source.parentWorldMapSceneDto);
                }
                
            }
            public static void fillInto(com.obrevel.xy.modules.scene.dto.WorldMapSceneDto source, WorldMapSceneDto target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                target.sceneId = source.sceneId;
                target.explored = source.explored;
                // Every scene message written here gets its own parent part. Converting a world
                // map with three scenes therefore creates three scene parent parts plus the map's
                // own.
                if (target.parentWorldMapSceneDto == null)
                {
                    target.parentWorldMapSceneDto = new GeneralResponse();
                }
                GeneralResponseConverter.fillInto(source, target.parentWorldMapSceneDto);
            }
        }
        
        
        /// <summary>
        /// Converts BufferAiTypeClearState: a types integer list, plus the fields
        /// GameVideoTargetStateConverter handles through parentBufferAiTypeClearState.
        /// </summary>
        public static class BufferAiTypeClearStateConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.game.dto.BufferAiTypeClearState target, BufferAiTypeClearState source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // The types are copied into a fresh list, and null becomes an empty list. The
                // parent step then fills the target-state fields on the same object when the
                // message carries them.
                if (source.types != null)
                {
                    List<int> typesList = new List<int>();
                    target.types = typesList;
                    foreach (int item in source.types)
                    {
                        typesList.Add(item);
                    }
                }
                else
                {
        				List<int> typesList = new List<int>();
        				target.types = typesList;
                }


                if (source.parentBufferAiTypeClearState != null)
                {   
                    GameVideoTargetStateConverter.fillFrom(target, source.parentBufferAiTypeClearState);
                }
                
            }
            /// <summary>
            /// Writes the state into the message. The message's types list must exist, since values
            /// are added to it.
            /// </summary>
            public static void fillInto(com.obrevel.xy.modules.game.dto.BufferAiTypeClearState source, BufferAiTypeClearState target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                if (source.types != null)
                {
                    // Types are appended. A message that already holds [4], filled from a DTO with
                    // [1, 2], ends with [4, 1, 2].
                    foreach (int item in source.types)
                    {
                        target.types.Add(item);
                    }
                }

                // A base GameVideoTargetState is created on demand, so the base fields are always
                // written.
                if (target.parentBufferAiTypeClearState == null)
                {
                    target.parentBufferAiTypeClearState = new GameVideoTargetState();
                }
                GameVideoTargetStateConverter.fillInto(source, target.parentBufferAiTypeClearState);
            }
        }
        
        
        /// <summary>
        /// Converts SkillParam_10: formula and the skillAiType integer list, plus the base
        /// SkillParam fields reached through parentSkillParam_10.
        /// </summary>
        public static class SkillParam_10Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.data.skill.SkillParam_10 target, SkillParam_10 source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // formula is assigned as it is, null included. The list is then rebuilt so the
                // data object owns its own copy.
                target.formula = source.formula;
                if (source.skillAiType != null)
                {
                    List<int> skillAiTypeList = new List<int>();
                    target.skillAiType = skillAiTypeList;
                    foreach (int item in source.skillAiType)
                    {
                        skillAiTypeList.Add(item);
                    }
                }
                else
                {
        				List<int> skillAiTypeList = new List<int>();
        				target.skillAiType = skillAiTypeList;
                }

                // Base SkillParam fields are filled onto the same target only when the message has
                // them.
                if (source.parentSkillParam_10 != null)
                {   
                    SkillParamConverter.fillFrom(target, source.parentSkillParam_10);
                }
                
            }
            /// <summary>
            /// Writes the parameter into the message. The message's skillAiType list must already
            /// exist.
            /// </summary>
            public static void fillInto(com.obrevel.xy.modules.player.data.skill.SkillParam_10 source, SkillParam_10 target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // A null formula is skipped, and the message keeps its previous formula.
                if (source.formula != null)
                {
                    target.formula = source.formula;
                }
                if (source.skillAiType != null)
                {
                    // AI types are appended after any the message already holds.
                    foreach (int item in source.skillAiType)
                    {
                        target.skillAiType.Add(item);
                    }
                }

                // A base SkillParam is created when needed, so the base fields are always written.
                if (target.parentSkillParam_10 == null)
                {
                    target.parentSkillParam_10 = new SkillParam();
                }
                SkillParamConverter.fillInto(source, target.parentSkillParam_10);
            }
        }
        
        
        /// <summary>
        /// Converts SkillParam_11, which has the same two fields as SkillParam_10 handled in the
        /// opposite order. The fields are independent, so the order has no effect on the result.
        /// </summary>
        public static class SkillParam_11Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.data.skill.SkillParam_11 target, SkillParam_11 source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // The list is rebuilt as a fresh copy, and null becomes empty. formula follows and
                // is assigned as it is.
                if (source.skillAiType != null)
                {
                    List<int> skillAiTypeList = new List<int>();
                    target.skillAiType = skillAiTypeList;
                    foreach (int item in source.skillAiType)
                    {
                        skillAiTypeList.Add(item);
                    }
                }
                else
                {
        				List<int> skillAiTypeList = new List<int>();
        				target.skillAiType = skillAiTypeList;
                }
                target.formula = source.formula;

                if (source.parentSkillParam_11 != null)
                {   
                    SkillParamConverter.fillFrom(target, source.parentSkillParam_11);
                }
                
            }
            public static void fillInto(com.obrevel.xy.modules.player.data.skill.SkillParam_11 source, SkillParam_11 target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // The list is appended to the message's existing list, and then formula is written
                // only when it is not null.
                if (source.skillAiType != null)
                {
                    foreach (int item in source.skillAiType)
                    {
                        target.skillAiType.Add(item);
                    }
                }
                if (source.formula != null)
                {
                    target.formula = source.formula;
                }

                // A base SkillParam is created on demand before the base fields are written.
                if (target.parentSkillParam_11 == null)
                {
                    target.parentSkillParam_11 = new SkillParam();
                }
                SkillParamConverter.fillInto(source, target.parentSkillParam_11);
            }
        }
        
        
        /// <summary>
        /// Converts SkillParam_6: formula, rate and the skillAiType list, plus the base SkillParam
        /// fields through parentSkillParam_6.
        /// </summary>
        public static class SkillParam_6Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.data.skill.SkillParam_6 target, SkillParam_6 source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // formula and rate are assigned directly, and the AI-type list is rebuilt with
                // null becoming empty.
                target.formula = source.formula;
                target.rate = source.rate;
                if (source.skillAiType != null)
                {
                    List<int> skillAiTypeList = new List<int>();
                    target.skillAiType = skillAiTypeList;
                    foreach (int item in source.skillAiType)
                    {
                        skillAiTypeList.Add(item);
                    }
                }
                else
                {
        				List<int> skillAiTypeList = new List<int>();
        				target.skillAiType = skillAiTypeList;
                }

                if (source.parentSkillParam_6 != null)
                {   
                    SkillParamConverter.fillFrom(target, source.parentSkillParam_6);
                }
                
            }
            public static void fillInto(com.obrevel.xy.modules.player.data.skill.SkillParam_6 source, SkillParam_6 target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // Only formula is null-checked. rate is always copied, and the AI types are
                // appended to the message's existing list.
                if (source.formula != null)
                {
                    target.formula = source.formula;
                }
                target.rate = source.rate;
                if (source.skillAiType != null)
                {
                    foreach (int item in source.skillAiType)
                    {
                        target.skillAiType.Add(item);
                    }
                }

                // The base part is created when needed, so the base fields are always written.
                if (target.parentSkillParam_6 == null)
                {
                    target.parentSkillParam_6 = new SkillParam();
                }
                SkillParamConverter.fillInto(source, target.parentSkillParam_6);
            }
        }
        
        
        /// <summary>
        /// Converts SkillParam_7: formula and rate, plus the base SkillParam fields through
        /// parentSkillParam_7. It has no list.
        /// </summary>
        public static class SkillParam_7Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.data.skill.SkillParam_7 target, SkillParam_7 source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                target.formula = source.formula;
                target.rate = source.rate;

                if (source.parentSkillParam_7 != null)
                {   
                    SkillParamConverter.fillFrom(target, source.parentSkillParam_7);
                }
                
            }
            public static void fillInto(com.obrevel.xy.modules.player.data.skill.SkillParam_7 source, SkillParam_7 target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // A null formula leaves the message's formula as it was, while rate is always
                // overwritten.
                if (source.formula != null)
                {
                    target.formula = source.formula;
                }
                target.rate = source.rate;

                if (target.parentSkillParam_7 == null)
                {
                    target.parentSkillParam_7 = new SkillParam();
                }
                SkillParamConverter.fillInto(source, target.parentSkillParam_7);
            }
        }
        
        
        /// <summary>
        /// Converts SkillParam_8: formula, count, buffId and round, plus the base SkillParam fields
        /// through parentSkillParam_8.
        /// </summary>
        public static class SkillParam_8Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.data.skill.SkillParam_8 target, SkillParam_8 source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // All four fields are assigned directly, formula included even when null.
                target.formula = source.formula;
                target.count = source.count;
                target.buffId = source.buffId;
                target.round = source.round;

                if (source.parentSkillParam_8 != null)
                {   
                    SkillParamConverter.fillFrom(target, source.parentSkillParam_8);
                }
                
            }
            public static void fillInto(com.obrevel.xy.modules.player.data.skill.SkillParam_8 source, SkillParam_8 target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // formula is the only value skipped when null. count, buffId and round are always
                // copied.
                if (source.formula != null)
                {
                    target.formula = source.formula;
                }
                target.count = source.count;
                target.buffId = source.buffId;
                target.round = source.round;

                if (target.parentSkillParam_8 == null)
                {
                    target.parentSkillParam_8 = new SkillParam();
                }
                SkillParamConverter.fillInto(source, target.parentSkillParam_8);
            }
        }
        
        
        /// <summary>
        /// Converts SkillParam_9: mp and the skillAiType list, plus the base SkillParam fields
        /// through parentSkillParam_9.
        /// </summary>
        public static class SkillParam_9Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.data.skill.SkillParam_9 target, SkillParam_9 source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // mp is copied as it is, and the list is rebuilt as a fresh copy, with null
                // becoming empty.
                target.mp = source.mp;
                if (source.skillAiType != null)
                {
                    List<int> skillAiTypeList = new List<int>();
                    target.skillAiType = skillAiTypeList;
                    foreach (int item in source.skillAiType)
                    {
                        skillAiTypeList.Add(item);
                    }
                }
                else
                {
        				List<int> skillAiTypeList = new List<int>();
        				target.skillAiType = skillAiTypeList;
                }

                if (source.parentSkillParam_9 != null)
                {   
                    SkillParamConverter.fillFrom(target, source.parentSkillParam_9);
                }
                
            }
            public static void fillInto(com.obrevel.xy.modules.player.data.skill.SkillParam_9 source, SkillParam_9 target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // mp is copied without a null check in this direction as well. The AI types are
                // appended to the message's list, which must already exist.
                target.mp = source.mp;
                if (source.skillAiType != null)
                {
                    foreach (int item in source.skillAiType)
                    {
                        target.skillAiType.Add(item);
                    }
                }

                if (target.parentSkillParam_9 == null)
                {
                    target.parentSkillParam_9 = new SkillParam();
                }
                SkillParamConverter.fillInto(source, target.parentSkillParam_9);
            }
        }
        
        
        /// <summary>
        /// Converts SkillParam_12: a single rate field, plus the base SkillParam fields through
        /// parentSkillParam_12.
        /// </summary>
        public static class SkillParam_12Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.data.skill.SkillParam_12 target, SkillParam_12 source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }


                // Here the base fields are filled before rate, unlike the other SkillParam
                // converters. rate is copied even when the message has no parent part.
                if (source.parentSkillParam_12 != null)
                {   
                    SkillParamConverter.fillFrom(target, source.parentSkillParam_12);
                }
                target.rate = source.rate;
            }
            public static void fillInto(com.obrevel.xy.modules.player.data.skill.SkillParam_12 source, SkillParam_12 target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // The base part is created and filled first, and rate is written last.
                if (target.parentSkillParam_12 == null)
                {
                    target.parentSkillParam_12 = new SkillParam();
                }
                SkillParamConverter.fillInto(source, target.parentSkillParam_12);
                target.rate = source.rate;
            }
        }
        
        
        /// <summary>
        /// Converts a notification that carries only showTransmit, copied unconditionally in both
        /// directions.
        /// </summary>
        public static class WorldMapShowTransmitNotifyConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.scene.dto.WorldMapShowTransmitNotify target, WorldMapShowTransmitNotify source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                target.showTransmit = source.showTransmit;
            }
            public static void fillInto(com.obrevel.xy.modules.scene.dto.WorldMapShowTransmitNotify source, WorldMapShowTransmitNotify target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                target.showTransmit = source.showTransmit;
            }
        }
        
        
        /// <summary>
        /// Converts a help entry: id, index, title, type, param and the content list of strings.
        /// </summary>
        public static class HelpConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.data.Help target, Help source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // Scalars and title are assigned directly, so a null title comes across as null.
                target.id = source.id;
                target.index = source.index;
                target.title = source.title;
                target.type = source.type;
                target.param = source.param;
                // Content lines go into a new list in their original order. Each string reference
                // is added as it is, null entries included, and a null list becomes empty.
                if (source.content != null)
                {
                    List<string> contentList = new List<string>();
                    target.content = contentList;
                    foreach (string item in source.content)
                    {
                        contentList.Add(item);
                    }
                }
                else
                {
        				List<string> contentList = new List<string>();
        				target.content = contentList;
                }
            }
            /// <summary>
            /// Writes the entry into the message. The message's content list must already exist.
            /// </summary>
            public static void fillInto(com.obrevel.xy.modules.player.data.Help source, Help target)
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
                target.index = source.index;
                // Only title is null-checked. type and param are always copied.
                if (source.title != null)
                {
                    target.title = source.title;
                }
                target.type = source.type;
                target.param = source.param;
                if (source.content != null)
                {
                    // Content lines are appended. Filling a message that already has two lines
                    // from an entry with three lines leaves five.
                    foreach (string item in source.content)
                    {
                        target.content.Add(item);
                    }
                }
            }
        }
        
        
        /// <summary>
        /// Converts a point change notification: x, y, shotId and playerId.
        /// </summary>
        public static class PointChangeNotifyConverter
        {
            /// <summary>
            /// All four values are assigned directly, so a null playerId in the message becomes
            /// null on the target.
            /// </summary>
            public static void fillFrom(com.obrevel.xy.modules.scene.dto.PointChangeNotify target, PointChangeNotify source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                target.x = source.x;
                target.y = source.y;
                target.shotId = source.shotId;
                target.playerId = source.playerId;
            }
            public static void fillInto(com.obrevel.xy.modules.scene.dto.PointChangeNotify source, PointChangeNotify target)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                target.x = source.x;
                target.y = source.y;
                target.shotId = source.shotId;
                // playerId is written only when it is not null, so the message keeps any earlier
                // value. The coordinates and shotId are always overwritten.
                if (source.playerId != null)
                {
                    target.playerId = source.playerId;
                }
            }
        }
        
        
        /// <summary>
        /// Converts a cumulative check-in reward entry: id, itemConfigId and rewardDesc.
        /// </summary>
        public static class CheckInAccumulateConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.data.CheckInAccumulate target, CheckInAccumulate source)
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
                target.itemConfigId = source.itemConfigId;
                // rewardDesc is copied as it is, null included.
                target.rewardDesc = source.rewardDesc;
            }
            public static void fillInto(com.obrevel.xy.modules.player.data.CheckInAccumulate source, CheckInAccumulate target)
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
                target.itemConfigId = source.itemConfigId;
                // A null rewardDesc is skipped, and the message keeps its previous description.
                if (source.rewardDesc != null)
                {
                    target.rewardDesc = source.rewardDesc;
                }
            }
        }
        
        
        /// <summary>
        /// Converts a daily check-in reward: id, plus a normal, a VIP and a share reward, each with
        /// an item config id and a description.
        /// </summary>
        public static class CheckInDailyConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.data.CheckInDaily target, CheckInDaily source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source == null");
                }

                if (target == null)
                {
                    throw new ArgumentNullException("target == null");
                }

                // Every field is assigned directly, so null descriptions overwrite whatever the
                // data object held.
                target.id = source.id;
                target.vipRewardDesc = source.vipRewardDesc;
                target.itemConfigId = source.itemConfigId;
                target.rewardDesc = source.rewardDesc;
                target.vipItemConfigId = source.vipItemConfigId;
                target.shareItemConfigId = source.shareItemConfigId;
                target.shareRewardDesc = source.shareRewardDesc;
            }
            /// <summary>
            /// The three item config ids and id are always copied. The three descriptions are each
            /// written only when not null.
            /// </summary>
            public static void fillInto(com.obrevel.xy.modules.player.data.CheckInDaily source, CheckInDaily target)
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
                if (source.vipRewardDesc != null)
                {
                    target.vipRewardDesc = source.vipRewardDesc;
                }
                target.itemConfigId = source.itemConfigId;
                if (source.rewardDesc != null)
                {
                    target.rewardDesc = source.rewardDesc;
                }
                target.vipItemConfigId = source.vipItemConfigId;
                target.shareItemConfigId = source.shareItemConfigId;
                if (source.shareRewardDesc != null)
                {
                    target.shareRewardDesc = source.shareRewardDesc;
                }
            }
        }
        
        
        public static partial class CheckInSpecialConverter
        {
            /// <summary>
            /// Reads a special check-in message into the data object: id, itemConfigId, rewardDesc,
            /// vipItemConfigId and vipRewardDesc, all assigned directly, so null descriptions
            /// overwrite. There are no lists or parent part.
            /// </summary>
            public static void fillFrom(com.obrevel.xy.modules.player.data.CheckInSpecial target, CheckInSpecial source)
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
                target.itemConfigId = source.itemConfigId;
                target.rewardDesc = source.rewardDesc;
                target.vipItemConfigId = source.vipItemConfigId;
                target.vipRewardDesc = source.vipRewardDesc;
            }
        }
        
        
    }
}

/*
 * Converts game-side model and DTO objects to and from their protobuf message counterparts, with
 * one static converter class per message type. Most classes pair fillFrom, which reads a message
 * into a model, with fillInto, which writes a model into a message, and every method rejects a
 * null source or target with ArgumentNullException before writing anything. Inherited model fields
 * travel in a nested parent message: fillInto creates it when absent, fillFrom reads it only when
 * present, and both hand the same model object to the parent type's converter. Polymorphic values
 * travel as GameObjectTypedMessage wrappers built by ProtobufUtilsNet.packInto and read back by
 * ProtobufUtilsNet.parseFrom, and a failure either way surfaces as IOException. Repeated fields
 * become new lists in fillFrom but are appended to the message's existing collections in fillInto.
 */
using System;
using System.Collections.Generic;
using System.IO;
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.proto;
using com.obrevel.xy.modules.scene.model;
using com.obrevel.xy.modules.tower.data;
using com.obrevel.xy.modules.tower.dto;
using com.obrevel.xy.modules.treasure.data;
using com.obrevel.xy.modules.treasure.dto;
using com.obrevel.xy.modules.player.data.props;
using com.obrevel.xy.modules.mission.data;
using com.obrevel.xy.modules.player.data.authcode;
using com.obrevel.xy.modules.game.data;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.player.data.question;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static partial class SceneDtoConverter
		{
			/// <summary>
			/// Writes a scene model into its message: first the inherited response part, then id,
			/// name and the sizes, then players and the two NPC state lists, then explored.
			/// Collections are appended to target's repeated fields, so filling the same target
			/// twice leaves each player and NPC state in it twice.
			/// </summary>
			public static void fillInto(global::com.obrevel.xy.modules.scene.dto.SceneDto source, global::com.obrevel.xy.proto.SceneDto target)
			{
				// The exception's parameter name is the literal text "source == null". Both checks
				// run before any field of target is written, so a rejected call leaves target
				// unchanged.
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The inherited response part is created only when absent, so a target that
				// already carries one is filled in place rather than replaced.
				if(target.parentSceneDto == null)
				{
					target.parentSceneDto = new GeneralResponse();
				}
				// The scene model itself is passed to the response converter, which writes the
				// inherited fields into the nested message.
				ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentSceneDto);
				target.id = source.id;
				// A null name is skipped rather than assigned, so target.name keeps whatever it
				// already held, which is its default on a new message.
				if(source.name != null)
				{
					target.name = source.name;
				}
				target.maxPlayerSize = source.maxPlayerSize;
				target.weatherId = source.weatherId;
				if(source.playerDtos != null)
				{
					// Each player becomes a new SimpleXYPlayerDto message that is appended in
					// order. A null list and an empty list both add nothing.
					foreach(var __Item in source.playerDtos)
					{
						global::com.obrevel.xy.proto.SimpleXYPlayerDto tmp = new global::com.obrevel.xy.proto.SimpleXYPlayerDto();
						// The player message is filled before it is added, so if this converter
						// throws, the list does not receive that player.
						ProtobufConverterNet.SimpleXYPlayerDtoConverter.fillInto(__Item, tmp);
						target.playerDtos.Add(tmp);
					}
				}
				if(source.personalNpcStates != null)
				{
					foreach(var __Item in source.personalNpcStates)
					{
						// packInto wraps each state in a GameObjectTypedMessage. Its
						// message_type_id and message_data are what parseFrom reads back when the
						// concrete type is rebuilt on the other side.
						global::com.obrevel.xy.proto.GameObjectTypedMessage tmp = ProtobufUtilsNet.packInto(__Item);
						// A null wrapper means the state could not be packed. The IOException
						// stops the conversion part way, so target may already hold the players
						// and states added before this one.
						if(tmp == null)
						{
							throw new IOException("pack data error");
						}
						target.personalNpcStates.Add(tmp);
					}
				}
				// Common NPC states follow the same packing rule as the personal ones, but go into
				// their own repeated field.
				if(source.commonNpcStates != null)
				{
					foreach(var __Item in source.commonNpcStates)
					{
						global::com.obrevel.xy.proto.GameObjectTypedMessage tmp = ProtobufUtilsNet.packInto(__Item);
						if(tmp == null)
						{
							throw new IOException("pack data error");
						}
						target.commonNpcStates.Add(tmp);
					}
				}
				// explored is written last, so it is set only if every packing step above
				// succeeded.
				target.explored = source.explored;
			}
		}
		/// <summary>
		/// Converts a scene weather notification in both directions. The notification carries a
		/// weather id, a scene id, packed NPC states to add, and integers under removeNpcStates.
		/// </summary>
		public static class SceneWeatherNotifyConverter
		{
			/// <summary>
			/// Rebuilds the notification model from its message. Afterwards addNpcStates and
			/// removeNpcStates are never null: a missing list becomes an empty list, and any list
			/// target already had is replaced, not merged.
			/// </summary>
			public static void fillFrom(global::com.obrevel.xy.modules.scene.dto.SceneWeatherNotify target, global::com.obrevel.xy.proto.SceneWeatherNotify source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The two ids are set before the lists are handled, so a parse failure below still
				// leaves them updated on target.
				target.weatherId = source.weatherId;
				target.sceneId = source.sceneId;
				if(source.addNpcStates != null)
				{
					// The new list is attached to target before the loop fills it. If a later item
					// fails to parse, target keeps the items decoded up to that point.
					List<global::com.obrevel.xy.modules.scene.dto.NpcStateDto> _addNpcStates = new List<global::com.obrevel.xy.modules.scene.dto.NpcStateDto>();
					target.addNpcStates = _addNpcStates;
					foreach(var __Item in source.addNpcStates)
					{
						// Each wrapper is decoded by its type id. A result that is null, or of any
						// type other than NpcStateDto, fails the whole call with IOException.
						int __msgType = __Item.message_type_id;
						object __obj = ProtobufUtilsNet.parseFrom(__msgType, __Item.message_data);
						if(__obj == null || !(__obj is global::com.obrevel.xy.modules.scene.dto.NpcStateDto))
						{
							throw new IOException("parse data error");
						}
						_addNpcStates.Add((global::com.obrevel.xy.modules.scene.dto.NpcStateDto)__obj);
					}
				}
				else
				{
					// A missing list still yields an empty list, so callers can iterate without a
					// null test.
					List<global::com.obrevel.xy.modules.scene.dto.NpcStateDto> _addNpcStates = new List<global::com.obrevel.xy.modules.scene.dto.NpcStateDto>();
					target.addNpcStates = _addNpcStates;
				}
				if(source.removeNpcStates != null)
				{
					List<int> _removeNpcStates = new List<int>();
					target.removeNpcStates = _removeNpcStates;
					foreach(var __Item in source.removeNpcStates)
					{
						_removeNpcStates.Add(__Item);
					}
				}
				else
				{
					List<int> _removeNpcStates = new List<int>();
					target.removeNpcStates = _removeNpcStates;
				}
			}

			/// <summary>
			/// Writes the notification into a message. Both repeated fields are appended to, so
			/// only a new message ends up matching the model exactly; a null list on the model
			/// leaves the message's list as it was.
			/// </summary>
			public static void fillInto(global::com.obrevel.xy.modules.scene.dto.SceneWeatherNotify source, global::com.obrevel.xy.proto.SceneWeatherNotify target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.weatherId = source.weatherId;
				target.sceneId = source.sceneId;
				if(source.addNpcStates != null)
				{
					foreach(var __Item in source.addNpcStates)
					{
						// Each added state is packed the same way as scene NPC states. The first
						// failure throws IOException, with the earlier states already added.
						global::com.obrevel.xy.proto.GameObjectTypedMessage tmp = ProtobufUtilsNet.packInto(__Item);
						if(tmp == null)
						{
							throw new IOException("pack data error");
						}
						target.addNpcStates.Add(tmp);
					}
				}
				if(source.removeNpcStates != null)
				{
					foreach(var __Item in source.removeNpcStates)
					{
						// Removal entries are plain integers, copied one by one in order.
						target.removeNpcStates.Add(__Item);
					}
				}
			}
		}
		/// <summary>
		/// Moves only id and name, in both directions.
		/// </summary>
		public static class ShortSceneDtoConverter
		{
			/// <summary>
			/// name is copied as it is, null included, whereas fillInto below skips a null name.
			/// </summary>
			public static void fillFrom(global::com.obrevel.xy.modules.scene.dto.ShortSceneDto target, global::com.obrevel.xy.proto.ShortSceneDto source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.name = source.name;
			}

			public static void fillInto(global::com.obrevel.xy.modules.scene.dto.ShortSceneDto source, global::com.obrevel.xy.proto.ShortSceneDto target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				if(source.name != null)
				{
					target.name = source.name;
				}
			}
		}
		/// <summary>
		/// Handles a game video that adds npcMonsterId on top of the GameVideo fields, which travel
		/// in the nested parentPveGameVideo message.
		/// </summary>
		public static class PveGameVideoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.scene.model.PveGameVideo target, global::com.obrevel.xy.proto.PveGameVideo source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A message without the parent part leaves the inherited model fields untouched
				// rather than clearing them.
				if(source.parentPveGameVideo != null)
				{
					ProtobufConverterNet.GameVideoConverter.fillFrom(target, source.parentPveGameVideo);
				}
				target.npcMonsterId = source.npcMonsterId;
			}

			public static void fillInto(global::com.obrevel.xy.modules.scene.model.PveGameVideo source, global::com.obrevel.xy.proto.PveGameVideo target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The nested GameVideo part is created when absent and then filled from the same
				// model object, so the inherited fields are written before npcMonsterId.
				if(target.parentPveGameVideo == null)
				{
					target.parentPveGameVideo = new GameVideo();
				}
				ProtobufConverterNet.GameVideoConverter.fillInto(source, target.parentPveGameVideo);
				target.npcMonsterId = source.npcMonsterId;
			}
		}
		/// <summary>
		/// Copies a tower's id and open flag and two integer lists, npcMonsterId and fallGroupId.
		/// </summary>
		public static class TowerConverter
		{
			/// <summary>
			/// Example: a message with npcMonsterId [4, 9] and an empty or missing fallGroupId
			/// gives target.npcMonsterId = [4, 9] and target.fallGroupId = [], both as new lists
			/// that replace any lists target had.
			/// </summary>
			public static void fillFrom(global::com.obrevel.xy.modules.tower.data.Tower target, global::com.obrevel.xy.proto.Tower source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.open = source.open;
				if(source.npcMonsterId != null)
				{
					List<int> _npcMonsterId = new List<int>();
					target.npcMonsterId = _npcMonsterId;
					foreach(var __Item in source.npcMonsterId)
					{
						_npcMonsterId.Add(__Item);
					}
				}
				else
				{
					List<int> _npcMonsterId = new List<int>();
					target.npcMonsterId = _npcMonsterId;
				}
				if(source.fallGroupId != null)
				{
					List<int> _fallGroupId = new List<int>();
					target.fallGroupId = _fallGroupId;
					foreach(var __Item in source.fallGroupId)
					{
						_fallGroupId.Add(__Item);
					}
				}
				else
				{
					List<int> _fallGroupId = new List<int>();
					target.fallGroupId = _fallGroupId;
				}
			}

			/// <summary>
			/// Example: if target.npcMonsterId already holds [1] and the model holds [4, 9], the
			/// message ends with [1, 4, 9], because items are appended. The message's lists must
			/// already exist, since this method calls Add on them and never creates them.
			/// </summary>
			public static void fillInto(global::com.obrevel.xy.modules.tower.data.Tower source, global::com.obrevel.xy.proto.Tower target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.open = source.open;
				if(source.npcMonsterId != null)
				{
					foreach(var __Item in source.npcMonsterId)
					{
						target.npcMonsterId.Add(__Item);
					}
				}
				if(source.fallGroupId != null)
				{
					foreach(var __Item in source.fallGroupId)
					{
						target.fallGroupId.Add(__Item);
					}
				}
			}
		}
		/// <summary>
		/// Carries a tower DTO whose inherited response fields sit in the nested parentTowerDto
		/// message.
		/// </summary>
		public static class TowerDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.tower.dto.TowerDto target, global::com.obrevel.xy.proto.TowerDto source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The same model object receives the response fields first. historyTop is then
				// rebuilt as a new list, which is empty when the message has none.
				if(source.parentTowerDto != null)
				{
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentTowerDto);
				}
				target.remainCount = source.remainCount;
				target.difficultyType = source.difficultyType;
				target.towerId = source.towerId;
				if(source.historyTop != null)
				{
					List<int> _historyTop = new List<int>();
					target.historyTop = _historyTop;
					foreach(var __Item in source.historyTop)
					{
						_historyTop.Add(__Item);
					}
				}
				else
				{
					List<int> _historyTop = new List<int>();
					target.historyTop = _historyTop;
				}
				target.remainTime = source.remainTime;
				target.boughtChallengeTime = source.boughtChallengeTime;
				target.autoGameRemainms = source.autoGameRemainms;
				target.towerState = source.towerState;
			}

			/// <summary>
			/// Fills the nested response part first, creating it when absent, then the tower
			/// fields. historyTop entries are appended to the message's existing list.
			/// </summary>
			public static void fillInto(global::com.obrevel.xy.modules.tower.dto.TowerDto source, global::com.obrevel.xy.proto.TowerDto target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if(target.parentTowerDto == null)
				{
					target.parentTowerDto = new GeneralResponse();
				}
				ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentTowerDto);
				target.remainCount = source.remainCount;
				target.difficultyType = source.difficultyType;
				target.towerId = source.towerId;
				if(source.historyTop != null)
				{
					foreach(var __Item in source.historyTop)
					{
						target.historyTop.Add(__Item);
					}
				}
				target.remainTime = source.remainTime;
				target.boughtChallengeTime = source.boughtChallengeTime;
				target.autoGameRemainms = source.autoGameRemainms;
				target.towerState = source.towerState;
			}
		}
		/// <summary>
		/// A single counter, copied directly in both directions, with no nested part and no list.
		/// </summary>
		public static class TowerNotifyConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.tower.dto.TowerNotify target, global::com.obrevel.xy.proto.TowerNotify source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.remainCount = source.remainCount;
			}

			public static void fillInto(global::com.obrevel.xy.modules.tower.dto.TowerNotify source, global::com.obrevel.xy.proto.TowerNotify target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.remainCount = source.remainCount;
			}
		}
		/// <summary>
		/// This type adds no fields of its own. All its data sits two levels down:
		/// parentTowerPveGameVideo is a PveGameVideo message, and that message holds
		/// parentPveGameVideo, a GameVideo message.
		/// </summary>
		public static class TowerPveGameVideoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.tower.dto.TowerPveGameVideo target, global::com.obrevel.xy.proto.TowerPveGameVideo source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Without the parent part nothing is copied, so the target model stays as it was.
				if(source.parentTowerPveGameVideo != null)
				{
					ProtobufConverterNet.PveGameVideoConverter.fillFrom(target, source.parentTowerPveGameVideo);
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.tower.dto.TowerPveGameVideo source, global::com.obrevel.xy.proto.TowerPveGameVideo target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Creating the PveGameVideo part here lets PveGameVideoConverter.fillInto create
				// its own GameVideo part in turn, so a single call on a new message builds the
				// whole chain.
				if(target.parentTowerPveGameVideo == null)
				{
					target.parentTowerPveGameVideo = new PveGameVideo();
				}
				ProtobufConverterNet.PveGameVideoConverter.fillInto(source, target.parentTowerPveGameVideo);
			}
		}
		/// <summary>
		/// Copies a treasure's id, grade, scene, x, y and radius along with two integer lists,
		/// eventRate and eventId.
		/// </summary>
		public static class TreasureConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.treasure.data.Treasure target, global::com.obrevel.xy.proto.Treasure source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.gradeType = source.gradeType;
				target.sceneId = source.sceneId;
				target.x = source.x;
				target.y = source.y;
				target.radius = source.radius;
				// Each list is rebuilt on its own, and nothing here checks their lengths against
				// each other.
				if(source.eventRate != null)
				{
					List<int> _eventRate = new List<int>();
					target.eventRate = _eventRate;
					foreach(var __Item in source.eventRate)
					{
						_eventRate.Add(__Item);
					}
				}
				else
				{
					List<int> _eventRate = new List<int>();
					target.eventRate = _eventRate;
				}
				if(source.eventId != null)
				{
					List<int> _eventId = new List<int>();
					target.eventId = _eventId;
					foreach(var __Item in source.eventId)
					{
						_eventId.Add(__Item);
					}
				}
				else
				{
					List<int> _eventId = new List<int>();
					target.eventId = _eventId;
				}
			}

			/// <summary>
			/// Example: a model with eventRate [30, 70] and eventId [2, 5], written to a new
			/// message, gives the same two lists. Written into a message that already has entries,
			/// each list grows by two.
			/// </summary>
			public static void fillInto(global::com.obrevel.xy.modules.treasure.data.Treasure source, global::com.obrevel.xy.proto.Treasure target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.gradeType = source.gradeType;
				target.sceneId = source.sceneId;
				target.x = source.x;
				target.y = source.y;
				target.radius = source.radius;
				if(source.eventRate != null)
				{
					foreach(var __Item in source.eventRate)
					{
						target.eventRate.Add(__Item);
					}
				}
				if(source.eventId != null)
				{
					foreach(var __Item in source.eventId)
					{
						target.eventId.Add(__Item);
					}
				}
			}
		}
		/// <summary>
		/// Copies a player's treasure link, made of a pack item unique id and a treasure id.
		/// </summary>
		public static class PlayerTreasureDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.treasure.dto.PlayerTreasureDto target, global::com.obrevel.xy.proto.PlayerTreasureDto source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.packItemUniqueId = source.packItemUniqueId;
				target.treasureId = source.treasureId;
			}

			public static void fillInto(global::com.obrevel.xy.modules.treasure.dto.PlayerTreasureDto source, global::com.obrevel.xy.proto.PlayerTreasureDto target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// packItemUniqueId is written only when present, whereas treasureId is always
				// copied.
				if(source.packItemUniqueId != null)
				{
					target.packItemUniqueId = source.packItemUniqueId;
				}
				target.treasureId = source.treasureId;
			}
		}
		/// <summary>
		/// Converts a props parameter that mixes its own scene, mission, buff and position fields
		/// with inherited ones held in the nested parentPropsParam_34 message.
		/// </summary>
		public static class PropsParam_34Converter
		{
			/// <summary>
			/// The copy order is toSceneId, the lists and single values, then the inherited part
			/// when present, then toX, toY, shotId and radius. The three lists always end up as new
			/// lists, which may be empty.
			/// </summary>
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.props.PropsParam_34 target, global::com.obrevel.xy.proto.PropsParam_34 source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.toSceneId = source.toSceneId;
				if(source.missionIds != null)
				{
					List<int> _missionIds = new List<int>();
					target.missionIds = _missionIds;
					foreach(var __Item in source.missionIds)
					{
						_missionIds.Add(__Item);
					}
				}
				else
				{
					List<int> _missionIds = new List<int>();
					target.missionIds = _missionIds;
				}
				target.missionId = source.missionId;
				target.buffId = source.buffId;
				if(source.buffIds != null)
				{
					List<int> _buffIds = new List<int>();
					target.buffIds = _buffIds;
					foreach(var __Item in source.buffIds)
					{
						_buffIds.Add(__Item);
					}
				}
				else
				{
					List<int> _buffIds = new List<int>();
					target.buffIds = _buffIds;
				}
				target.sceneType = source.sceneType;
				if(source.sceneTypes != null)
				{
					List<int> _sceneTypes = new List<int>();
					target.sceneTypes = _sceneTypes;
					foreach(var __Item in source.sceneTypes)
					{
						_sceneTypes.Add(__Item);
					}
				}
				else
				{
					List<int> _sceneTypes = new List<int>();
					target.sceneTypes = _sceneTypes;
				}
				// The parent converter receives this same model object. Because it runs after the
				// fields above, its value is the one kept for any field that both write.
				if(source.parentPropsParam_34 != null)
				{
					ProtobufConverterNet.PropsParamConverter.fillFrom(target, source.parentPropsParam_34);
				}
				target.toX = source.toX;
				target.toY = source.toY;
				target.shotId = source.shotId;
				target.radius = source.radius;
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.data.props.PropsParam_34 source, global::com.obrevel.xy.proto.PropsParam_34 target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.toSceneId = source.toSceneId;
				if(source.missionIds != null)
				{
					foreach(var __Item in source.missionIds)
					{
						target.missionIds.Add(__Item);
					}
				}
				// missionId, buffId and sceneType are tested for null here but copied
				// unconditionally in fillFrom. A null leaves the message field at whatever it
				// held.
				if(source.missionId != null)
				{
					target.missionId = source.missionId;
				}
				if(source.buffId != null)
				{
					target.buffId = source.buffId;
				}
				if(source.buffIds != null)
				{
					foreach(var __Item in source.buffIds)
					{
						target.buffIds.Add(__Item);
					}
				}
				if(source.sceneType != null)
				{
					target.sceneType = source.sceneType;
				}
				if(source.sceneTypes != null)
				{
					foreach(var __Item in source.sceneTypes)
					{
						target.sceneTypes.Add(__Item);
					}
				}
				// The inherited part is created only when absent, and it is filled between the
				// list fields and the coordinate fields, matching the order used in fillFrom.
				if(target.parentPropsParam_34 == null)
				{
					target.parentPropsParam_34 = new PropsParam();
				}
				ProtobufConverterNet.PropsParamConverter.fillInto(source, target.parentPropsParam_34);
				target.toX = source.toX;
				target.toY = source.toY;
				target.shotId = source.shotId;
				target.radius = source.radius;
			}
		}
		/// <summary>
		/// Converts a plot mission response made of an accepted mission packed as a typed message,
		/// an optional reward set, and the inherited response part.
		/// </summary>
		public static class PlotMissionDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.scene.dto.PlotMissionDto target, global::com.obrevel.xy.proto.PlotMissionDto source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// parseFrom decodes the accepted mission by its message_type_id. Only a null
				// result is rejected; the cast is direct, so a decoded object of any other type
				// makes the cast throw InvalidCastException.
				if(source.acceptMission != null && source.acceptMission is GameObjectTypedMessage)
				{
					global::com.obrevel.xy.proto.GameObjectTypedMessage _acceptMission = source.acceptMission;
					object __obj = ProtobufUtilsNet.parseFrom(_acceptMission.message_type_id, _acceptMission.message_data);
					if(__obj == null)
					{
						throw new IOException("parse data error");
					}
					target.acceptMission = (global::com.obrevel.xy.modules.mission.dto.PlayerMissionDto)__obj;
				}
				if(source.submitMissionReward != null)
				{
					// A new SubmitRewards model is built and filled before it is assigned, so
					// target.submitMissionReward is replaced rather than updated in place. When
					// the message has no reward, the old value stays.
					global::com.obrevel.xy.modules.mission.data.SubmitRewards _submitMissionReward = new global::com.obrevel.xy.modules.mission.data.SubmitRewards();
					ProtobufConverterNet.SubmitRewardsConverter.fillFrom(_submitMissionReward, source.submitMissionReward);
					target.submitMissionReward = _submitMissionReward;
				}
				// The inherited response fields are copied last, after the mission and the reward.
				if(source.parentPlotMissionDto != null)
				{
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentPlotMissionDto);
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.scene.dto.PlotMissionDto source, global::com.obrevel.xy.proto.PlotMissionDto target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if(source.acceptMission != null)
				{
					// The accepted mission is packed into a typed wrapper, and a null mission
					// leaves target.acceptMission unset. Nothing else has been written to target
					// yet, so a pack failure here leaves it unchanged.
					global::com.obrevel.xy.proto.GameObjectTypedMessage tmp = ProtobufUtilsNet.packInto(source.acceptMission);
					if(tmp == null)
					{
						throw new IOException("pack data error");
					}
					target.acceptMission = tmp;
				}
				if(source.submitMissionReward != null)
				{
					// The reward message is always newly built, so it replaces any reward already
					// on target.
					global::com.obrevel.xy.proto.SubmitRewards _submitMissionReward = new global::com.obrevel.xy.proto.SubmitRewards();
					ProtobufConverterNet.SubmitRewardsConverter.fillInto(source.submitMissionReward, _submitMissionReward);
					target.submitMissionReward = _submitMissionReward;
				}
				// The response part is created only when absent, and it is filled from the same
				// model object after the mission fields.
				if(target.parentPlotMissionDto == null)
				{
					target.parentPlotMissionDto = new GeneralResponse();
				}
				ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentPlotMissionDto);
			}
		}
		/// <summary>
		/// Adds a count to a submit condition whose shared fields sit in the nested
		/// parentSubmitCondition_15 message. count is copied before the parent part in both
		/// directions.
		/// </summary>
		public static class SubmitCondition_15Converter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.mission.data.SubmitCondition_15 target, global::com.obrevel.xy.proto.SubmitCondition_15 source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.count = source.count;
				if(source.parentSubmitCondition_15 != null)
				{
					ProtobufConverterNet.SubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_15);
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.mission.data.SubmitCondition_15 source, global::com.obrevel.xy.proto.SubmitCondition_15 target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.count = source.count;
				if(target.parentSubmitCondition_15 == null)
				{
					target.parentSubmitCondition_15 = new SubmitCondition();
				}
				ProtobufConverterNet.SubmitConditionConverter.fillInto(source, target.parentSubmitCondition_15);
			}
		}
		/// <summary>
		/// Same shape as SubmitCondition_15Converter: a count plus a nested SubmitCondition part,
		/// which is created on demand when writing.
		/// </summary>
		public static class SubmitCondition_16Converter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.mission.data.SubmitCondition_16 target, global::com.obrevel.xy.proto.SubmitCondition_16 source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.count = source.count;
				if(source.parentSubmitCondition_16 != null)
				{
					ProtobufConverterNet.SubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_16);
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.mission.data.SubmitCondition_16 source, global::com.obrevel.xy.proto.SubmitCondition_16 target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.count = source.count;
				if(target.parentSubmitCondition_16 == null)
				{
					target.parentSubmitCondition_16 = new SubmitCondition();
				}
				ProtobufConverterNet.SubmitConditionConverter.fillInto(source, target.parentSubmitCondition_16);
			}
		}
		/// <summary>
		/// fillFrom copies name and desc as they are, nulls included, while fillInto skips null
		/// values and keeps what the message already had.
		/// </summary>
		public static class AuthcodeChannelConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.authcode.AuthcodeChannel target, global::com.obrevel.xy.proto.AuthcodeChannel source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.name = source.name;
				target.desc = source.desc;
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.data.authcode.AuthcodeChannel source, global::com.obrevel.xy.proto.AuthcodeChannel target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				if(source.name != null)
				{
					target.name = source.name;
				}
				if(source.desc != null)
				{
					target.desc = source.desc;
				}
			}
		}
		/// <summary>
		/// Of the seven fields, only name and desc are tested for null when writing; the rest are
		/// copied directly in both directions.
		/// </summary>
		public static class AuthcodeTypeConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.authcode.AuthcodeType target, global::com.obrevel.xy.proto.AuthcodeType source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.type = source.type;
				target.name = source.name;
				target.itemId = source.itemId;
				target.desc = source.desc;
				target.general = source.general;
				target.unique = source.unique;
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.data.authcode.AuthcodeType source, global::com.obrevel.xy.proto.AuthcodeType target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.type = source.type;
				if(source.name != null)
				{
					target.name = source.name;
				}
				target.itemId = source.itemId;
				if(source.desc != null)
				{
					target.desc = source.desc;
				}
				target.general = source.general;
				target.unique = source.unique;
			}
		}
		/// <summary>
		/// Three fields are copied directly in both directions with no null tests, so the two
		/// methods mirror each other exactly.
		/// </summary>
		public static class GameFactorConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.game.data.GameFactor target, global::com.obrevel.xy.proto.GameFactor source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.factor1 = source.factor1;
				target.factor2 = source.factor2;
			}

			public static void fillInto(global::com.obrevel.xy.modules.game.data.GameFactor source, global::com.obrevel.xy.proto.GameFactor target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.factor1 = source.factor1;
				target.factor2 = source.factor2;
			}
		}
		/// <summary>
		/// failTip is the only field that fillInto skips when it is null; id is always copied.
		/// </summary>
		public static class TollgateOverGuideConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.scene.data.TollgateOverGuide target, global::com.obrevel.xy.proto.TollgateOverGuide source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.failTip = source.failTip;
			}

			public static void fillInto(global::com.obrevel.xy.modules.scene.data.TollgateOverGuide source, global::com.obrevel.xy.proto.TollgateOverGuide target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				if(source.failTip != null)
				{
					target.failTip = source.failTip;
				}
			}
		}
		/// <summary>
		/// Holds three integer lists and a dayNightType. fillFrom always produces three new lists,
		/// empty when absent, and fillInto appends each list to the message in order.
		/// </summary>
		public static class RandomTollgateMonsterConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.scene.data.RandomTollgateMonster target, global::com.obrevel.xy.proto.RandomTollgateMonster source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				if(source.npcMonsterId != null)
				{
					List<int> _npcMonsterId = new List<int>();
					target.npcMonsterId = _npcMonsterId;
					foreach(var __Item in source.npcMonsterId)
					{
						_npcMonsterId.Add(__Item);
					}
				}
				else
				{
					List<int> _npcMonsterId = new List<int>();
					target.npcMonsterId = _npcMonsterId;
				}
				if(source.randomRate != null)
				{
					List<int> _randomRate = new List<int>();
					target.randomRate = _randomRate;
					foreach(var __Item in source.randomRate)
					{
						_randomRate.Add(__Item);
					}
				}
				else
				{
					List<int> _randomRate = new List<int>();
					target.randomRate = _randomRate;
				}
				if(source.weatherId != null)
				{
					List<int> _weatherId = new List<int>();
					target.weatherId = _weatherId;
					foreach(var __Item in source.weatherId)
					{
						_weatherId.Add(__Item);
					}
				}
				else
				{
					List<int> _weatherId = new List<int>();
					target.weatherId = _weatherId;
				}
				target.dayNightType = source.dayNightType;
			}

			/// <summary>
			/// Example: npcMonsterId [7, 8], randomRate [60, 40] and an empty weatherId, written to
			/// a new message, give the same lists. Each list is copied on its own, so nothing here
			/// keeps npcMonsterId and randomRate the same length.
			/// </summary>
			public static void fillInto(global::com.obrevel.xy.modules.scene.data.RandomTollgateMonster source, global::com.obrevel.xy.proto.RandomTollgateMonster target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				if(source.npcMonsterId != null)
				{
					foreach(var __Item in source.npcMonsterId)
					{
						target.npcMonsterId.Add(__Item);
					}
				}
				if(source.randomRate != null)
				{
					foreach(var __Item in source.randomRate)
					{
						target.randomRate.Add(__Item);
					}
				}
				if(source.weatherId != null)
				{
					foreach(var __Item in source.weatherId)
					{
						target.weatherId.Add(__Item);
					}
				}
				target.dayNightType = source.dayNightType;
			}
		}
		/// <summary>
		/// id, typeId and key are copied without a null test in both directions, while the four
		/// answers and questionDesc are skipped when null on the way into the message.
		/// </summary>
		public static class QuestionConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.question.Question target, global::com.obrevel.xy.proto.Question source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.typeId = source.typeId;
				target.answerOfA = source.answerOfA;
				target.answerOfB = source.answerOfB;
				target.answerOfC = source.answerOfC;
				target.answerOfD = source.answerOfD;
				target.key = source.key;
				target.questionDesc = source.questionDesc;
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.data.question.Question source, global::com.obrevel.xy.proto.Question target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.typeId = source.typeId;
				if(source.answerOfA != null)
				{
					target.answerOfA = source.answerOfA;
				}
				if(source.answerOfB != null)
				{
					target.answerOfB = source.answerOfB;
				}
				if(source.answerOfC != null)
				{
					target.answerOfC = source.answerOfC;
				}
				if(source.answerOfD != null)
				{
					target.answerOfD = source.answerOfD;
				}
				target.key = source.key;
				if(source.questionDesc != null)
				{
					target.questionDesc = source.questionDesc;
				}
			}
		}
		/// <summary>
		/// All eight fields are copied directly in both directions, and the fillFrom and fillInto
		/// bodies differ only in which side is the model.
		/// </summary>
		public static class QuestionTypeConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.question.QuestionType target, global::com.obrevel.xy.proto.QuestionType source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.rightNum = source.rightNum;
				target.repeat = source.repeat;
				target.type = source.type;
				target.answerEvent = source.answerEvent;
				target.rewardValue = source.rewardValue;
				target.chooesType = source.chooesType;
				target.questionNum = source.questionNum;
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.data.question.QuestionType source, global::com.obrevel.xy.proto.QuestionType target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.rightNum = source.rightNum;
				target.repeat = source.repeat;
				target.type = source.type;
				target.answerEvent = source.answerEvent;
				target.rewardValue = source.rewardValue;
				target.chooesType = source.chooesType;
				target.questionNum = source.questionNum;
			}
		}
	}
}

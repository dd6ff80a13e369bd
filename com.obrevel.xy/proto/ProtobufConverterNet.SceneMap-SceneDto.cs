/*
 * Converts scene-module data and notification objects to and from their protobuf message
 * counterparts in this namespace. Each nested static converter pairs fillFrom, which copies a
 * protobuf message into the module object, with fillInto, which copies a module object into a
 * protobuf message. Both reject a null source or target, then copy the fields one by one. Nested
 * objects are passed to the matching converter for their type, such as RandomTollgateInfo,
 * TollgateEvents, ShortSceneDto, the player DTOs and GeneralResponse. Fields typed as
 * GameObjectTypedMessage are unpacked by ProtobufUtilsNet.parseFrom from a type id and raw data,
 * and packed again by ProtobufUtilsNet.packInto.
 */
namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies SceneMap fields between the protobuf message and the scene data object, and hands
		/// each random tollgate entry to RandomTollgateInfoConverter.
		/// </summary>
		public static class SceneMapConverter
		{
			/// <summary>
			/// Overwrites every SceneMap field of target with the value in source. After the call
			/// target.randomTollgateInfo is always a list created here, so any list target held
			/// before is replaced rather than merged.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.scene.data.SceneMap target, SceneMap source)
			{
				// The source is checked before the target, so a call with both null reports the
				// source argument.
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
{
	// Plain fields are assigned directly in both directions, so a null text field in the message
	// also becomes null on target.
	target.id = source.id;
	target.name = source.name;
	target.maxPlayerSize = source.maxPlayerSize;
	target.sceneType = source.sceneType;
	target.width = source.width;
	target.weatherPercentId = source.weatherPercentId;
	target.loginSceneId = source.loginSceneId;
	target.x = source.x;
	target.y = source.y;
	target.radius = source.radius;
	target.height = source.height;
	target.gridSize = source.gridSize;
	target.gameMapId = source.gameMapId;
	// A fresh list is built and the message entries are converted one at a time, so target never
	// shares a list object with the message.
	if(source.randomTollgateInfo != null)
	{
		System.Collections.Generic.List<com.obrevel.xy.modules.scene.data.RandomTollgateInfo> element_target_randomTollgateInfo_list = new System.Collections.Generic.List<com.obrevel.xy.modules.scene.data.RandomTollgateInfo>();
		// The list is attached to target before the loop, so if converting an element throws,
		// target is left holding the entries converted so far.
		target.randomTollgateInfo = element_target_randomTollgateInfo_list;
		foreach(RandomTollgateInfo element_source_randomTollgateInfo in source.randomTollgateInfo)
		{
			com.obrevel.xy.modules.scene.data.RandomTollgateInfo element_target_randomTollgateInfo = new com.obrevel.xy.modules.scene.data.RandomTollgateInfo();
			// Each element goes through the element converter rather than a plain assignment,
			// because the message type and the data type of an entry are different classes.
			ProtobufConverterNet.RandomTollgateInfoConverter.fillFrom(element_target_randomTollgateInfo,element_source_randomTollgateInfo);
			element_target_randomTollgateInfo_list.Add(element_target_randomTollgateInfo);
		}
		
	}
	else
	{
		// A missing list in the message becomes an empty list, not null, so code that reads
		// target.randomTollgateInfo can iterate it without a null check.
		System.Collections.Generic.List<com.obrevel.xy.modules.scene.data.RandomTollgateInfo> element_target_randomTollgateInfo_list = new System.Collections.Generic.List<com.obrevel.xy.modules.scene.data.RandomTollgateInfo>();
		target.randomTollgateInfo = element_target_randomTollgateInfo_list;
	}
	target.sceneResId = source.sceneResId;
	target.description = source.description;
	target.dayMusic = source.dayMusic;
	target.nightMusic = source.nightMusic;
	target.toX = source.toX;
	target.toY = source.toY;
	target.toRadius = source.toRadius;
	target.toSceneId = source.toSceneId;
	target.loadingPic = source.loadingPic;
	target.toShotId = source.toShotId;
	target.provinceMapId = source.provinceMapId;
	target.grade = source.grade;
	target.gradeDescription = source.gradeDescription;
	target.dayNightChange = source.dayNightChange;
	target.enterNeedPropId = source.enterNeedPropId;
	target.enterNeedPropCount = source.enterNeedPropCount;

}		}
		
		/// <summary>
		/// Copies a SceneMap data object into a message that already exists. Text fields wrapped in
		/// a null check keep the message's earlier value when the source has none, and the entries
		/// in the random tollgate list are appended rather than replacing what is there.
		/// </summary>
		public static void fillInto(com.obrevel.xy.modules.scene.data.SceneMap source, SceneMap target)
		{
			if(source == null)
			{
				throw new System.ArgumentNullException("source == null");
			}
			
			if(target == null)
			{
				throw new System.ArgumentNullException("target == null");
			}
{
	target.id = source.id;
	// The null check means a scene without a name leaves target.name as it was, instead of writing
	// null into the message.
	if(source.name != null)
	{
		target.name = source.name;
	}
	target.maxPlayerSize = source.maxPlayerSize;
	target.sceneType = source.sceneType;
	target.width = source.width;
	target.weatherPercentId = source.weatherPercentId;
	target.loginSceneId = source.loginSceneId;
	target.x = source.x;
	target.y = source.y;
	target.radius = source.radius;
	target.height = source.height;
	target.gridSize = source.gridSize;
	target.gameMapId = source.gameMapId;
	// Entries are added to target.randomTollgateInfo, which must already be a list. A message
	// filled twice from the same source ends up with each entry twice.
	if(source.randomTollgateInfo != null)
	{
		foreach(com.obrevel.xy.modules.scene.data.RandomTollgateInfo element_randomTollgateInfo in source.randomTollgateInfo)
		{
			// A new message object is built for each entry, so later edits to the source entry do
			// not reach the message.
			RandomTollgateInfo element_target_randomTollgateInfo = new RandomTollgateInfo();
			ProtobufConverterNet.RandomTollgateInfoConverter.fillInto(element_randomTollgateInfo,element_target_randomTollgateInfo);
			target.randomTollgateInfo.Add(element_target_randomTollgateInfo);
		}
	}
	target.sceneResId = source.sceneResId;
	if(source.description != null)
	{
		target.description = source.description;
	}
	if(source.dayMusic != null)
	{
		target.dayMusic = source.dayMusic;
	}
	if(source.nightMusic != null)
	{
		target.nightMusic = source.nightMusic;
	}
	target.toX = source.toX;
	target.toY = source.toY;
	target.toRadius = source.toRadius;
	target.toSceneId = source.toSceneId;
	target.loadingPic = source.loadingPic;
	target.toShotId = source.toShotId;
	target.provinceMapId = source.provinceMapId;
	target.grade = source.grade;
	if(source.gradeDescription != null)
	{
		target.gradeDescription = source.gradeDescription;
	}
	target.dayNightChange = source.dayNightChange;
	target.enterNeedPropId = source.enterNeedPropId;
	target.enterNeedPropCount = source.enterNeedPropCount;

}		}
		
	}
/// <summary>
/// Copies SceneWeather id, name and time between the message and the data object.
/// </summary>
public static class SceneWeatherConverter
		{
			/// <summary>
			/// Assigns all three fields without conditions, so a null name in the message becomes a
			/// null name on target.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.scene.data.SceneWeather target, SceneWeather source)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
{
	target.id = source.id;
	target.name = source.name;
	target.time = source.time;

}		}
		
		public static void fillInto(com.obrevel.xy.modules.scene.data.SceneWeather source, SceneWeather target)
		{
			if(source == null)
			{
				throw new System.ArgumentNullException("source == null");
			}
			
			if(target == null)
			{
				throw new System.ArgumentNullException("target == null");
			}
{
	target.id = source.id;
	// Only a non-null name is written into the message, and a null one keeps whatever name target
	// had.
	if(source.name != null)
	{
		target.name = source.name;
	}
	target.time = source.time;

}		}
		
	}
/// <summary>
/// Copies SceneWeatherPercent, including its list of Int32 percent values, between the message and
/// the data object.
/// </summary>
public static class SceneWeatherPercentConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.data.SceneWeatherPercent target, SceneWeatherPercent source)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
{
	target.id = source.id;
	target.description = source.description;
	// The values are copied into a new list. For example, a message with percent [10, 90] gives
	// target.percent a new list [10, 90] that is separate from the message's list.
	if(source.percent != null)
	{
		System.Collections.Generic.List<System.Int32> element_target_percent_list = new System.Collections.Generic.List<System.Int32>();
		target.percent = element_target_percent_list;
		foreach(System.Int32 element_source_percent in source.percent)
		{
			element_target_percent_list.Add(element_source_percent);
		}
		
	}
	else
	{
		// Without a percent list in the message, target gets an empty list with Count 0, not null.
		System.Collections.Generic.List<System.Int32> element_target_percent_list = new System.Collections.Generic.List<System.Int32>();
		target.percent = element_target_percent_list;
	}

}		}
		
		public static void fillInto(com.obrevel.xy.modules.scene.data.SceneWeatherPercent source, SceneWeatherPercent target)
		{
			if(source == null)
			{
				throw new System.ArgumentNullException("source == null");
			}
			
			if(target == null)
			{
				throw new System.ArgumentNullException("target == null");
			}
{
	target.id = source.id;
	if(source.description != null)
	{
		target.description = source.description;
	}
	// The values are appended to the message's existing list. For example, if target.percent
	// already holds [5] and source.percent is [10, 90], the result is [5, 10, 90].
	if(source.percent != null)
	{
		foreach(System.Int32 element_percent in source.percent)
		{
			target.percent.Add(element_percent);
		}
	}

}		}
		
	}
/// <summary>
/// Copies Tollgate fields between the message and the data object. This includes two Int32 lists
/// and a nested TollgateEvents object that is passed to TollgateEventsConverter.
/// </summary>
public static class TollgateConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.data.Tollgate target, Tollgate source)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
{
	target.id = source.id;
	target.grade = source.grade;
	target.reliveSceneId = source.reliveSceneId;
	target.reliveX = source.reliveX;
	target.reliveY = source.reliveY;
	target.fleeRate = source.fleeRate;
	target.minGrade = source.minGrade;
	target.maxGrade = source.maxGrade;
	target.catchable = source.catchable;
	target.firstPopu = source.firstPopu;
	// benchPopu is rebuilt as a new list, and becomes an empty list when the message has none.
	if(source.benchPopu != null)
	{
		System.Collections.Generic.List<System.Int32> element_target_benchPopu_list = new System.Collections.Generic.List<System.Int32>();
		target.benchPopu = element_target_benchPopu_list;
		foreach(System.Int32 element_source_benchPopu in source.benchPopu)
		{
			element_target_benchPopu_list.Add(element_source_benchPopu);
		}
		
	}
	else
	{
		System.Collections.Generic.List<System.Int32> element_target_benchPopu_list = new System.Collections.Generic.List<System.Int32>();
		target.benchPopu = element_target_benchPopu_list;
	}
	target.gameMapId = source.gameMapId;
	target.point = source.point;
	target.style = source.style;
	target.tollgateOverGuideId = source.tollgateOverGuideId;
	// Unlike the lists, a missing tollgateEvents in the message is not replaced by a default.
	// target.tollgateEvents keeps its earlier value, which is null on a new object.
	if(source.tollgateEvents != null)
	{
		// A new data object is filled and only then assigned, so target.tollgateEvents is never
		// set to a half-filled object if the nested conversion throws.
		com.obrevel.xy.modules.scene.data.TollgateEvents target_tollgateEvents = new com.obrevel.xy.modules.scene.data.TollgateEvents();
		ProtobufConverterNet.TollgateEventsConverter.fillFrom(target_tollgateEvents,source.tollgateEvents);
		target.tollgateEvents = target_tollgateEvents;
	}
	target.reliveRadius = source.reliveRadius;
	target.battleMusic = source.battleMusic;
	target.reliveShotId = source.reliveShotId;
	// firstMonsterId follows the same rule as benchPopu: a new copy when present, an empty list
	// when absent.
	if(source.firstMonsterId != null)
	{
		System.Collections.Generic.List<System.Int32> element_target_firstMonsterId_list = new System.Collections.Generic.List<System.Int32>();
		target.firstMonsterId = element_target_firstMonsterId_list;
		foreach(System.Int32 element_source_firstMonsterId in source.firstMonsterId)
		{
			element_target_firstMonsterId_list.Add(element_source_firstMonsterId);
		}
		
	}
	else
	{
		System.Collections.Generic.List<System.Int32> element_target_firstMonsterId_list = new System.Collections.Generic.List<System.Int32>();
		target.firstMonsterId = element_target_firstMonsterId_list;
	}
	target.alertRate = source.alertRate;

}		}
		
		/// <summary>
		/// Copies a Tollgate data object into an existing message. Both Int32 lists are appended to
		/// the message's own lists, which must not be null, and style and battleMusic are written
		/// only when set.
		/// </summary>
		public static void fillInto(com.obrevel.xy.modules.scene.data.Tollgate source, Tollgate target)
		{
			if(source == null)
			{
				throw new System.ArgumentNullException("source == null");
			}
			
			if(target == null)
			{
				throw new System.ArgumentNullException("target == null");
			}
{
	target.id = source.id;
	target.grade = source.grade;
	target.reliveSceneId = source.reliveSceneId;
	target.reliveX = source.reliveX;
	target.reliveY = source.reliveY;
	target.fleeRate = source.fleeRate;
	target.minGrade = source.minGrade;
	target.maxGrade = source.maxGrade;
	target.catchable = source.catchable;
	target.firstPopu = source.firstPopu;
	if(source.benchPopu != null)
	{
		foreach(System.Int32 element_benchPopu in source.benchPopu)
		{
			target.benchPopu.Add(element_benchPopu);
		}
	}
	target.gameMapId = source.gameMapId;
	target.point = source.point;
	// style is guarded here but copied unconditionally by fillFrom, so a null style keeps the
	// message's earlier value in this direction only.
	if(source.style != null)
	{
		target.style = source.style;
	}
	target.tollgateOverGuideId = source.tollgateOverGuideId;
	// Each call builds a fresh TollgateEvents message and replaces any that target already had, so
	// nested events are not merged.
	if(source.tollgateEvents != null)
	{
		TollgateEvents target_tollgateEvents = new TollgateEvents();
		ProtobufConverterNet.TollgateEventsConverter.fillInto(source.tollgateEvents,target_tollgateEvents);
		target.tollgateEvents = target_tollgateEvents;
	}
	target.reliveRadius = source.reliveRadius;
	if(source.battleMusic != null)
	{
		target.battleMusic = source.battleMusic;
	}
	target.reliveShotId = source.reliveShotId;
	// Appends to target.firstMonsterId. For example, if source holds [7] and target already holds
	// [3], the result is [3, 7].
	if(source.firstMonsterId != null)
	{
		foreach(System.Int32 element_firstMonsterId in source.firstMonsterId)
		{
			target.firstMonsterId.Add(element_firstMonsterId);
		}
	}
	target.alertRate = source.alertRate;

}		}
		
	}
/// <summary>
/// Copies the single night field of DayNightNotify in both directions.
/// </summary>
public static class DayNightNotifyConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.dto.DayNightNotify target, DayNightNotify source)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
target.night = source.night;
				
			}
			
			public static void fillInto(com.obrevel.xy.modules.scene.dto.DayNightNotify source, DayNightNotify target)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
target.night = source.night;
				
			}
			
		}
/// <summary>
/// Copies EnterSceneNotify, whose scene and player members are each converted by their own
/// converter. The player here uses the SimpleXYPlayerDto converter.
/// </summary>
public static class EnterSceneNotifyConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.dto.EnterSceneNotify target, EnterSceneNotify source)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
// A nested member missing in the message is skipped, so target.scene keeps its earlier value
// instead of becoming null.
if(source.scene != null)
{
	com.obrevel.xy.modules.scene.dto.ShortSceneDto target_scene = new com.obrevel.xy.modules.scene.dto.ShortSceneDto();
	ProtobufConverterNet.ShortSceneDtoConverter.fillFrom(target_scene,source.scene);
	target.scene = target_scene;
}
// The player object is built and filled before it is assigned, so a failure inside
// SimpleXYPlayerDtoConverter leaves target.player unchanged.
if(source.player != null)
{
	com.obrevel.xy.modules.player.dto.SimpleXYPlayerDto target_player = new com.obrevel.xy.modules.player.dto.SimpleXYPlayerDto();
	ProtobufConverterNet.SimpleXYPlayerDtoConverter.fillFrom(target_player,source.player);
	target.player = target_player;
}

				
			}
			
			public static void fillInto(com.obrevel.xy.modules.scene.dto.EnterSceneNotify source, EnterSceneNotify target)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
// Each nested member gets a new message object on every call, which replaces any scene message
// target already held.
if(source.scene != null)
{
	ShortSceneDto target_scene = new ShortSceneDto();
	ProtobufConverterNet.ShortSceneDtoConverter.fillInto(source.scene,target_scene);
	target.scene = target_scene;
}
if(source.player != null)
{
	SimpleXYPlayerDto target_player = new SimpleXYPlayerDto();
	ProtobufConverterNet.SimpleXYPlayerDtoConverter.fillInto(source.player,target_player);
	target.player = target_player;
}

				
			}
			
		}
/// <summary>
/// Copies KickoutSceneNotify. Unlike EnterSceneNotify, its player is converted with the
/// ShortXYPlayerDto converter.
/// </summary>
public static class KickoutSceneNotifyConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.dto.KickoutSceneNotify target, KickoutSceneNotify source)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
// A missing scene or player in the message leaves the matching field of target unchanged.
if(source.scene != null)
{
	com.obrevel.xy.modules.scene.dto.ShortSceneDto target_scene = new com.obrevel.xy.modules.scene.dto.ShortSceneDto();
	ProtobufConverterNet.ShortSceneDtoConverter.fillFrom(target_scene,source.scene);
	target.scene = target_scene;
}
if(source.player != null)
{
	com.obrevel.xy.modules.player.dto.ShortXYPlayerDto target_player = new com.obrevel.xy.modules.player.dto.ShortXYPlayerDto();
	ProtobufConverterNet.ShortXYPlayerDtoConverter.fillFrom(target_player,source.player);
	target.player = target_player;
}

				
			}
			
			public static void fillInto(com.obrevel.xy.modules.scene.dto.KickoutSceneNotify source, KickoutSceneNotify target)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
// New ShortSceneDto and ShortXYPlayerDto messages are built for each call and replace the old ones
// on target.
if(source.scene != null)
{
	ShortSceneDto target_scene = new ShortSceneDto();
	ProtobufConverterNet.ShortSceneDtoConverter.fillInto(source.scene,target_scene);
	target.scene = target_scene;
}
if(source.player != null)
{
	ShortXYPlayerDto target_player = new ShortXYPlayerDto();
	ProtobufConverterNet.ShortXYPlayerDtoConverter.fillInto(source.player,target_player);
	target.player = target_player;
}

				
			}
			
		}
/// <summary>
/// Copies LeaveSceneNotify in the same way as KickoutSceneNotify, with a ShortSceneDto scene and a
/// ShortXYPlayerDto player.
/// </summary>
public static class LeaveSceneNotifyConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.dto.LeaveSceneNotify target, LeaveSceneNotify source)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
// Members missing in the message are skipped, so the matching fields of target keep their earlier
// values.
if(source.scene != null)
{
	com.obrevel.xy.modules.scene.dto.ShortSceneDto target_scene = new com.obrevel.xy.modules.scene.dto.ShortSceneDto();
	ProtobufConverterNet.ShortSceneDtoConverter.fillFrom(target_scene,source.scene);
	target.scene = target_scene;
}
if(source.player != null)
{
	com.obrevel.xy.modules.player.dto.ShortXYPlayerDto target_player = new com.obrevel.xy.modules.player.dto.ShortXYPlayerDto();
	ProtobufConverterNet.ShortXYPlayerDtoConverter.fillFrom(target_player,source.player);
	target.player = target_player;
}

				
			}
			
			public static void fillInto(com.obrevel.xy.modules.scene.dto.LeaveSceneNotify source, LeaveSceneNotify target)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
if(source.scene != null)
{
	ShortSceneDto target_scene = new ShortSceneDto();
	ProtobufConverterNet.ShortSceneDtoConverter.fillInto(source.scene,target_scene);
	target.scene = target_scene;
}
if(source.player != null)
{
	ShortXYPlayerDto target_player = new ShortXYPlayerDto();
	ProtobufConverterNet.ShortXYPlayerDtoConverter.fillInto(source.player,target_player);
	target.player = target_player;
}

				
			}
			
		}
/// <summary>
/// Copies NpcAppearNotify. Its npcState is held in the message as a GameObjectTypedMessage wrapper
/// and in the data object as an NpcStateDto, so each direction unpacks or packs it through
/// ProtobufUtilsNet.
/// </summary>
public static class NpcAppearNotifyConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.dto.NpcAppearNotify target, NpcAppearNotify source)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
target.sceneId = source.sceneId;
// Only a payload that is a GameObjectTypedMessage is unpacked. Any other value, or none, leaves
// target.npcState as it was.
if(source.npcState != null&& source.npcState is GameObjectTypedMessage)
{
	GameObjectTypedMessage __message_npcState__ = (GameObjectTypedMessage)source.npcState;
	// parseFrom chooses the concrete type from message_type_id and decodes message_data into it.
	System.Object __message_data_npcState__ = ProtobufUtilsNet.parseFrom(__message_npcState__.message_type_id,__message_npcState__.message_data);
	if(__message_data_npcState__ == null)
	{
		// A payload that parseFrom cannot decode stops the fill with an IOException. sceneId has
		// already been copied to target at this point.
		throw new System.IO.IOException("parse data error");
	}
	// The cast to NpcStateDto has no type check before it, so a payload that decodes to another
	// type throws InvalidCastException here rather than the IOException used for lists.
	target.npcState = (com.obrevel.xy.modules.scene.dto.NpcStateDto)__message_data_npcState__;
}

				
			}
			
			/// <summary>
			/// Packs the data object's NpcStateDto into a GameObjectTypedMessage so that the
			/// message carries both its type id and its encoded data.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.scene.dto.NpcAppearNotify source, NpcAppearNotify target)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
target.sceneId = source.sceneId;
// A null npcState is not packed, so target.npcState keeps its earlier value.
if(source.npcState != null)
{
	GameObjectTypedMessage __message_npcState__ = ProtobufUtilsNet.packInto(source.npcState);
	if(__message_npcState__ == null)
	{
		// A null result from packInto stops the fill with an IOException. sceneId has already been
		// written to target.
		throw new System.IO.IOException("pack data error");
	}
	target.npcState = __message_npcState__;
}

				
			}
			
		}
/// <summary>
/// Copies the npcMonsterId and busy fields of NpcBusyNotify in both directions, with no conditions.
/// </summary>
public static class NpcBusyNotifyConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.dto.NpcBusyNotify target, NpcBusyNotify source)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
target.npcMonsterId = source.npcMonsterId;
target.busy = source.busy;
				
			}
			
			public static void fillInto(com.obrevel.xy.modules.scene.dto.NpcBusyNotify source, NpcBusyNotify target)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
target.npcMonsterId = source.npcMonsterId;
target.busy = source.busy;
				
			}
			
		}
/// <summary>
/// Copies the sceneId and npcId of NpcDisappearNotify in both directions.
/// </summary>
public static class NpcDisappearNotifyConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.dto.NpcDisappearNotify target, NpcDisappearNotify source)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
target.sceneId = source.sceneId;
target.npcId = source.npcId;
				
			}
			
			public static void fillInto(com.obrevel.xy.modules.scene.dto.NpcDisappearNotify source, NpcDisappearNotify target)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
target.sceneId = source.sceneId;
target.npcId = source.npcId;
				
			}
			
		}
/// <summary>
/// Copies NpcStateDto fields (id, position and busy flag) between the message and the data object.
/// NpcAppearNotify and SceneDto do not call this converter; they unpack their NPC states through
/// ProtobufUtilsNet instead.
/// </summary>
public static class NpcStateDtoConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.dto.NpcStateDto target, NpcStateDto source)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
target.npcId = source.npcId;
target.x = source.x;
target.y = source.y;
target.busy = source.busy;
				
			}
			
			public static void fillInto(com.obrevel.xy.modules.scene.dto.NpcStateDto source, NpcStateDto target)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
target.npcId = source.npcId;
target.x = source.x;
target.y = source.y;
target.busy = source.busy;
				
			}
			
		}
/// <summary>
/// Copies NpcTalkDto. Its base GeneralResponse part travels in the message as parentNpcTalkDto, and
/// its two mission lists travel as GameObjectTypedMessage wrappers that must each decode to
/// PlayerMissionDto.
/// </summary>
public static class NpcTalkDtoConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.dto.NpcTalkDto target, NpcTalkDto source)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
// The fields from parentNpcTalkDto are written onto target itself through
// GeneralResponseConverter. Without a parent in the message, those fields are left unchanged.
if(source.parentNpcTalkDto != null)
{
	ProtobufConverterNet.GeneralResponseConverter.fillFrom(target,source.parentNpcTalkDto);
}
if(source.acceptables != null)
{
	System.Collections.Generic.List<com.obrevel.xy.modules.mission.dto.PlayerMissionDto> element_target_acceptables_list = new System.Collections.Generic.List<com.obrevel.xy.modules.mission.dto.PlayerMissionDto>();
	target.acceptables = element_target_acceptables_list;
	// Each wrapped entry is decoded separately, and the decoded objects themselves are added to
	// the list, not copies of them.
	foreach(com.obrevel.xy.proto.GameObjectTypedMessage element_source_acceptables in source.acceptables)
	{
		// The type id is converted to Int32 because that is the type parseFrom takes for choosing
		// the concrete class.
		System.Int32 __message_type_id_element_source_acceptables__ = (System.Int32)element_source_acceptables.message_type_id;
		System.Object __message_data_element_source_acceptables__ = ProtobufUtilsNet.parseFrom(__message_type_id_element_source_acceptables__,element_source_acceptables.message_data);
		// An entry that fails to decode, or decodes to anything other than PlayerMissionDto,
		// aborts the whole fill with an IOException. target.acceptables then holds only the
		// entries before it, and acceptedmissions is not yet touched.
		if(__message_data_element_source_acceptables__ == null || !(__message_data_element_source_acceptables__ is com.obrevel.xy.modules.mission.dto.PlayerMissionDto))
		{
			throw new System.IO.IOException("parse data error");
		}
		element_target_acceptables_list.Add((com.obrevel.xy.modules.mission.dto.PlayerMissionDto)__message_data_element_source_acceptables__);
	}
	
}
else
{
	// A missing list becomes an empty list, so target.acceptables is never null after a successful
	// fill.
	System.Collections.Generic.List<com.obrevel.xy.modules.mission.dto.PlayerMissionDto> element_target_acceptables_list = new System.Collections.Generic.List<com.obrevel.xy.modules.mission.dto.PlayerMissionDto>();
	target.acceptables = element_target_acceptables_list;
}
if(source.acceptedmissions != null)
{
	System.Collections.Generic.List<com.obrevel.xy.modules.mission.dto.PlayerMissionDto> element_target_acceptedmissions_list = new System.Collections.Generic.List<com.obrevel.xy.modules.mission.dto.PlayerMissionDto>();
	target.acceptedmissions = element_target_acceptedmissions_list;
	// acceptedmissions follows the same decode-and-check rule as acceptables, entry by entry.
	foreach(com.obrevel.xy.proto.GameObjectTypedMessage element_source_acceptedmissions in source.acceptedmissions)
	{
		System.Int32 __message_type_id_element_source_acceptedmissions__ = (System.Int32)element_source_acceptedmissions.message_type_id;
		System.Object __message_data_element_source_acceptedmissions__ = ProtobufUtilsNet.parseFrom(__message_type_id_element_source_acceptedmissions__,element_source_acceptedmissions.message_data);
		if(__message_data_element_source_acceptedmissions__ == null || !(__message_data_element_source_acceptedmissions__ is com.obrevel.xy.modules.mission.dto.PlayerMissionDto))
		{
			throw new System.IO.IOException("parse data error");
		}
		element_target_acceptedmissions_list.Add((com.obrevel.xy.modules.mission.dto.PlayerMissionDto)__message_data_element_source_acceptedmissions__);
	}
	
}
else
{
	System.Collections.Generic.List<com.obrevel.xy.modules.mission.dto.PlayerMissionDto> element_target_acceptedmissions_list = new System.Collections.Generic.List<com.obrevel.xy.modules.mission.dto.PlayerMissionDto>();
	target.acceptedmissions = element_target_acceptedmissions_list;
}

				
			}
			
			/// <summary>
			/// Copies an NpcTalkDto data object into an existing message. It packs each mission
			/// into a GameObjectTypedMessage and appends it to the message's lists, which must
			/// already exist.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.scene.dto.NpcTalkDto source, NpcTalkDto target)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
// The parent part is created only when missing, so a parent already on target is filled in place
// and keeps any fields GeneralResponseConverter does not set.
if(target.parentNpcTalkDto == null)
{
	target.parentNpcTalkDto = new GeneralResponse();
}
// Unlike fillFrom, this step always runs, because the data object itself provides the base
// response fields.
ProtobufConverterNet.GeneralResponseConverter.fillInto(source,target.parentNpcTalkDto);
if(source.acceptables != null)
{
	foreach(com.obrevel.xy.modules.mission.dto.PlayerMissionDto element_acceptables in source.acceptables)
	{
		// packInto records the mission's type id and encodes its data. A null result aborts the
		// fill with an IOException, and entries already appended stay in target.acceptables.
		GameObjectTypedMessage __message_element_acceptables__ = ProtobufUtilsNet.packInto(element_acceptables);
		if(__message_element_acceptables__ == null)
		{
			throw new System.IO.IOException("pack data error");
		}
		target.acceptables.Add(__message_element_acceptables__);
	}
}
if(source.acceptedmissions != null)
{
	// Missions are appended to target.acceptedmissions, so a message filled twice carries each
	// mission twice.
	foreach(com.obrevel.xy.modules.mission.dto.PlayerMissionDto element_acceptedmissions in source.acceptedmissions)
	{
		GameObjectTypedMessage __message_element_acceptedmissions__ = ProtobufUtilsNet.packInto(element_acceptedmissions);
		if(__message_element_acceptedmissions__ == null)
		{
			throw new System.IO.IOException("pack data error");
		}
		target.acceptedmissions.Add(__message_element_acceptedmissions__);
	}
}

				
			}
			
		}
/// <summary>
/// Copies PlanWalkPointNotify, meaning scene, target point, move speed and the Int32 list of player
/// ids, between the message and the data object.
/// </summary>
public static class PlanWalkPointNotifyConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.dto.PlanWalkPointNotify target, PlanWalkPointNotify source)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
target.sceneId = source.sceneId;
target.x = source.x;
target.y = source.y;
target.moveSpeed = source.moveSpeed;
// The player ids are copied into a new list. For example, a message holding [4, 9] gives target a
// separate list [4, 9], and a message with no list gives an empty one.
if(source.playerId != null)
{
	System.Collections.Generic.List<System.Int32> element_target_playerId_list = new System.Collections.Generic.List<System.Int32>();
	target.playerId = element_target_playerId_list;
	foreach(System.Int32 element_source_playerId in source.playerId)
	{
		element_target_playerId_list.Add(element_source_playerId);
	}
	
}
else
{
	System.Collections.Generic.List<System.Int32> element_target_playerId_list = new System.Collections.Generic.List<System.Int32>();
	target.playerId = element_target_playerId_list;
}

				
			}
			
			public static void fillInto(com.obrevel.xy.modules.scene.dto.PlanWalkPointNotify source, PlanWalkPointNotify target)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
target.sceneId = source.sceneId;
target.x = source.x;
target.y = source.y;
target.moveSpeed = source.moveSpeed;
// The ids are appended to the message's existing playerId list. If target already holds [1] and
// source holds [4, 9], the result is [1, 4, 9].
if(source.playerId != null)
{
	foreach(System.Int32 element_playerId in source.playerId)
	{
		target.playerId.Add(element_playerId);
	}
}

				
			}
			
		}
/// <summary>
/// Copies PointResetNotify in both directions. playerId is a single value here, not a list as in
/// PlanWalkPointNotify.
/// </summary>
public static class PointResetNotifyConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.dto.PointResetNotify target, PointResetNotify source)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
target.playerId = source.playerId;
target.sceneId = source.sceneId;
target.x = source.x;
target.y = source.y;
target.moveSpeed = source.moveSpeed;
				
			}
			
			public static void fillInto(com.obrevel.xy.modules.scene.dto.PointResetNotify source, PointResetNotify target)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
// In this direction playerId is copied only when it is not null, so a null value keeps the
// message's earlier playerId. fillFrom copies it without a check.
if(source.playerId != null)
{
	target.playerId = source.playerId;
}
target.sceneId = source.sceneId;
target.x = source.x;
target.y = source.y;
target.moveSpeed = source.moveSpeed;
				
			}
			
		}
/// <summary>
/// Copies all six RandomNpcStateDto fields (id, mission flags, progress and position) in both
/// directions, without conditions.
/// </summary>
public static class RandomNpcStateDtoConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.dto.RandomNpcStateDto target, RandomNpcStateDto source)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
target.npcId = source.npcId;
target.acceptable = source.acceptable;
target.progress = source.progress;
target.submitable = source.submitable;
target.x = source.x;
target.y = source.y;
				
			}
			
			public static void fillInto(com.obrevel.xy.modules.scene.dto.RandomNpcStateDto source, RandomNpcStateDto target)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
target.npcId = source.npcId;
target.acceptable = source.acceptable;
target.progress = source.progress;
target.submitable = source.submitable;
target.x = source.x;
target.y = source.y;
				
			}
			
		}
public static partial class SceneDtoConverter
		{
			/// <summary>
			/// Fills a SceneDto data object from its message. It first copies the base
			/// GeneralResponse part from parentSceneDto, then the scene fields. The player list is
			/// rebuilt through SimpleXYPlayerDtoConverter, and both NPC state lists are decoded
			/// from GameObjectTypedMessage wrappers.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.scene.dto.SceneDto target, SceneDto source)
			{
				if(source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				
				if(target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
// The base response fields are written onto target itself. Without a parent in the message they
// are left unchanged.
if(source.parentSceneDto != null)
{
	ProtobufConverterNet.GeneralResponseConverter.fillFrom(target,source.parentSceneDto);
}
target.id = source.id;
target.name = source.name;
target.maxPlayerSize = source.maxPlayerSize;
target.weatherId = source.weatherId;
// Each player entry is converted into a new SimpleXYPlayerDto, and a missing list becomes an empty
// list, not null.
if(source.playerDtos != null)
{
	System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.SimpleXYPlayerDto> element_target_playerDtos_list = new System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.SimpleXYPlayerDto>();
	target.playerDtos = element_target_playerDtos_list;
	foreach(SimpleXYPlayerDto element_source_playerDtos in source.playerDtos)
	{
		com.obrevel.xy.modules.player.dto.SimpleXYPlayerDto element_target_playerDtos = new com.obrevel.xy.modules.player.dto.SimpleXYPlayerDto();
		ProtobufConverterNet.SimpleXYPlayerDtoConverter.fillFrom(element_target_playerDtos,element_source_playerDtos);
		element_target_playerDtos_list.Add(element_target_playerDtos);
	}
	
}
else
{
	System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.SimpleXYPlayerDto> element_target_playerDtos_list = new System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.SimpleXYPlayerDto>();
	target.playerDtos = element_target_playerDtos_list;
}
if(source.personalNpcStates != null)
{
	System.Collections.Generic.List<com.obrevel.xy.modules.scene.dto.NpcStateDto> element_target_personalNpcStates_list = new System.Collections.Generic.List<com.obrevel.xy.modules.scene.dto.NpcStateDto>();
	target.personalNpcStates = element_target_personalNpcStates_list;
	// Personal NPC states are decoded one wrapper at a time. The list is attached to target before
	// the loop, so a failure leaves target.personalNpcStates holding the states decoded so far.
	foreach(com.obrevel.xy.proto.GameObjectTypedMessage element_source_personalNpcStates in source.personalNpcStates)
	{
		System.Int32 __message_type_id_element_source_personalNpcStates__ = (System.Int32)element_source_personalNpcStates.message_type_id;
		System.Object __message_data_element_source_personalNpcStates__ = ProtobufUtilsNet.parseFrom(__message_type_id_element_source_personalNpcStates__,element_source_personalNpcStates.message_data);
		// An entry that does not decode, or decodes to something other than NpcStateDto, aborts
		// the fill with an IOException. commonNpcStates and explored are then not copied.
		if(__message_data_element_source_personalNpcStates__ == null || !(__message_data_element_source_personalNpcStates__ is com.obrevel.xy.modules.scene.dto.NpcStateDto))
		{
			throw new System.IO.IOException("parse data error");
		}
		element_target_personalNpcStates_list.Add((com.obrevel.xy.modules.scene.dto.NpcStateDto)__message_data_element_source_personalNpcStates__);
	}
	
}
else
{
	System.Collections.Generic.List<com.obrevel.xy.modules.scene.dto.NpcStateDto> element_target_personalNpcStates_list = new System.Collections.Generic.List<com.obrevel.xy.modules.scene.dto.NpcStateDto>();
	target.personalNpcStates = element_target_personalNpcStates_list;
}
if(source.commonNpcStates != null)
{
	System.Collections.Generic.List<com.obrevel.xy.modules.scene.dto.NpcStateDto> element_target_commonNpcStates_list = new System.Collections.Generic.List<com.obrevel.xy.modules.scene.dto.NpcStateDto>();
	target.commonNpcStates = element_target_commonNpcStates_list;
	// Common NPC states follow the same decode-and-check rule as personal ones, and they become an
	// empty list when the message has none.
	foreach(com.obrevel.xy.proto.GameObjectTypedMessage element_source_commonNpcStates in source.commonNpcStates)
	{
		System.Int32 __message_type_id_element_source_commonNpcStates__ = (System.Int32)element_source_commonNpcStates.message_type_id;
		System.Object __message_data_element_source_commonNpcStates__ = ProtobufUtilsNet.parseFrom(__message_type_id_element_source_commonNpcStates__,element_source_commonNpcStates.message_data);
		if(__message_data_element_source_commonNpcStates__ == null || !(__message_data_element_source_commonNpcStates__ is com.obrevel.xy.modules.scene.dto.NpcStateDto))
		{
			throw new System.IO.IOException("parse data error");
		}
		element_target_commonNpcStates_list.Add((com.obrevel.xy.modules.scene.dto.NpcStateDto)__message_data_element_source_commonNpcStates__);
	}
	
}
else
{
	System.Collections.Generic.List<com.obrevel.xy.modules.scene.dto.NpcStateDto> element_target_commonNpcStates_list = new System.Collections.Generic.List<com.obrevel.xy.modules.scene.dto.NpcStateDto>();
	target.commonNpcStates = element_target_commonNpcStates_list;
}
// explored is copied last, so it is set only if every NPC state entry decoded without error.
target.explored = source.explored;

				
			}
			
		}
}
}

/*
 * Copies field values in both directions between the game's module objects (the
 * com.obrevel.xy.modules types) and the like-named message types of this namespace. Each message
 * has its own static converter class: fillInto writes a module object into a message, and
 * fillFrom, where present, writes a message back into a module object. Every method rejects a null
 * source or target before touching anything. A message that extends another keeps its base part in
 * a parentX field, which fillInto creates when absent and fillFrom reads only when present. Nested
 * messages and list elements go through their own converters in this class, so one call recurses
 * down the object graph.
 */
namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
public static partial class SystemNoticeNotify_23Converter
		{
			/// <summary>
			/// 提醒的通用包
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_23 source, SystemNoticeNotify_23 target)
			{
				// Both checks run before any write, so a null argument leaves the target
				// untouched; the text passed becomes the exception's parameter name.
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				// The SystemNotify base part is created only when missing and is then always
				// refilled. An existing parent object is reused, so base fields not written by
				// SystemNotifyConverter.fillInto keep their earlier values.
				if(target.parentSystemNoticeNotify_23==null)
					target.parentSystemNoticeNotify_23 = new SystemNotify();
				
					// The whole module notice is passed as the source for the base part, which
					// works because SystemNotifyConverter.fillInto accepts it as its base module
					// type and reads only the inherited fields.
					ProtobufConverterNet.SystemNotifyConverter.fillInto(source, target.parentSystemNoticeNotify_23);
				
				// A null playerInfo leaves target.playerInfo as it was. Otherwise a fresh
				// PlayerInfoNotify is filled first and assigned only afterwards, so the target is
				// not left pointing at a half-filled nested message if that converter throws.
				if(source.playerInfo != null) //common-minor
				{	
					PlayerInfoNotify temp_playerInfo = new PlayerInfoNotify();
					ProtobufConverterNet.PlayerInfoNotifyConverter.fillInto(source.playerInfo, temp_playerInfo);
					target.playerInfo = temp_playerInfo;
				}
				// itemId and itemCount are plain assignments with no null handling, copied every
				// time.
				target.itemId = source.itemId;
				target.itemCount = source.itemCount;
			}
			
		}

/// <summary>
/// Converts a scene boss record in both directions. The message carries its GeneralResponse base in
/// parentSceneBossDto, while the module object inherits those fields directly.
/// </summary>
public static class SceneBossDtoConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.dto.SceneBossDto target, SceneBossDto source)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				// Base response fields are copied only when the message actually carries a parent
				// part; without one, the module object's inherited fields keep their previous
				// values.
				if(source.parentSceneBossDto != null) //common-major
				{
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentSceneBossDto);
				}
				target.sceneId = source.sceneId;
				target.status = source.status;
				target.refreshTimeRemain = source.refreshTimeRemain;
				target.sceneBossId = source.sceneBossId;
				// In this direction killedById and killedByName are copied as they are, nulls
				// included, whereas fillInto skips nulls for the same two fields.
				target.killedById = source.killedById;
				target.killedByName = source.killedByName;
				target.bossRefreshTime = source.bossRefreshTime;
			}
			public static void fillInto(com.obrevel.xy.modules.scene.dto.SceneBossDto source, SceneBossDto target)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				// After this step the message always has a GeneralResponse part, created here if
				// missing, so readers of parentSceneBossDto never see null after a fillInto.
				if(target.parentSceneBossDto==null)
					target.parentSceneBossDto = new GeneralResponse();
				
					ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentSceneBossDto);
				
				target.sceneId = source.sceneId;
				target.status = source.status;
				target.refreshTimeRemain = source.refreshTimeRemain;
				target.sceneBossId = source.sceneBossId;
				// A null killer id or name is not written, so the message keeps whatever it held
				// before. On a newly created message that is its initial value, and on a reused
				// one it is the previous boss's killer.
				if(source.killedById != null) //common-minor
				{
					target.killedById = source.killedById;
				}
				if(source.killedByName != null) //common-minor
				{
					target.killedByName = source.killedByName;
				}
				target.bossRefreshTime = source.bossRefreshTime;
			}
			
		}

/// <summary>
/// Converts the tower auto-challenge response: a GeneralResponse base, a list of reward pet ids, a
/// list of reward items and the tower id.
/// </summary>
public static class TowerAutoGameDtoConverter
		{
			/// <summary>
			/// 请求封魔自动挑战的响应包
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.tower.dto.TowerAutoGameDto target, TowerAutoGameDto source)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				if(source.parentTowerAutoGameDto != null) //common-major
				{
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentTowerAutoGameDto);
				}
				
				// fillFrom always gives the module object a new rewardPets list: a copy of the
				// message's entries, or an empty list when the message has none. The target
				// therefore never ends up null and never shares the message's list instance.
				if(source.rewardPets != null) //list
				{
					global::System.Collections.Generic.List<    int> temp = new global::System.Collections.Generic.List<    int>();
					target.rewardPets = temp;
					foreach( int   _listElem in source.rewardPets)
					{
						temp.Add(_listElem);
					}
				}
				else
				{
					global::System.Collections.Generic.List<    int> temp = new global::System.Collections.Generic.List<    int>();
					target.rewardPets = temp;
				}
				
				// Each message item is turned into a new module ItemDto through
				// ItemDtoConverter.fillFrom, in message order. For example, a message holding
				// items A and B yields a fresh list of two ItemDto objects filled from A, then B.
				if(source.rewardItems != null) //list
				{
					global::System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.ItemDto> temp = new global::System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.ItemDto>();
					target.rewardItems = temp;
					foreach( ItemDto _listElem in source.rewardItems)
					{
						com.obrevel.xy.modules.player.dto.ItemDto _listElem2 = new com.obrevel.xy.modules.player.dto.ItemDto();
						ProtobufConverterNet.ItemDtoConverter.fillFrom(_listElem2, _listElem);
						temp.Add(_listElem2);
					}
				}
				else
				{
					global::System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.ItemDto> temp = new global::System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.ItemDto>();
					target.rewardItems = temp;
				}
				target.towerId = source.towerId;
			}
			/// <summary>
			/// 请求封魔自动挑战的响应包
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.tower.dto.TowerAutoGameDto source, TowerAutoGameDto target)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				// The base response part is created if absent and then filled from the module
				// object, which is passed as its GeneralResponse base type.
				if(target.parentTowerAutoGameDto==null)
					target.parentTowerAutoGameDto = new GeneralResponse();
				
					ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentTowerAutoGameDto);
				
				
				// fillInto appends to target.rewardPets rather than replacing it, so that list
				// must already exist on the target, and entries already in it stay. For example, a
				// target holding [1] filled from a source with [2, 3] ends as [1, 2, 3].
				if(source.rewardPets != null) //list
				{
					foreach( int   _listElem in source.rewardPets)
					{
						target.rewardPets.Add(_listElem);
					}
				}
				// Each module ItemDto becomes a new message ItemDto filled by
				// ItemDtoConverter.fillInto and is appended in order. A null source list adds
				// nothing and leaves the target's list as it was.
				if(source.rewardItems != null) //list
				{
					foreach( com.obrevel.xy.modules.player.dto.ItemDto _listElem in source.rewardItems)
					{
						ItemDto _listElem2 = new ItemDto();
						ProtobufConverterNet.ItemDtoConverter.fillInto(_listElem, _listElem2);
						target.rewardItems.Add(_listElem2);
					}
				}
				target.towerId = source.towerId;
			}
			
		}

/// <summary>
/// currLevel is the only field. Both directions are a single assignment after the argument checks.
/// </summary>
public static class TowerAutoGameStopNotifyConverter
		{
			/// <summary>
			/// 封魔达到最高层通知
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.tower.dto.TowerAutoGameStopNotify target, TowerAutoGameStopNotify source)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				target.currLevel = source.currLevel;
			}
			/// <summary>
			/// 封魔达到最高层通知
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.tower.dto.TowerAutoGameStopNotify source, TowerAutoGameStopNotify target)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				target.currLevel = source.currLevel;
			}
			
		}

/// <summary>
/// newLevel is the only field and is copied the same way in both directions.
/// </summary>
public static class TowerLevelUpdateNotifyConverter
		{
			/// <summary>
			/// 封魔楼层通知
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.tower.dto.TowerLevelUpdateNotify target, TowerLevelUpdateNotify source)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				target.newLevel = source.newLevel;
			}
			/// <summary>
			/// 封魔楼层通知
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.tower.dto.TowerLevelUpdateNotify source, TowerLevelUpdateNotify target)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				target.newLevel = source.newLevel;
			}
			
		}

/// <summary>
/// Converts a submit condition whose base part is a CycleSubmitCondition held in
/// parentSubmitCondition_34, plus its own copyId and passCount.
/// </summary>
public static class SubmitCondition_34Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_34 target, SubmitCondition_34 source)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				// Inherited condition fields are read only when the message carries the parent
				// part. Otherwise only copyId and passCount change on the module object.
				if(source.parentSubmitCondition_34 != null) //common-major
				{
					ProtobufConverterNet.CycleSubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_34);
				}
				target.copyId = source.copyId;
				target.passCount = source.passCount;
			}
			public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_34 source, SubmitCondition_34 target)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				// The parent CycleSubmitCondition is created when missing, so every filled message
				// carries the base condition, then CycleSubmitConditionConverter writes the
				// inherited fields into it.
				if(target.parentSubmitCondition_34==null)
					target.parentSubmitCondition_34 = new CycleSubmitCondition();
				
					ProtobufConverterNet.CycleSubmitConditionConverter.fillInto(source, target.parentSubmitCondition_34);
				
				target.copyId = source.copyId;
				target.passCount = source.passCount;
			}
			
		}

/// <summary>
/// Same shape as the _23 notice without the item fields: a SystemNotify base plus an optional
/// player info. This converter has both directions.
/// </summary>
public static class SystemNoticeNotify_24Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_24 target, SystemNoticeNotify_24 source)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				if(source.parentSystemNoticeNotify_24 != null) //common-major
				{
					ProtobufConverterNet.SystemNotifyConverter.fillFrom(target, source.parentSystemNoticeNotify_24);
				}
				
				// A nested module PlayerInfoNotify is built fresh, filled from the message's
				// player info and only then assigned. A null playerInfo in the message leaves the
				// module object's value unchanged.
				if(source.playerInfo != null) //common-minor
				{	
					com.obrevel.xy.modules.notice.dto.PlayerInfoNotify temp_playerInfo = new com.obrevel.xy.modules.notice.dto.PlayerInfoNotify();
					ProtobufConverterNet.PlayerInfoNotifyConverter.fillFrom(temp_playerInfo, source.playerInfo);
					target.playerInfo = temp_playerInfo;
				}
				
			}
			public static void fillInto(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_24 source, SystemNoticeNotify_24 target)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				// The SystemNotify base part is ensured before it is filled, exactly as in the _23
				// notice, and an existing one is reused.
				if(target.parentSystemNoticeNotify_24==null)
					target.parentSystemNoticeNotify_24 = new SystemNotify();
				
					ProtobufConverterNet.SystemNotifyConverter.fillInto(source, target.parentSystemNoticeNotify_24);
				
				// The nested message is rebuilt each time rather than filled in place, so an
				// earlier target.playerInfo object is replaced, not modified.
				if(source.playerInfo != null) //common-minor
				{	
					PlayerInfoNotify temp_playerInfo = new PlayerInfoNotify();
					ProtobufConverterNet.PlayerInfoNotifyConverter.fillInto(source.playerInfo, temp_playerInfo);
					target.playerInfo = temp_playerInfo;
				}
			}
			
		}

/// <summary>
/// Carries goldExec and towerId only. Both are assigned directly in the same order in both
/// directions.
/// </summary>
public static class TowerStateUpdateNotifyConverter
		{
			/// <summary>
			/// 封魔状态刷新通知
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.tower.dto.TowerStateUpdateNotify target, TowerStateUpdateNotify source)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				target.goldExec = source.goldExec;
				target.towerId = source.towerId;
			}
			/// <summary>
			/// 封魔状态刷新通知
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.tower.dto.TowerStateUpdateNotify source, TowerStateUpdateNotify target)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				target.goldExec = source.goldExec;
				target.towerId = source.towerId;
			}
			
		}

/// <summary>
/// Converts one pet-summon configuration row: scalar settings, two int lists (rates and petIds) and
/// the name and memo fields, which fillInto treats as optional.
/// </summary>
public static class PetCallPlatformConverter
		{
			/// <summary>
			/// 仙宠召唤配置对象
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.pet.data.PetCallPlatform target, PetCallPlatform source)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				// Scalar fields are copied unconditionally in fillFrom, name and memo included
				// even when null.
				target.id = source.id;
				target.name = source.name;
				target.type = source.type;
				target.param = source.param;
				target.defaultFreeTimes = source.defaultFreeTimes;
				target.maxTimes = source.maxTimes;
				target.restoreInterval = source.restoreInterval;
				target.restorePerTimes = source.restorePerTimes;
				target.refreshCycle = source.refreshCycle;
				target.memo = source.memo;
				
				// rates and petIds are each rebuilt as a new list in fillFrom, empty when the
				// message's list is null, and entry order is kept. For example, message rates [5,
				// 95] become a new module list [5, 95].
				if(source.rates != null) //list
				{
					global::System.Collections.Generic.List<    int> temp = new global::System.Collections.Generic.List<    int>();
					target.rates = temp;
					foreach( int   _listElem in source.rates)
					{
						temp.Add(_listElem);
					}
				}
				else
				{
					global::System.Collections.Generic.List<    int> temp = new global::System.Collections.Generic.List<    int>();
					target.rates = temp;
				}
				target.logicId = source.logicId;
				target.propId = source.propId;
				
				if(source.petIds != null) //list
				{
					global::System.Collections.Generic.List<    int> temp = new global::System.Collections.Generic.List<    int>();
					target.petIds = temp;
					foreach( int   _listElem in source.petIds)
					{
						temp.Add(_listElem);
					}
				}
				else
				{
					global::System.Collections.Generic.List<    int> temp = new global::System.Collections.Generic.List<    int>();
					target.petIds = temp;
				}
			}
			/// <summary>
			/// 仙宠召唤配置对象
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.pet.data.PetCallPlatform source, PetCallPlatform target)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				target.id = source.id;
				// Only name and memo are guarded against null in this direction; every other
				// scalar is always overwritten.
				if(source.name != null) //common-minor
				{
					target.name = source.name;
				}
				target.type = source.type;
				target.param = source.param;
				target.defaultFreeTimes = source.defaultFreeTimes;
				target.maxTimes = source.maxTimes;
				target.restoreInterval = source.restoreInterval;
				target.restorePerTimes = source.restorePerTimes;
				target.refreshCycle = source.refreshCycle;
				if(source.memo != null) //common-minor
				{
					target.memo = source.memo;
				}
				
				// Entries are appended to the message's existing rates list, which must already be
				// non-null. Filling the same target twice therefore holds each rate twice.
				if(source.rates != null) //list
				{
					foreach( int   _listElem in source.rates)
					{
						target.rates.Add(_listElem);
					}
				}
				target.logicId = source.logicId;
				target.propId = source.propId;
				
				// petIds follows the same append rule as rates: no clearing beforehand and no
				// change when the source list is null.
				if(source.petIds != null) //list
				{
					foreach( int   _listElem in source.petIds)
					{
						target.petIds.Add(_listElem);
					}
				}
			}
			
		}

/// <summary>
/// Converts a story chapter entry made of id, name and type.
/// </summary>
public static class ChapterConverter
		{
			/// <summary>
			/// 日志故事章节
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.player.data.Chapter target, Chapter source)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				target.id = source.id;
				target.name = source.name;
				target.type = source.type;
			}
			/// <summary>
			/// 日志故事章节
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.player.data.Chapter source, Chapter target)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				target.id = source.id;
				// A null name is skipped, so the message keeps its earlier name. id and type are
				// always written.
				if(source.name != null) //common-minor
				{
					target.name = source.name;
				}
				target.type = source.type;
			}
			
		}

/// <summary>
/// Converts a journal entry: scalar fields, a list of content strings, and the chapter and plot
/// ids.
/// </summary>
public static class JournalConverter
		{
			/// <summary>
			/// 日志对象
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.player.data.Journal target, Journal source)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				target.id = source.id;
				target.index = source.index;
				target.title = source.title;
				target.type = source.type;
				target.param = source.param;
				
				// The content strings are copied into a new list one by one, so null entries
				// inside the list come over as nulls. A null list becomes an empty one.
				if(source.content != null) //list
				{
					global::System.Collections.Generic.List<    string> temp = new global::System.Collections.Generic.List<    string>();
					target.content = temp;
					foreach( string   _listElem in source.content)
					{
						temp.Add(_listElem);
					}
				}
				else
				{
					global::System.Collections.Generic.List<    string> temp = new global::System.Collections.Generic.List<    string>();
					target.content = temp;
				}
				target.chapterId = source.chapterId;
				target.plotId = source.plotId;
			}
			/// <summary>
			/// 日志对象
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.player.data.Journal source, Journal target)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				target.id = source.id;
				target.index = source.index;
				// title is written only when non-null. index, type and param are copied
				// unconditionally.
				if(source.title != null) //common-minor
				{
					target.title = source.title;
				}
				target.type = source.type;
				target.param = source.param;
				
				// Content lines are appended to the message's existing content list in source
				// order, after any lines it already holds.
				if(source.content != null) //list
				{
					foreach( string   _listElem in source.content)
					{
						target.content.Add(_listElem);
					}
				}
				target.chapterId = source.chapterId;
				target.plotId = source.plotId;
			}
			
		}

/// <summary>
/// Converts the journal-list response: a list of journal ids plus the GeneralResponse base in
/// parentJournalDto.
/// </summary>
public static class JournalDtoConverter
		{
			/// <summary>
			/// 获得日志列表响应包
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.journal.dto.JournalDto target, JournalDto source)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				
				// Here the id list is rebuilt before the base response fields are read, the
				// reverse of the order used by most other converters in this document.
				if(source.journals != null) //list
				{
					global::System.Collections.Generic.List<    int> temp = new global::System.Collections.Generic.List<    int>();
					target.journals = temp;
					foreach( int   _listElem in source.journals)
					{
						temp.Add(_listElem);
					}
				}
				else
				{
					global::System.Collections.Generic.List<    int> temp = new global::System.Collections.Generic.List<    int>();
					target.journals = temp;
				}
				// The base response fields are copied only when the message carries a parent part.
				if(source.parentJournalDto != null) //common-major
				{
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentJournalDto);
				}
			}
			/// <summary>
			/// 获得日志列表响应包
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.journal.dto.JournalDto source, JournalDto target)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				// Ids are appended to target.journals, which must already exist; existing ids stay
				// in front of the new ones.
				if(source.journals != null) //list
				{
					foreach( int   _listElem in source.journals)
					{
						target.journals.Add(_listElem);
					}
				}
				// The base part is created and filled after the list, unconditionally, so the
				// message always leaves this method with parentJournalDto set.
				if(target.parentJournalDto==null)
					target.parentJournalDto = new GeneralResponse();
				
					ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentJournalDto);
				
			}
			
		}

/// <summary>
/// Converts the pet-summon result: a GeneralResponse base, the summoned PetItem list, and the
/// free-summon cooldown and remaining count.
/// </summary>
public static class PetCallResultDtoConverter
		{
			/// <summary>
			/// 仙宠召唤结果
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.pet.PetCallResultDto target, PetCallResultDto source)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				if(source.parentPetCallResultDto != null) //common-major
				{
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentPetCallResultDto);
				}
				
				// Each message PetItem is converted into a new module PetItem through
				// PetItemConverter.fillFrom. The resulting list is always new and is empty when
				// the message has none.
				if(source.petItems != null) //list
				{
					global::System.Collections.Generic.List<com.obrevel.xy.modules.pet.dto.PetItem> temp = new global::System.Collections.Generic.List<com.obrevel.xy.modules.pet.dto.PetItem>();
					target.petItems = temp;
					foreach( PetItem _listElem in source.petItems)
					{
						com.obrevel.xy.modules.pet.dto.PetItem _listElem2 = new com.obrevel.xy.modules.pet.dto.PetItem();
						ProtobufConverterNet.PetItemConverter.fillFrom(_listElem2, _listElem);
						temp.Add(_listElem2);
					}
				}
				else
				{
					global::System.Collections.Generic.List<com.obrevel.xy.modules.pet.dto.PetItem> temp = new global::System.Collections.Generic.List<com.obrevel.xy.modules.pet.dto.PetItem>();
					target.petItems = temp;
				}
				// freeTimesCd and remainFreeTimes are copied after the list in both directions.
				target.freeTimesCd = source.freeTimesCd;
				target.remainFreeTimes = source.remainFreeTimes;
			}
			/// <summary>
			/// 仙宠召唤结果
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.pet.PetCallResultDto source, PetCallResultDto target)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				if(target.parentPetCallResultDto==null)
					target.parentPetCallResultDto = new GeneralResponse();
				
					ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentPetCallResultDto);
				
				
				// Each module PetItem becomes a new message PetItem appended to target.petItems,
				// so that list must already exist and keeps its earlier entries.
				if(source.petItems != null) //list
				{
					foreach( com.obrevel.xy.modules.pet.dto.PetItem _listElem in source.petItems)
					{
						PetItem _listElem2 = new PetItem();
						ProtobufConverterNet.PetItemConverter.fillInto(_listElem, _listElem2);
						target.petItems.Add(_listElem2);
					}
				}
				target.freeTimesCd = source.freeTimesCd;
				target.remainFreeTimes = source.remainFreeTimes;
			}
			
		}

/// <summary>
/// Carries only the journalId list of ints.
/// </summary>
public static class JournalNotifyConverter
		{
			/// <summary>
			/// 日志相关信息Notify
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.journal.dto.JournalNotify target, JournalNotify source)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				
				// fillFrom replaces journalId with a fresh copy, empty when the message has none,
				// so the module object never aliases the message's list.
				if(source.journalId != null) //list
				{
					global::System.Collections.Generic.List<    int> temp = new global::System.Collections.Generic.List<    int>();
					target.journalId = temp;
					foreach( int   _listElem in source.journalId)
					{
						temp.Add(_listElem);
					}
				}
				else
				{
					global::System.Collections.Generic.List<    int> temp = new global::System.Collections.Generic.List<    int>();
					target.journalId = temp;
				}
			}
			/// <summary>
			/// 日志相关信息Notify
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.journal.dto.JournalNotify source, JournalNotify target)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				// fillInto adds each id to the message's existing list. For example, a target
				// already holding [7] filled from [8] ends as [7, 8].
				if(source.journalId != null) //list
				{
					foreach( int   _listElem in source.journalId)
					{
						target.journalId.Add(_listElem);
					}
				}
			}
			
		}

/// <summary>
/// Converts a mount table row: five scalar settings and five independent lists (mainPropertyId,
/// mainPropertyValue, factor1, factor2, formula).
/// </summary>
public static class PetMountConverter
		{
			/// <summary>
			/// 坐骑表
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.pet.data.PetMount target, PetMount source)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				// The five scalars are copied as they are in both directions, with no null
				// handling.
				target.id = source.id;
				target.rideAction = source.rideAction;
				target.ridePrice = source.ridePrice;
				target.rideSpeed = source.rideSpeed;
				target.rideScale = source.rideScale;
				
				// Each list is copied on its own, so nothing here ties the length of
				// mainPropertyId to that of mainPropertyValue. For example, ids [1, 2] with values
				// [10] come over as two entries and one entry.
				if(source.mainPropertyId != null) //list
				{
					global::System.Collections.Generic.List<    int> temp = new global::System.Collections.Generic.List<    int>();
					target.mainPropertyId = temp;
					foreach( int   _listElem in source.mainPropertyId)
					{
						temp.Add(_listElem);
					}
				}
				else
				{
					global::System.Collections.Generic.List<    int> temp = new global::System.Collections.Generic.List<    int>();
					target.mainPropertyId = temp;
				}
				
				if(source.mainPropertyValue != null) //list
				{
					global::System.Collections.Generic.List<    int> temp = new global::System.Collections.Generic.List<    int>();
					target.mainPropertyValue = temp;
					foreach( int   _listElem in source.mainPropertyValue)
					{
						temp.Add(_listElem);
					}
				}
				else
				{
					global::System.Collections.Generic.List<    int> temp = new global::System.Collections.Generic.List<    int>();
					target.mainPropertyValue = temp;
				}
				
				// The float lists are copied element by element as float, so values pass through
				// without rounding or type change.
				if(source.factor1 != null) //list
				{
					global::System.Collections.Generic.List<  float> temp = new global::System.Collections.Generic.List<  float>();
					target.factor1 = temp;
					foreach( float _listElem in source.factor1)
					{
						temp.Add(_listElem);
					}
				}
				else
				{
					global::System.Collections.Generic.List<  float> temp = new global::System.Collections.Generic.List<  float>();
					target.factor1 = temp;
				}
				
				if(source.factor2 != null) //list
				{
					global::System.Collections.Generic.List<  float> temp = new global::System.Collections.Generic.List<  float>();
					target.factor2 = temp;
					foreach( float _listElem in source.factor2)
					{
						temp.Add(_listElem);
					}
				}
				else
				{
					global::System.Collections.Generic.List<  float> temp = new global::System.Collections.Generic.List<  float>();
					target.factor2 = temp;
				}
				
				// formula follows the same rule as the other lists: a new copy, or an empty list
				// when the message's list is null.
				if(source.formula != null) //list
				{
					global::System.Collections.Generic.List<    int> temp = new global::System.Collections.Generic.List<    int>();
					target.formula = temp;
					foreach( int   _listElem in source.formula)
					{
						temp.Add(_listElem);
					}
				}
				else
				{
					global::System.Collections.Generic.List<    int> temp = new global::System.Collections.Generic.List<    int>();
					target.formula = temp;
				}
			}
			/// <summary>
			/// 坐骑表
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.pet.data.PetMount source, PetMount target)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				target.id = source.id;
				target.rideAction = source.rideAction;
				target.ridePrice = source.ridePrice;
				target.rideSpeed = source.rideSpeed;
				target.rideScale = source.rideScale;
				
				// In fillInto each of the five lists is appended to the matching existing list on
				// the message, which must be non-null. Its earlier entries stay in front.
				if(source.mainPropertyId != null) //list
				{
					foreach( int   _listElem in source.mainPropertyId)
					{
						target.mainPropertyId.Add(_listElem);
					}
				}
				
				if(source.mainPropertyValue != null) //list
				{
					foreach( int   _listElem in source.mainPropertyValue)
					{
						target.mainPropertyValue.Add(_listElem);
					}
				}
				
				if(source.factor1 != null) //list
				{
					foreach( float _listElem in source.factor1)
					{
						target.factor1.Add(_listElem);
					}
				}
				
				if(source.factor2 != null) //list
				{
					foreach( float _listElem in source.factor2)
					{
						target.factor2.Add(_listElem);
					}
				}
				
				// A null source list is skipped, so the corresponding message list keeps exactly
				// what it held.
				if(source.formula != null) //list
				{
					foreach( int   _listElem in source.formula)
					{
						target.formula.Add(_listElem);
					}
				}
			}
			
		}

/// <summary>
/// Copies four counters: remaining free draws and free-draw cooldown, one pair for the normal draw
/// and one for the advanced draw.
/// </summary>
public static class PlayerPetDrawUpdateNotifyConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.pet.dto.PlayerPetDrawUpdateNotify target, PlayerPetDrawUpdateNotify source)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				// The four values are assigned in the same order in both directions, with no null
				// handling.
				target.normalRemainFreeTimes = source.normalRemainFreeTimes;
				target.normalFreeCd = source.normalFreeCd;
				target.advanceRemainFreeTimes = source.advanceRemainFreeTimes;
				target.advanceFreeCd = source.advanceFreeCd;
			}
			/// <summary>
			/// 仙宠招财信息
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.pet.dto.PlayerPetDrawUpdateNotify source, PlayerPetDrawUpdateNotify target)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				target.normalRemainFreeTimes = source.normalRemainFreeTimes;
				target.normalFreeCd = source.normalFreeCd;
				target.advanceRemainFreeTimes = source.advanceRemainFreeTimes;
				target.advanceFreeCd = source.advanceFreeCd;
			}
			
		}

/// <summary>
/// Converts one reward-level row for refreshed cycle missions. All nine fields are assigned
/// directly in both directions, and fillInto applies none of the null filtering used for names
/// elsewhere.
/// </summary>
public static class CycleRefreshRewardLevelConverter
		{
			/// <summary>
			/// 刷新任务奖励等级对象
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.mission.data.CycleRefreshRewardLevel target, CycleRefreshRewardLevel source)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				target.id = source.id;
				target.expFactor1 = source.expFactor1;
				target.expFactor2 = source.expFactor2;
				target.sliverFactor1 = source.sliverFactor1;
				target.sliverFactor2 = source.sliverFactor2;
				target.missionId = source.missionId;
				target.level = source.level;
				target.rate = source.rate;
				target.itemConfigId = source.itemConfigId;
			}
			/// <summary>
			/// 刷新任务奖励等级对象
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.mission.data.CycleRefreshRewardLevel source, CycleRefreshRewardLevel target)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				target.id = source.id;
				target.expFactor1 = source.expFactor1;
				target.expFactor2 = source.expFactor2;
				target.sliverFactor1 = source.sliverFactor1;
				target.sliverFactor2 = source.sliverFactor2;
				target.missionId = source.missionId;
				target.level = source.level;
				target.rate = source.rate;
				target.itemConfigId = source.itemConfigId;
			}
			
		}

/// <summary>
/// Converts the refreshed-mission response: a GeneralResponse base, the remaining refresh count,
/// the mission list, and the overCount and rewarded values.
/// </summary>
public static class CycleRefreshMissonDtoConverter
		{
			/// <summary>
			/// 刷新任务
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.mission.dto.CycleRefreshMissonDto target, CycleRefreshMissonDto source)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				// Base response fields are copied only when the message carries
				// parentCycleRefreshMissonDto.
				if(source.parentCycleRefreshMissonDto != null) //common-major
				{
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentCycleRefreshMissonDto);
				}
				target.remainRefreshTimes = source.remainRefreshTimes;
				
				// Each mission goes through PlayerCycleRefreshMissonDtoConverter, which in turn
				// fills its PlayerMissionDto base, so one message of three missions produces three
				// new module objects, each filled at both levels.
				if(source.missions != null) //list
				{
					global::System.Collections.Generic.List<com.obrevel.xy.modules.mission.dto.PlayerCycleRefreshMissonDto> temp = new global::System.Collections.Generic.List<com.obrevel.xy.modules.mission.dto.PlayerCycleRefreshMissonDto>();
					target.missions = temp;
					foreach( PlayerCycleRefreshMissonDto _listElem in source.missions)
					{
						com.obrevel.xy.modules.mission.dto.PlayerCycleRefreshMissonDto _listElem2 = new com.obrevel.xy.modules.mission.dto.PlayerCycleRefreshMissonDto();
						ProtobufConverterNet.PlayerCycleRefreshMissonDtoConverter.fillFrom(_listElem2, _listElem);
						temp.Add(_listElem2);
					}
				}
				else
				{
					global::System.Collections.Generic.List<com.obrevel.xy.modules.mission.dto.PlayerCycleRefreshMissonDto> temp = new global::System.Collections.Generic.List<com.obrevel.xy.modules.mission.dto.PlayerCycleRefreshMissonDto>();
					target.missions = temp;
				}
				// overCount and rewarded are copied after the list, unconditionally.
				target.overCount = source.overCount;
				target.rewarded = source.rewarded;
			}
			/// <summary>
			/// 刷新任务
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.mission.dto.CycleRefreshMissonDto source, CycleRefreshMissonDto target)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				// The base part is created when missing before being filled, so the message always
				// carries it afterwards.
				if(target.parentCycleRefreshMissonDto==null)
					target.parentCycleRefreshMissonDto = new GeneralResponse();
				
					ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentCycleRefreshMissonDto);
				
				target.remainRefreshTimes = source.remainRefreshTimes;
				
				// Missions are appended to the message's existing list, which must already exist.
				// Each entry is a new message object filled from the module mission.
				if(source.missions != null) //list
				{
					foreach( com.obrevel.xy.modules.mission.dto.PlayerCycleRefreshMissonDto _listElem in source.missions)
					{
						PlayerCycleRefreshMissonDto _listElem2 = new PlayerCycleRefreshMissonDto();
						ProtobufConverterNet.PlayerCycleRefreshMissonDtoConverter.fillInto(_listElem, _listElem2);
						target.missions.Add(_listElem2);
					}
				}
				target.overCount = source.overCount;
				target.rewarded = source.rewarded;
			}
			
		}

/// <summary>
/// Converts one refreshed mission held by a player. Its base PlayerMissionDto lives in
/// parentPlayerCycleRefreshMissonDto and is handled by PlayerMissionDtoConverter.
/// </summary>
public static class PlayerCycleRefreshMissonDtoConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.dto.PlayerCycleRefreshMissonDto target, PlayerCycleRefreshMissonDto source)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				// Inherited mission fields are read only when the parent part is present.
				// rewardLevel and orderId are always copied.
				if(source.parentPlayerCycleRefreshMissonDto != null) //common-major
				{
					ProtobufConverterNet.PlayerMissionDtoConverter.fillFrom(target, source.parentPlayerCycleRefreshMissonDto);
				}
				target.rewardLevel = source.rewardLevel;
				target.orderId = source.orderId;
			}
			/// <summary>
			/// 玩家刷新任务
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.mission.dto.PlayerCycleRefreshMissonDto source, PlayerCycleRefreshMissonDto target)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				// The PlayerMissionDto part is created if missing, then filled from the module
				// mission passed as its base type.
				if(target.parentPlayerCycleRefreshMissonDto==null)
					target.parentPlayerCycleRefreshMissonDto = new PlayerMissionDto();
				
					ProtobufConverterNet.PlayerMissionDtoConverter.fillInto(source, target.parentPlayerCycleRefreshMissonDto);
				
				target.rewardLevel = source.rewardLevel;
				target.orderId = source.orderId;
			}
			
		}

/// <summary>
/// Carries the win-streak value only. Both directions copy winStreak after the argument checks.
/// </summary>
public static class ChallengeWinStreakNotifyConverter
		{
			/// <summary>
			/// 连胜更新
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.challenge.dto.ChallengeWinStreakNotify target, ChallengeWinStreakNotify source)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				target.winStreak = source.winStreak;
			}
			/// <summary>
			/// 连胜更新
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.challenge.dto.ChallengeWinStreakNotify source, ChallengeWinStreakNotify target)
			{
				if(source == null) throw new global::System.ArgumentNullException("source == null");
				if(target == null) throw new global::System.ArgumentNullException("target == null");
				target.winStreak = source.winStreak;
			}
			
		}

	}
}

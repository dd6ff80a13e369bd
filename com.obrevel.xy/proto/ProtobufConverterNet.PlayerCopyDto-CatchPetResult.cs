using System;
using System.IO;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class PlayerCopyDtoConverter
		{
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="target">The object to be updated.</param>
			/// <param name="source">The source of the data to populate the target with.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillFrom(com.obrevel.xy.modules.copy.dto.PlayerCopyDto target, PlayerCopyDto source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (source.parentPlayerCopyDto != null)
				{
					// The parent message carries the shared response fields and is optional on the
					// wire; when it is absent those fields on the target are left as they were.
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentPlayerCopyDto);
				}

				target.copyId = source.copyId;
				target.lastTimes = source.lastTimes;
				target.hasPassedBase = source.hasPassedBase;
				target.keepCopyId = source.keepCopyId;
				target.challengeType = source.challengeType;
				target.buyVipChannengeTime = source.buyVipChannengeTime;
				
			}
	
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="source">The source object providing the data.</param>
			/// <param name="target">The target object to be updated.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillInto(com.obrevel.xy.modules.copy.dto.PlayerCopyDto source, PlayerCopyDto target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				// The parent message is created on demand so the shared response fields always
				// have a place to go, and one that already exists is reused and overwritten.
				if (target.parentPlayerCopyDto == null)
				{
					target.parentPlayerCopyDto = new global::com.obrevel.xy.proto.GeneralResponse();
				}
				ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentPlayerCopyDto);

				target.copyId = source.copyId;
				target.lastTimes = source.lastTimes;
				target.hasPassedBase = source.hasPassedBase;
				target.keepCopyId = source.keepCopyId;
				target.challengeType = source.challengeType;
				target.buyVipChannengeTime = source.buyVipChannengeTime;
				
			}
		}
		public static class DebrisItemConverter
		{
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="target">The object to be updated.</param>
			/// <param name="source">The source of the data to populate the target with.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillFrom(com.obrevel.xy.modules.debris.data.DebrisItem target, DebrisItem source)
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
				target.openGrade = source.openGrade;
				  // A missing list becomes a fresh empty list rather than null, so callers can
				  // enumerate it without a null check; an existing list on the target is replaced,
				  // not merged.
				  if (source.debrisId != null)
				  {
				    List<System.Int32> tmp1 = new List<System.Int32>();
				    target.debrisId = tmp1;
				    foreach (var i1 in source.debrisId)
				    {
				      tmp1.Add(i1);
				    }
				  }
				  else
				  {
				    List<System.Int32> tmp2 = new List<System.Int32>();
				    target.debrisId = tmp2;
				  }
				  if (source.debrisRate != null)
				  {
				    List<System.Int32> tmp3 = new List<System.Int32>();
				    target.debrisRate = tmp3;
				    foreach (var i2 in source.debrisRate)
				    {
				      tmp3.Add(i2);
				    }
				  }
				  else
				  {
				    List<System.Int32> tmp4 = new List<System.Int32>();
				    target.debrisRate = tmp4;
				  }
			}
	
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="source">The source object providing the data.</param>
			/// <param name="target">The target object to be updated.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillInto(com.obrevel.xy.modules.debris.data.DebrisItem source, DebrisItem target)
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
				target.openGrade = source.openGrade;
				  // Values are appended to the list already on the target, which is never cleared
				  // here; filling the same target twice doubles its entries.
				  if (source.debrisId != null)
				  {
				    // target.debrisId must already exist, otherwise the Add throws a
				    // NullReferenceException.
				    foreach (int tmp1 in source.debrisId)
				    {
				      target.debrisId.Add(tmp1);
				    }
				  }
				  if (source.debrisRate != null)
				  {
				    foreach (int tmp2 in source.debrisRate)
				    {
				      target.debrisRate.Add(tmp2);
				    }
				  }
			}
		}
		public static class DebrisPvpRewardConverter
		{
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="target">The object to be updated.</param>
			/// <param name="source">The source of the data to populate the target with.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillFrom(com.obrevel.xy.modules.debris.data.DebrisPvpReward target, DebrisPvpReward source)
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
				  // itemId and itemCount are copied as two separate lists with their order kept;
				  // nothing here checks that the two have the same length.
				  if (source.itemId != null)
				  {
				    List<System.Int32> tmp1 = new List<System.Int32>();
				    target.itemId = tmp1;
				    foreach (var i1 in source.itemId)
				    {
				      tmp1.Add(i1);
				    }
				  }
				  else
				  {
				    List<System.Int32> tmp2 = new List<System.Int32>();
				    target.itemId = tmp2;
				  }
				  if (source.itemCount != null)
				  {
				    List<System.Int32> tmp3 = new List<System.Int32>();
				    target.itemCount = tmp3;
				    foreach (var i2 in source.itemCount)
				    {
				      tmp3.Add(i2);
				    }
				  }
				  else
				  {
				    List<System.Int32> tmp4 = new List<System.Int32>();
				    target.itemCount = tmp4;
				  }
				target.playerExp = source.playerExp;
				target.petExp = source.petExp;
				target.silver = source.silver;
			}
	
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="source">The source object providing the data.</param>
			/// <param name="target">The target object to be updated.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillInto(com.obrevel.xy.modules.debris.data.DebrisPvpReward source, DebrisPvpReward target)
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
				  // Both lists are appended to the existing target lists, so each must be non-null
				  // beforehand, and the target should start empty if the two are to stay aligned
				  // index by index.
				  if (source.itemId != null)
				  {
				    foreach (int tmp1 in source.itemId)
				    {
				      target.itemId.Add(tmp1);
				    }
				  }
				  if (source.itemCount != null)
				  {
				    foreach (int tmp2 in source.itemCount)
				    {
				      target.itemCount.Add(tmp2);
				    }
				  }
				target.playerExp = source.playerExp;
				target.petExp = source.petExp;
				target.silver = source.silver;
			}
		}
		public static class DebrisPvpPlayersDtoConverter
		{
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="target">The object to be updated.</param>
			/// <param name="source">The source of the data to populate the target with.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillFrom(com.obrevel.xy.modules.debris.dto.DebrisPvpPlayersDto target, DebrisPvpPlayersDto source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (source.parentDebrisPvpPlayersDto != null)
				{
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentDebrisPvpPlayersDto);
				}

				  // A null player list on the wire becomes an empty list; otherwise the strings
				  // are copied in their original order.
				  if (source.players != null)
				  {
				    List<System.String> tmp1 = new List<System.String>();
				    target.players = tmp1;
				    foreach (var i1 in source.players)
				    {
				      tmp1.Add(i1);
				    }
				  }
				  else
				  {
				    List<System.String> tmp2 = new List<System.String>();
				    target.players = tmp2;
				  }
			}
	
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="source">The source object providing the data.</param>
			/// <param name="target">The target object to be updated.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillInto(com.obrevel.xy.modules.debris.dto.DebrisPvpPlayersDto source, DebrisPvpPlayersDto target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (target.parentDebrisPvpPlayersDto == null)
				{
					target.parentDebrisPvpPlayersDto = new global::com.obrevel.xy.proto.GeneralResponse();
				}
				ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentDebrisPvpPlayersDto);

				  // Names are appended to the target's existing players list, which must not be
				  // null.
				  if (source.players != null)
				  {
				    foreach (string tmp1 in source.players)
				    {
				      target.players.Add(tmp1);
				    }
				  }
			}
		}
		public static class PlayerDebrisDtoConverter
		{
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="target">The object to be updated.</param>
			/// <param name="source">The source of the data to populate the target with.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillFrom(com.obrevel.xy.modules.debris.dto.PlayerDebrisDto target, PlayerDebrisDto source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (source.parentPlayerDebrisDto != null)
				{
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentPlayerDebrisDto);
				}

				target.lastPvpTimes = source.lastPvpTimes;
				  if (source.debris != null)
				  {
				    List<System.String> tmp1 = new List<System.String>();
				    target.debris = tmp1;
				    foreach (var i1 in source.debris)
				    {
				      tmp1.Add(i1);
				    }
				  }
				  else
				  {
				    List<System.String> tmp2 = new List<System.String>();
				    target.debris = tmp2;
				  }
			}
	
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="source">The source object providing the data.</param>
			/// <param name="target">The target object to be updated.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillInto(com.obrevel.xy.modules.debris.dto.PlayerDebrisDto source, PlayerDebrisDto target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (target.parentPlayerDebrisDto == null)
				{
					target.parentPlayerDebrisDto = new global::com.obrevel.xy.proto.GeneralResponse();
				}
				ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentPlayerDebrisDto);

				target.lastPvpTimes = source.lastPvpTimes;
				  // Appends to the target's debris list, which must already exist; earlier
				  // contents are kept.
				  if (source.debris != null)
				  {
				    foreach (string tmp1 in source.debris)
				    {
				      target.debris.Add(tmp1);
				    }
				  }
			}
		}
		public static class EscortToolsConverter
		{
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="target">The object to be updated.</param>
			/// <param name="source">The source of the data to populate the target with.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillFrom(com.obrevel.xy.modules.escort.data.EscortTools target, EscortTools source)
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
				target.name = source.name;
				target.icon = source.icon;
				target.model = source.model;
				target.successRate = source.successRate;
				target.failAddRate = source.failAddRate;
				target.excortTime = source.excortTime;
				target.rewardItemsId = source.rewardItemsId;
				target.specialAddRate = source.specialAddRate;
				target.order = source.order;
				target.deBuffTime = source.deBuffTime;
				target.buffTime = source.buffTime;
				target.sliverFactor1 = source.sliverFactor1;
				target.sliverFactor2 = source.sliverFactor2;
				target.expFactor1 = source.expFactor1;
				target.expFactor2 = source.expFactor2;
				target.robSilverRate = source.robSilverRate;
				target.robExpRate = source.robExpRate;
				target.beRobSilverRate = source.beRobSilverRate;
				target.beRobExpRate = source.beRobExpRate;
				target.copper = source.copper;
				target.robPoint = source.robPoint;
				target.point = source.point;
				
			}
	
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="source">The source object providing the data.</param>
			/// <param name="target">The target object to be updated.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillInto(com.obrevel.xy.modules.escort.data.EscortTools source, EscortTools target)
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
				// Null strings are skipped, so the target keeps its previous value for these
				// fields; fillFrom copies them straight across, nulls included.
				if (source.name != null)
				{
					target.name = source.name;
				}
				if (source.icon != null)
				{
					target.icon = source.icon;
				}
				if (source.model != null)
				{
					target.model = source.model;
				}
				target.successRate = source.successRate;
				target.failAddRate = source.failAddRate;
				target.excortTime = source.excortTime;
				target.rewardItemsId = source.rewardItemsId;
				target.specialAddRate = source.specialAddRate;
				target.order = source.order;
				target.deBuffTime = source.deBuffTime;
				target.buffTime = source.buffTime;
				target.sliverFactor1 = source.sliverFactor1;
				target.sliverFactor2 = source.sliverFactor2;
				target.expFactor1 = source.expFactor1;
				target.expFactor2 = source.expFactor2;
				target.robSilverRate = source.robSilverRate;
				target.robExpRate = source.robExpRate;
				target.beRobSilverRate = source.beRobSilverRate;
				target.beRobExpRate = source.beRobExpRate;
				target.copper = source.copper;
				target.robPoint = source.robPoint;
				target.point = source.point;
				
			}
		}
		public static class EscortDtoConverter
		{
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="target">The object to be updated.</param>
			/// <param name="source">The source of the data to populate the target with.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillFrom(com.obrevel.xy.modules.escort.dto.EscortDto target, EscortDto source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (source.parentEscortDto != null)
				{
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentEscortDto);
				}

				target.toolIds = source.toolIds;
				target.failAddRate = source.failAddRate;
				target.lastEscortTimes = source.lastEscortTimes;
				target.lastRobTimes = source.lastRobTimes;
				target.beRobAmount = source.beRobAmount;
				
			}
	
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="source">The source object providing the data.</param>
			/// <param name="target">The target object to be updated.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillInto(com.obrevel.xy.modules.escort.dto.EscortDto source, EscortDto target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (target.parentEscortDto == null)
				{
					target.parentEscortDto = new global::com.obrevel.xy.proto.GeneralResponse();
				}
				ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentEscortDto);

				target.toolIds = source.toolIds;
				target.failAddRate = source.failAddRate;
				target.lastEscortTimes = source.lastEscortTimes;
				target.lastRobTimes = source.lastRobTimes;
				target.beRobAmount = source.beRobAmount;
				
			}
		}
		public static class EscortResultDtoConverter
		{
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="target">The object to be updated.</param>
			/// <param name="source">The source of the data to populate the target with.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillFrom(com.obrevel.xy.modules.escort.dto.EscortResultDto target, EscortResultDto source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (source.parentEscortResultDto != null)
				{
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentEscortResultDto);
				}

				target.success = source.success;
				  // Each item becomes a new object filled by ItemDtoConverter, so the target does
				  // not share item instances with the source.
				  if (source.items != null)
				  {
				    List<com.obrevel.xy.modules.player.dto.ItemDto> tmp1 = new List<com.obrevel.xy.modules.player.dto.ItemDto>();
				    target.items = tmp1;
				    foreach (var i1 in source.items)
				    {
				      com.obrevel.xy.modules.player.dto.ItemDto tmp2 = new com.obrevel.xy.modules.player.dto.ItemDto();
				      com.obrevel.xy.proto.ProtobufConverterNet.ItemDtoConverter.fillFrom(tmp2, i1);
				      tmp1.Add(tmp2);
				    }
				  }
				  else
				  {
				    List<com.obrevel.xy.modules.player.dto.ItemDto> tmp3 = new List<com.obrevel.xy.modules.player.dto.ItemDto>();
				    target.items = tmp3;
				  }
			}
	
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="source">The source object providing the data.</param>
			/// <param name="target">The target object to be updated.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillInto(com.obrevel.xy.modules.escort.dto.EscortResultDto source, EscortResultDto target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (target.parentEscortResultDto == null)
				{
					target.parentEscortResultDto = new global::com.obrevel.xy.proto.GeneralResponse();
				}
				ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentEscortResultDto);

				target.success = source.success;
				  // Converted items are appended to the target's items list, which must not be
				  // null and is not cleared first.
				  if (source.items != null)
				  {
				    foreach (com.obrevel.xy.modules.player.dto.ItemDto tmp1 in source.items)
				    {
				        global::com.obrevel.xy.proto.ItemDto tmp2 = new global::com.obrevel.xy.proto.ItemDto();
				        ProtobufConverterNet.ItemDtoConverter.fillInto(tmp1, tmp2);
				        target.items.Add(tmp2);
				    }
				  }
			}
		}
		public static class FriendRelationDtoConverter
		{
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="target">The object to be updated.</param>
			/// <param name="source">The source of the data to populate the target with.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillFrom(com.obrevel.xy.modules.friend.dto.FriendRelationDto target, FriendRelationDto source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (source.parentFriendRelationDto != null)
				{
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentFriendRelationDto);
				}

				  // When the nested player or lineup is absent, the target's existing reference is
				  // left untouched rather than set to null.
				  if (source.player != null)
				  {
				    com.obrevel.xy.modules.player.dto.ShortXYPlayerDto tmp1 = new com.obrevel.xy.modules.player.dto.ShortXYPlayerDto();
				    com.obrevel.xy.proto.ProtobufConverterNet.ShortXYPlayerDtoConverter.fillFrom(tmp1, source.player);
				    target.player = tmp1;
				  }
				target.createTime = source.createTime;
				  if (source.shortLineupDto != null)
				  {
				    com.obrevel.xy.modules.pet.dto.ShortLineupDto tmp1 = new com.obrevel.xy.modules.pet.dto.ShortLineupDto();
				    com.obrevel.xy.proto.ProtobufConverterNet.ShortLineupDtoConverter.fillFrom(tmp1, source.shortLineupDto);
				    target.shortLineupDto = tmp1;
				  }
			}
	
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="source">The source object providing the data.</param>
			/// <param name="target">The target object to be updated.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillInto(com.obrevel.xy.modules.friend.dto.FriendRelationDto source, FriendRelationDto target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (target.parentFriendRelationDto == null)
				{
					target.parentFriendRelationDto = new global::com.obrevel.xy.proto.GeneralResponse();
				}
				ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentFriendRelationDto);

				  // A nested object is only built when the source has one; otherwise the target
				  // field keeps whatever it held before.
				  if (source.player != null)
				  {
				      global::com.obrevel.xy.proto.ShortXYPlayerDto tmp1 = new global::com.obrevel.xy.proto.ShortXYPlayerDto();
				      ProtobufConverterNet.ShortXYPlayerDtoConverter.fillInto(source.player, tmp1);
				      target.player = tmp1;
				  }
				target.createTime = source.createTime;
				  if (source.shortLineupDto != null)
				  {
				      global::com.obrevel.xy.proto.ShortLineupDto tmp1 = new global::com.obrevel.xy.proto.ShortLineupDto();
				      ProtobufConverterNet.ShortLineupDtoConverter.fillInto(source.shortLineupDto, tmp1);
				      target.shortLineupDto = tmp1;
				  }
			}
		}
		public static class FriendRemoveNotifyConverter
		{
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="target">The object to be updated.</param>
			/// <param name="source">The source of the data to populate the target with.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillFrom(com.obrevel.xy.modules.friend.dto.FriendRemoveNotify target, FriendRemoveNotify source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}

				target.friendId = source.friendId;
			}
	
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="source">The source object providing the data.</param>
			/// <param name="target">The target object to be updated.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillInto(com.obrevel.xy.modules.friend.dto.FriendRemoveNotify source, FriendRemoveNotify target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}

				// Skipping null leaves the target's previous friendId in place; in the other
				// direction fillFrom copies a null straight through.
				if (source.friendId != null)
				{
					target.friendId = source.friendId;
				}
			}
		}
		public static class PlayerFriendDtoConverter
		{
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="target">The object to be updated.</param>
			/// <param name="source">The source of the data to populate the target with.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillFrom(com.obrevel.xy.modules.friend.dto.PlayerFriendDto target, PlayerFriendDto source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (source.parentPlayerFriendDto != null)
				{
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentPlayerFriendDto);
				}

				  if (source.friendRelations != null)
				  {
				    List<com.obrevel.xy.modules.friend.dto.FriendRelationDto> tmp1 = new List<com.obrevel.xy.modules.friend.dto.FriendRelationDto>();
				    target.friendRelations = tmp1;
				    // Each relation is converted through FriendRelationDtoConverter, so null
				    // nested player or lineup data inside a relation is handled there.
				    foreach (var i1 in source.friendRelations)
				    {
				      com.obrevel.xy.modules.friend.dto.FriendRelationDto tmp2 = new com.obrevel.xy.modules.friend.dto.FriendRelationDto();
				      com.obrevel.xy.proto.ProtobufConverterNet.FriendRelationDtoConverter.fillFrom(tmp2, i1);
				      tmp1.Add(tmp2);
				    }
				  }
				  else
				  {
				    List<com.obrevel.xy.modules.friend.dto.FriendRelationDto> tmp3 = new List<com.obrevel.xy.modules.friend.dto.FriendRelationDto>();
				    target.friendRelations = tmp3;
				  }
			}
	
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="source">The source object providing the data.</param>
			/// <param name="target">The target object to be updated.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillInto(com.obrevel.xy.modules.friend.dto.PlayerFriendDto source, PlayerFriendDto target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (target.parentPlayerFriendDto == null)
				{
					target.parentPlayerFriendDto = new global::com.obrevel.xy.proto.GeneralResponse();
				}
				ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentPlayerFriendDto);

				  if (source.friendRelations != null)
				  {
				    // Converted relations are appended to target.friendRelations, which must
				    // already exist and is not cleared.
				    foreach (com.obrevel.xy.modules.friend.dto.FriendRelationDto tmp1 in source.friendRelations)
				    {
				        global::com.obrevel.xy.proto.FriendRelationDto tmp2 = new global::com.obrevel.xy.proto.FriendRelationDto();
				        ProtobufConverterNet.FriendRelationDtoConverter.fillInto(tmp1, tmp2);
				        target.friendRelations.Add(tmp2);
				    }
				  }
			}
		}
		public static class GameActionSelectConverter
		{
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="target">The object to be updated.</param>
			/// <param name="source">The source of the data to populate the target with.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillFrom(com.obrevel.xy.modules.game.data.GameActionSelect target, GameActionSelect source)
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
				target.description = source.description;
			}
	
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="source">The source object providing the data.</param>
			/// <param name="target">The target object to be updated.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillInto(com.obrevel.xy.modules.game.data.GameActionSelect source, GameActionSelect target)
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
				// A null description is skipped and the target keeps its old text; fillFrom copies
				// null straight through instead.
				if (source.description != null)
				{
					target.description = source.description;
				}
			}
		}
		public static class GameAiConverter
		{
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="target">The object to be updated.</param>
			/// <param name="source">The source of the data to populate the target with.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillFrom(com.obrevel.xy.modules.game.data.GameAi target, GameAi source)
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
				target.name = source.name;
				target.description = source.description;
				target.actionSelectId = source.actionSelectId;
				target.targetSelectId = source.targetSelectId;
				target.petAiable = source.petAiable;
			}
	
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="source">The source object providing the data.</param>
			/// <param name="target">The target object to be updated.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillInto(com.obrevel.xy.modules.game.data.GameAi source, GameAi target)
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
				// Null name or description leaves the target's previous value; the integer and
				// flag fields are always overwritten.
				if (source.name != null)
				{
					target.name = source.name;
				}
				if (source.description != null)
				{
					target.description = source.description;
				}
				target.actionSelectId = source.actionSelectId;
				target.targetSelectId = source.targetSelectId;
				target.petAiable = source.petAiable;
			}
		}
		public static class GameMapConverter
		{
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="target">The object to be updated.</param>
			/// <param name="source">The source of the data to populate the target with.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillFrom(com.obrevel.xy.modules.game.data.GameMap target, GameMap source)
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
				target.description = source.description;
			}
	
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="source">The source object providing the data.</param>
			/// <param name="target">The target object to be updated.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillInto(com.obrevel.xy.modules.game.data.GameMap source, GameMap target)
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
				if (source.description != null)
				{
					target.description = source.description;
				}
			}
		}
		public static class GameTargetSelectConverter
		{
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="target">The object to be updated.</param>
			/// <param name="source">The source of the data to populate the target with.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillFrom(com.obrevel.xy.modules.game.data.GameTargetSelect target, GameTargetSelect source)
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
				target.description = source.description;
			}
	
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="source">The source object providing the data.</param>
			/// <param name="target">The target object to be updated.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillInto(com.obrevel.xy.modules.game.data.GameTargetSelect source, GameTargetSelect target)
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
				if (source.description != null)
				{
					target.description = source.description;
				}
			}
		}
		public static class AbsorbStateConverter
		{
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="target">The object to be updated.</param>
			/// <param name="source">The source of the data to populate the target with.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillFrom(com.obrevel.xy.modules.game.dto.AbsorbState target, AbsorbState source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				// The parent GameVideoTargetState part holds the shared target-state fields; when
				// it is absent those fields on the target stay unchanged.
				if (source.parentAbsorbState != null)
				{
					ProtobufConverterNet.GameVideoTargetStateConverter.fillFrom(target, source.parentAbsorbState);
				}

				target.hp = source.hp;
				target.mp = source.mp;
			}
	
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="source">The source object providing the data.</param>
			/// <param name="target">The target object to be updated.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillInto(com.obrevel.xy.modules.game.dto.AbsorbState source, AbsorbState target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				// Every battle state is sent with a parent GameVideoTargetState message, created
				// here if needed, so the shared fields are always written.
				if (target.parentAbsorbState == null)
				{
					target.parentAbsorbState = new global::com.obrevel.xy.proto.GameVideoTargetState();
				}
				ProtobufConverterNet.GameVideoTargetStateConverter.fillInto(source, target.parentAbsorbState);

				target.hp = source.hp;
				target.mp = source.mp;
			}
		}
		public static class ActionStateConverter
		{
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="target">The object to be updated.</param>
			/// <param name="source">The source of the data to populate the target with.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillFrom(com.obrevel.xy.modules.game.dto.ActionState target, ActionState source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (source.parentActionState != null)
				{
					ProtobufConverterNet.GameVideoTargetStateConverter.fillFrom(target, source.parentActionState);
				}

				target.hp = source.hp;
				target.block = source.block;
				target.cirt = source.cirt;
				target.mp = source.mp;
			}
	
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="source">The source object providing the data.</param>
			/// <param name="target">The target object to be updated.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillInto(com.obrevel.xy.modules.game.dto.ActionState source, ActionState target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (target.parentActionState == null)
				{
					target.parentActionState = new global::com.obrevel.xy.proto.GameVideoTargetState();
				}
				ProtobufConverterNet.GameVideoTargetStateConverter.fillInto(source, target.parentActionState);

				target.hp = source.hp;
				target.block = source.block;
				target.cirt = source.cirt;
				target.mp = source.mp;
			}
		}
		public static class BatterActionStateConverter
		{
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="target">The object to be updated.</param>
			/// <param name="source">The source of the data to populate the target with.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillFrom(com.obrevel.xy.modules.game.dto.BatterActionState target, BatterActionState source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (source.parentBatterActionState != null)
				{
					ProtobufConverterNet.GameVideoTargetStateConverter.fillFrom(target, source.parentBatterActionState);
				}

				  if (source.allTargetState != null)
				  {
				    List<com.obrevel.xy.modules.game.dto.GameVideoTargetState> tmp1 = new List<com.obrevel.xy.modules.game.dto.GameVideoTargetState>();
				    target.allTargetState = tmp1;
				    foreach (var i1 in source.allTargetState)
				    {
				      // Each wrapped entry carries a type id and its serialized bytes; the type id
				      // picks the concrete subclass, so the list can hold any mix of
				      // GameVideoTargetState subtypes.
				      object tmp2 = ProtobufUtilsNet.parseFrom(i1.message_type_id, i1.message_data);
				      // An entry that fails to parse, or parses to a type outside the
				      // GameVideoTargetState hierarchy, aborts the whole conversion with an
				      // IOException, and target.allTargetState is then left holding only the
				      // entries added so far.
				      if ((tmp2 == null) || !(tmp2 is com.obrevel.xy.modules.game.dto.GameVideoTargetState))
				      {
				        throw new IOException("parse data error");
				      }
				      tmp1.Add((com.obrevel.xy.modules.game.dto.GameVideoTargetState)tmp2);
				    }
				  }
				  else
				  {
				    List<com.obrevel.xy.modules.game.dto.GameVideoTargetState> tmp3 = new List<com.obrevel.xy.modules.game.dto.GameVideoTargetState>();
				    target.allTargetState = tmp3;
				  }
			}
	
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="source">The source object providing the data.</param>
			/// <param name="target">The target object to be updated.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillInto(com.obrevel.xy.modules.game.dto.BatterActionState source, BatterActionState target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (target.parentBatterActionState == null)
				{
					target.parentBatterActionState = new global::com.obrevel.xy.proto.GameVideoTargetState();
				}
				ProtobufConverterNet.GameVideoTargetStateConverter.fillInto(source, target.parentBatterActionState);

				  if (source.allTargetState != null)
				  {
				    // Entries are appended to whatever target.allTargetState already holds, so a
				    // reused target grows on every call.
				    foreach (com.obrevel.xy.modules.game.dto.GameVideoTargetState tmp1 in source.allTargetState)
				    {
				        // Each state is wrapped with its concrete type id so the receiving side
				        // can rebuild the right subclass; a null result aborts the conversion with
				        // an IOException after earlier entries have already been appended.
				        com.obrevel.xy.proto.GameObjectTypedMessage tmp2 = ProtobufUtilsNet.packInto(tmp1);
				        if (tmp2 == null)
				        {
				          throw new IOException("pack data error");
				        }
				        target.allTargetState.Add(tmp2);
				    }
				  }
			}
		}
		public static class BufferClearStateConverter
		{
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="target">The object to be updated.</param>
			/// <param name="source">The source of the data to populate the target with.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillFrom(com.obrevel.xy.modules.game.dto.BufferClearState target, BufferClearState source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				// This state adds no fields of its own; only the shared target-state part is
				// copied.
				if (source.parentBufferClearState != null)
				{
					ProtobufConverterNet.GameVideoTargetStateConverter.fillFrom(target, source.parentBufferClearState);
				}

			}
	
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="source">The source object providing the data.</param>
			/// <param name="target">The target object to be updated.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillInto(com.obrevel.xy.modules.game.dto.BufferClearState source, BufferClearState target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				// There are no fields of its own to pack; the call only guarantees the parent part
				// exists and is filled.
				if (target.parentBufferClearState == null)
				{
					target.parentBufferClearState = new global::com.obrevel.xy.proto.GameVideoTargetState();
				}
				ProtobufConverterNet.GameVideoTargetStateConverter.fillInto(source, target.parentBufferClearState);

			}
		}
		public static class BufferRemoveStateConverter
		{
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="target">The object to be updated.</param>
			/// <param name="source">The source of the data to populate the target with.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillFrom(com.obrevel.xy.modules.game.dto.BufferRemoveState target, BufferRemoveState source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (source.parentBufferRemoveState != null)
				{
					ProtobufConverterNet.GameVideoTargetStateConverter.fillFrom(target, source.parentBufferRemoveState);
				}

				  // A missing buff id list becomes an empty list so the result is never null.
				  if (source.buffId != null)
				  {
				    List<System.Int32> tmp1 = new List<System.Int32>();
				    target.buffId = tmp1;
				    foreach (var i1 in source.buffId)
				    {
				      tmp1.Add(i1);
				    }
				  }
				  else
				  {
				    List<System.Int32> tmp2 = new List<System.Int32>();
				    target.buffId = tmp2;
				  }
			}
	
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="source">The source object providing the data.</param>
			/// <param name="target">The target object to be updated.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillInto(com.obrevel.xy.modules.game.dto.BufferRemoveState source, BufferRemoveState target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (target.parentBufferRemoveState == null)
				{
					target.parentBufferRemoveState = new global::com.obrevel.xy.proto.GameVideoTargetState();
				}
				ProtobufConverterNet.GameVideoTargetStateConverter.fillInto(source, target.parentBufferRemoveState);

				  // Buff ids are appended to the target's existing list, which must not be null.
				  if (source.buffId != null)
				  {
				    foreach (int tmp1 in source.buffId)
				    {
				      target.buffId.Add(tmp1);
				    }
				  }
			}
		}
		public static class CatchPetResultConverter
		{
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="target">The object to be updated.</param>
			/// <param name="source">The source of the data to populate the target with.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillFrom(com.obrevel.xy.modules.game.dto.CatchPetResult target, CatchPetResult source)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (source.parentCatchPetResult != null)
				{
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentCatchPetResult);
				}

				target.success = source.success;
				target.petId = source.petId;
				target.id = source.id;
			}
	
			/// <summary>
			/// Populates the specified target with data from the specified source object.
			/// Assumes that any fields that *can* be null are *not* null.
			/// </summary>
			/// <param name="source">The source object providing the data.</param>
			/// <param name="target">The target object to be updated.</param>
			/// <exception cref="System.ArgumentNullException">Either argument is <code>null</code>.</exception>
			public static void fillInto(com.obrevel.xy.modules.game.dto.CatchPetResult source, CatchPetResult target)
			{
				if (source == null)
				{
					throw new System.ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new System.ArgumentNullException("target == null");
				}
				if (target.parentCatchPetResult == null)
				{
					target.parentCatchPetResult = new global::com.obrevel.xy.proto.GeneralResponse();
				}
				ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentCatchPetResult);

				target.success = source.success;
				target.petId = source.petId;
				// Only id is null-guarded; when it is null the target keeps its previous id, while
				// success and petId are always overwritten.
				if (source.id != null)
				{
					target.id = source.id;
				}
			}
		}
	}
}

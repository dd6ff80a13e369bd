/*
 * Converts guild, mail and mission-condition objects between the domain classes under
 * com.obrevel.xy.modules and the unqualified proto-side classes, with one static converter class
 * per type. Each converter pairs fillFrom(target, source), which copies a proto-side object into a
 * domain object, with fillInto(source, target), which copies the other way. A base class on the
 * domain side appears on the proto side as a parentX field. The converters therefore call the base
 * type's converter first, and they turn nested objects and list elements into new objects through
 * the matching converter. fillFrom copies fields as they are and rebuilds every list. fillInto
 * wraps many fields in a null check and appends to lists the target already holds.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
    public partial class ProtobufConverterNet
    {
		public static partial class GuildUpGradeConverter
		{
			/// <summary>
			/// Copies a guild upgrade record from the data class into its proto-side counterpart.
			/// id, capacity and consumeGuildAssets are always overwritten. attachEffect and
			/// channelMsg are written only when the source holds a value, so a null there keeps
			/// whatever the target already had.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.guild.data.GuildUpGrade source, GuildUpGrade target)
			{
				// Both arguments are checked before any field is written, so a call that throws
				// here leaves the target unchanged.
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id ;
				target.capacity = source.capacity ;
				if(source.attachEffect != null)
				{
					target.attachEffect = source.attachEffect ;
				}
				target.consumeGuildAssets = source.consumeGuildAssets ;
				if(source.channelMsg != null)
				{
					target.channelMsg = source.channelMsg ;
				}
			}
		}
		/// <summary>
		/// Converts a notify object carrying a guildId and one nested player record, which goes
		/// through GuildPlayerDtoConverter.
		/// </summary>
		public static class GuildAddPlayerNotifyConverter
		{
			/// <summary>
			/// A null newPlayerDto in the source leaves target.newPlayerDto as it was. A non-null
			/// one is converted into a freshly created domain GuildPlayerDto, so the target gets a
			/// new object rather than a reference into the proto-side object.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.guild.dto.GuildAddPlayerNotify target, GuildAddPlayerNotify source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if(source.newPlayerDto != null)
				{
					var __targetNewPlayerDto = new com.obrevel.xy.modules.guild.dto.GuildPlayerDto();
					GuildPlayerDtoConverter.fillFrom(__targetNewPlayerDto, source.newPlayerDto);
					target.newPlayerDto = __targetNewPlayerDto ;
				}
				// guildId is copied even when null, whereas fillInto below keeps the target's
				// guildId in that case.
				target.guildId = source.guildId ;
			}
			/// <summary>
			/// Mirrors fillFrom: it builds a new proto-side GuildPlayerDto for a non-null player
			/// and writes guildId only when it is non-null.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.guild.dto.GuildAddPlayerNotify source, GuildAddPlayerNotify target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if(source.newPlayerDto != null)
				{
					var __targetNewPlayerDto = new GuildPlayerDto();
					GuildPlayerDtoConverter.fillInto(source.newPlayerDto, __targetNewPlayerDto);
					target.newPlayerDto = __targetNewPlayerDto ;
				}
				if(source.guildId != null)
				{
					target.guildId = source.guildId ;
				}
			}
		}
		/// <summary>
		/// Converts one entry of a guild's approvalPlayers list; GuildDtoConverter calls it once
		/// per element in both directions.
		/// </summary>
		public static class GuildApprovalPlayerDtoConverter
		{
			/// <summary>
			/// The proto side keeps its GeneralResponse part in parentGuildApprovalPlayerDto. The
			/// domain target itself is handed to GeneralResponseConverter, so those inherited
			/// fields land on the same object. If the proto side has no parent part, the target's
			/// inherited fields are left untouched.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.guild.dto.GuildApprovalPlayerDto target, GuildApprovalPlayerDto source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if(source.parentGuildApprovalPlayerDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentGuildApprovalPlayerDto);
				}
				target.playerId = source.playerId ;
				target.nickName = source.nickName ;
				target.grade = source.grade ;
				target.approvalTime = source.approvalTime ;
			}
			public static void fillInto(com.obrevel.xy.modules.guild.dto.GuildApprovalPlayerDto source, GuildApprovalPlayerDto target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The parent part is created on demand, or reused and overwritten in place if it
				// exists, and is then always filled. After fillInto the target therefore carries a
				// non-null parentGuildApprovalPlayerDto even when the inherited fields hold only
				// defaults.
				if(target.parentGuildApprovalPlayerDto == null)
				{
					target.parentGuildApprovalPlayerDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentGuildApprovalPlayerDto);
				if(source.playerId != null)
				{
					target.playerId = source.playerId ;
				}
				if(source.nickName != null)
				{
					target.nickName = source.nickName ;
				}
				// grade and approvalTime are copied without a null check in both directions.
				target.grade = source.grade ;
				target.approvalTime = source.approvalTime ;
			}
		}
		/// <summary>
		/// Converts the guild summary fields and also serves as the base-part converter for
		/// GuildDtoConverter, so every GuildDto passes through here before its own lists are
		/// handled.
		/// </summary>
		public static class GuildBaseDtoConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.guild.dto.GuildBaseDto target, GuildBaseDto source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The GeneralResponse part is read from parentGuildBaseDto only when it is
				// present, and written onto the same target.
				if(source.parentGuildBaseDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentGuildBaseDto);
				}
				// All ten fields are assigned unconditionally, so a null guildName, bossNickName
				// or notice on the proto side becomes null on the domain object.
				target.guildId = source.guildId ;
				target.guildName = source.guildName ;
				target.grade = source.grade ;
				target.rank = source.rank ;
				target.bossId = source.bossId ;
				target.bossNickName = source.bossNickName ;
				target.capacity = source.capacity ;
				target.assets = source.assets ;
				target.notice = source.notice ;
				target.guildSceneId = source.guildSceneId ;
			}
			public static void fillInto(com.obrevel.xy.modules.guild.dto.GuildBaseDto source, GuildBaseDto target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Creates the GeneralResponse part on demand. GuildDtoConverter.fillInto relies on
				// this, because the GuildBaseDto it passes in may be new and still have a null
				// parent.
				if(target.parentGuildBaseDto == null)
				{
					target.parentGuildBaseDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentGuildBaseDto);
				// Only guildId, guildName, bossId, bossNickName and notice are null-guarded;
				// grade, rank, capacity, assets and guildSceneId are always overwritten.
				if(source.guildId != null)
				{
					target.guildId = source.guildId ;
				}
				if(source.guildName != null)
				{
					target.guildName = source.guildName ;
				}
				target.grade = source.grade ;
				target.rank = source.rank ;
				if(source.bossId != null)
				{
					target.bossId = source.bossId ;
				}
				if(source.bossNickName != null)
				{
					target.bossNickName = source.bossNickName ;
				}
				target.capacity = source.capacity ;
				target.assets = source.assets ;
				if(source.notice != null)
				{
					target.notice = source.notice ;
				}
				target.guildSceneId = source.guildSceneId ;
			}
		}
		/// <summary>
		/// Converts a full guild: the GuildBaseDto part plus five lists (players, approvalPlayers,
		/// alliances, approvalAlliances and applyAllianceIds), each element going through its own
		/// converter.
		/// </summary>
		public static class GuildDtoConverter
		{
			/// <summary>
			/// The domain target is passed to GuildBaseDtoConverter, which passes it on to
			/// GeneralResponseConverter, so one call fills three levels of fields on a single
			/// object. When parentGuildDto and its parentGuildBaseDto are both set, the response
			/// fields, the summary fields and the lists all end up on target.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.guild.dto.GuildDto target, GuildDto source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if(source.parentGuildDto != null)
				{
					GuildBaseDtoConverter.fillFrom(target, source.parentGuildDto);
				}
				// Each list on the target is replaced by a new one, never appended to. A source
				// with 3 players yields a target list of exactly 3 converted entries even if
				// target.players held 5 before. A null source list yields an empty list rather
				// than null.
				if(source.players != null)
				{
					var __targetPlayers = new List<com.obrevel.xy.modules.guild.dto.GuildPlayerDto>();
					target.players = __targetPlayers;
					// Elements are converted in source order into new domain objects. A null
					// element reaches GuildPlayerDtoConverter.fillFrom and raises
					// ArgumentNullException, and the lists already assigned keep the entries added
					// so far.
					foreach(var i in source.players)
					{
						var __tempPlayers = new com.obrevel.xy.modules.guild.dto.GuildPlayerDto();
						GuildPlayerDtoConverter.fillFrom(__tempPlayers, i);
						__targetPlayers.Add(__tempPlayers);
					}
				}
				else
				{
					var __targetPlayers = new List<com.obrevel.xy.modules.guild.dto.GuildPlayerDto>();
					target.players = __targetPlayers;
				}
				if(source.approvalPlayers != null)
				{
					var __targetApprovalPlayers = new List<com.obrevel.xy.modules.guild.dto.GuildApprovalPlayerDto>();
					target.approvalPlayers = __targetApprovalPlayers;
					foreach(var i in source.approvalPlayers)
					{
						var __tempApprovalPlayers = new com.obrevel.xy.modules.guild.dto.GuildApprovalPlayerDto();
						GuildApprovalPlayerDtoConverter.fillFrom(__tempApprovalPlayers, i);
						__targetApprovalPlayers.Add(__tempApprovalPlayers);
					}
				}
				else
				{
					var __targetApprovalPlayers = new List<com.obrevel.xy.modules.guild.dto.GuildApprovalPlayerDto>();
					target.approvalPlayers = __targetApprovalPlayers;
				}
				if(source.alliances != null)
				{
					var __targetAlliances = new List<com.obrevel.xy.modules.guild.dto.SimpleGuildDto>();
					target.alliances = __targetAlliances;
					foreach(var i in source.alliances)
					{
						var __tempAlliances = new com.obrevel.xy.modules.guild.dto.SimpleGuildDto();
						SimpleGuildDtoConverter.fillFrom(__tempAlliances, i);
						__targetAlliances.Add(__tempAlliances);
					}
				}
				else
				{
					var __targetAlliances = new List<com.obrevel.xy.modules.guild.dto.SimpleGuildDto>();
					target.alliances = __targetAlliances;
				}
				if(source.approvalAlliances != null)
				{
					var __targetApprovalAlliances = new List<com.obrevel.xy.modules.guild.dto.SimpleGuildDto>();
					target.approvalAlliances = __targetApprovalAlliances;
					foreach(var i in source.approvalAlliances)
					{
						var __tempApprovalAlliances = new com.obrevel.xy.modules.guild.dto.SimpleGuildDto();
						SimpleGuildDtoConverter.fillFrom(__tempApprovalAlliances, i);
						__targetApprovalAlliances.Add(__tempApprovalAlliances);
					}
				}
				else
				{
					var __targetApprovalAlliances = new List<com.obrevel.xy.modules.guild.dto.SimpleGuildDto>();
					target.approvalAlliances = __targetApprovalAlliances;
				}
				// applyAllianceIds holds plain long values, so each is copied by value; the new
				// long() start value is replaced by the element at once.
				if(source.applyAllianceIds != null)
				{
					var __targetApplyAllianceIds = new List<long>();
					target.applyAllianceIds = __targetApplyAllianceIds;
					foreach(var i in source.applyAllianceIds)
					{
						var __tempApplyAllianceIds = new long();
						__tempApplyAllianceIds = i;
						__targetApplyAllianceIds.Add(__tempApplyAllianceIds);
					}
				}
				else
				{
					var __targetApplyAllianceIds = new List<long>();
					target.applyAllianceIds = __targetApplyAllianceIds;
				}
			}
			/// <summary>
			/// Appends instead of replacing: each target list must already exist, and its current
			/// contents stay ahead of the new elements. Calling this twice with 2 alliances leaves
			/// 4 entries in target.alliances, and a null source list adds nothing.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.guild.dto.GuildDto source, GuildDto target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The base part is created on demand and filled before any list. This gives two
				// nested levels on the proto side: parentGuildDto for the summary fields and,
				// inside it, parentGuildBaseDto for the response fields.
				if(target.parentGuildDto == null)
				{
					target.parentGuildDto = new GuildBaseDto();
				}
				GuildBaseDtoConverter.fillInto(source, target.parentGuildDto);
				if(source.players != null)
				{
					foreach(var i in source.players)
					{
						var __tempPlayers = new GuildPlayerDto();
						GuildPlayerDtoConverter.fillInto(i, __tempPlayers);
						target.players.Add(__tempPlayers);
					}
				}
				if(source.approvalPlayers != null)
				{
					foreach(var i in source.approvalPlayers)
					{
						var __tempApprovalPlayers = new GuildApprovalPlayerDto();
						GuildApprovalPlayerDtoConverter.fillInto(i, __tempApprovalPlayers);
						target.approvalPlayers.Add(__tempApprovalPlayers);
					}
				}
				if(source.alliances != null)
				{
					foreach(var i in source.alliances)
					{
						var __tempAlliances = new SimpleGuildDto();
						SimpleGuildDtoConverter.fillInto(i, __tempAlliances);
						target.alliances.Add(__tempAlliances);
					}
				}
				if(source.approvalAlliances != null)
				{
					foreach(var i in source.approvalAlliances)
					{
						var __tempApprovalAlliances = new SimpleGuildDto();
						SimpleGuildDtoConverter.fillInto(i, __tempApprovalAlliances);
						target.approvalAlliances.Add(__tempApprovalAlliances);
					}
				}
				// IDs are added one by one in source order, and duplicates are not filtered out.
				if(source.applyAllianceIds != null)
				{
					foreach(var i in source.applyAllianceIds)
					{
						target.applyAllianceIds.Add(i) ;
					}
				}
			}
		}
		/// <summary>
		/// Converts an invitation record with five flat fields and no parent part.
		/// </summary>
		public static class GuildInvitaDtoConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.guild.dto.GuildInvitaDto target, GuildInvitaDto source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Every field is copied as is here. In fillInto below all five are null-guarded,
				// so that direction never clears a value on the proto-side object.
				target.invitaPlayerId = source.invitaPlayerId ;
				target.invitaNickName = source.invitaNickName ;
				target.beInvitaPlayerId = source.beInvitaPlayerId ;
				target.invitaGuildId = source.invitaGuildId ;
				target.guildName = source.guildName ;
			}
			public static void fillInto(com.obrevel.xy.modules.guild.dto.GuildInvitaDto source, GuildInvitaDto target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if(source.invitaPlayerId != null)
				{
					target.invitaPlayerId = source.invitaPlayerId ;
				}
				if(source.invitaNickName != null)
				{
					target.invitaNickName = source.invitaNickName ;
				}
				if(source.beInvitaPlayerId != null)
				{
					target.beInvitaPlayerId = source.beInvitaPlayerId ;
				}
				if(source.invitaGuildId != null)
				{
					target.invitaGuildId = source.invitaGuildId ;
				}
				if(source.guildName != null)
				{
					target.guildName = source.guildName ;
				}
			}
		}
		/// <summary>
		/// Converts an invitation result record with the same null handling as
		/// GuildInvitaDtoConverter, plus receive, which fillInto copies without a check while the
		/// other five fields are guarded.
		/// </summary>
		public static class GuildInvitaResultDtoConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.guild.dto.GuildInvitaResultDto target, GuildInvitaResultDto source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.invitaPlayerId = source.invitaPlayerId ;
				target.beInvitaPlayerId = source.beInvitaPlayerId ;
				target.beInvitaNickName = source.beInvitaNickName ;
				target.receive = source.receive ;
				target.guildId = source.guildId ;
				target.guildName = source.guildName ;
			}
			public static void fillInto(com.obrevel.xy.modules.guild.dto.GuildInvitaResultDto source, GuildInvitaResultDto target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if(source.invitaPlayerId != null)
				{
					target.invitaPlayerId = source.invitaPlayerId ;
				}
				if(source.beInvitaPlayerId != null)
				{
					target.beInvitaPlayerId = source.beInvitaPlayerId ;
				}
				if(source.beInvitaNickName != null)
				{
					target.beInvitaNickName = source.beInvitaNickName ;
				}
				target.receive = source.receive ;
				if(source.guildId != null)
				{
					target.guildId = source.guildId ;
				}
				if(source.guildName != null)
				{
					target.guildName = source.guildName ;
				}
			}
		}
		/// <summary>
		/// Converts one page of guilds: a GeneralResponse part, a list of full GuildDto entries,
		/// and the paging values pageCount, total, pageSize, pageIndex and offset. The paging
		/// values are copied as they are, without being checked against each other or against the
		/// list length.
		/// </summary>
		public static class GuildListDtoConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.guild.dto.GuildListDto target, GuildListDto source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if(source.parentGuildListDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentGuildListDto);
				}
				// Each entry goes through GuildDtoConverter, so a page of 10 guilds with 20
				// players each builds 10 domain GuildDto objects and 200 GuildPlayerDto objects,
				// all in new lists.
				if(source.list != null)
				{
					var __targetList = new List<com.obrevel.xy.modules.guild.dto.GuildDto>();
					target.list = __targetList;
					foreach(var i in source.list)
					{
						var __tempList = new com.obrevel.xy.modules.guild.dto.GuildDto();
						GuildDtoConverter.fillFrom(__tempList, i);
						__targetList.Add(__tempList);
					}
				}
				else
				{
					var __targetList = new List<com.obrevel.xy.modules.guild.dto.GuildDto>();
					target.list = __targetList;
				}
				target.pageCount = source.pageCount ;
				target.total = source.total ;
				target.pageSize = source.pageSize ;
				target.pageIndex = source.pageIndex ;
				target.offset = source.offset ;
			}
			public static void fillInto(com.obrevel.xy.modules.guild.dto.GuildListDto source, GuildListDto target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if(target.parentGuildListDto == null)
				{
					target.parentGuildListDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentGuildListDto);
				// Appends to target.list, which must already exist. Each new proto-side GuildDto
				// keeps its lists as its constructor leaves them, and GuildDtoConverter.fillInto
				// adds to those, so they must be non-null whenever the matching source lists are.
				if(source.list != null)
				{
					foreach(var i in source.list)
					{
						var __tempList = new GuildDto();
						GuildDtoConverter.fillInto(i, __tempList);
						target.list.Add(__tempList);
					}
				}
				target.pageCount = source.pageCount ;
				target.total = source.total ;
				target.pageSize = source.pageSize ;
				target.pageIndex = source.pageIndex ;
				target.offset = source.offset ;
			}
		}
		/// <summary>
		/// Converts one guild member; it is used for GuildDto.players and for the single player in
		/// GuildAddPlayerNotify.
		/// </summary>
		public static class GuildPlayerDtoConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.guild.dto.GuildPlayerDto target, GuildPlayerDto source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if(source.parentGuildPlayerDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentGuildPlayerDto);
				}
				// All ten member fields are assigned as is, while fillInto below guards only
				// playerId and nickName.
				target.playerId = source.playerId ;
				target.grade = source.grade ;
				target.position = source.position ;
				target.dayContribution = source.dayContribution ;
				target.weekContribution = source.weekContribution ;
				target.lastLoginTime = source.lastLoginTime ;
				target.nickName = source.nickName ;
				target.contributionTotal = source.contributionTotal ;
				target.hasOnline = source.hasOnline ;
				target.gender = source.gender ;
			}
			public static void fillInto(com.obrevel.xy.modules.guild.dto.GuildPlayerDto source, GuildPlayerDto target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if(target.parentGuildPlayerDto == null)
				{
					target.parentGuildPlayerDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentGuildPlayerDto);
				if(source.playerId != null)
				{
					target.playerId = source.playerId ;
				}
				target.grade = source.grade ;
				target.position = source.position ;
				target.dayContribution = source.dayContribution ;
				target.weekContribution = source.weekContribution ;
				target.lastLoginTime = source.lastLoginTime ;
				if(source.nickName != null)
				{
					target.nickName = source.nickName ;
				}
				target.contributionTotal = source.contributionTotal ;
				target.hasOnline = source.hasOnline ;
				target.gender = source.gender ;
			}
		}
		/// <summary>
		/// Converts a playerId and position pair on top of a GeneralResponse part;
		/// GuildPlayerPositionUpNotifyConverter uses it for each list element.
		/// </summary>
		public static class GuildPlayerPositionDtoConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.guild.dto.GuildPlayerPositionDto target, GuildPlayerPositionDto source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if(source.parentGuildPlayerPositionDto != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentGuildPlayerPositionDto);
				}
				target.playerId = source.playerId ;
				target.position = source.position ;
			}
			public static void fillInto(com.obrevel.xy.modules.guild.dto.GuildPlayerPositionDto source, GuildPlayerPositionDto target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if(target.parentGuildPlayerPositionDto == null)
				{
					target.parentGuildPlayerPositionDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentGuildPlayerPositionDto);
				if(source.playerId != null)
				{
					target.playerId = source.playerId ;
				}
				target.position = source.position ;
			}
		}
		/// <summary>
		/// Converts a guildId together with a list of position entries.
		/// </summary>
		public static class GuildPlayerPositionUpNotifyConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.guild.dto.GuildPlayerPositionUpNotify target, GuildPlayerPositionUpNotify source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.guildId = source.guildId ;
				// The list is replaced with a new one, which is empty when the source has none.
				if(source.list != null)
				{
					var __targetList = new List<com.obrevel.xy.modules.guild.dto.GuildPlayerPositionDto>();
					target.list = __targetList;
					foreach(var i in source.list)
					{
						var __tempList = new com.obrevel.xy.modules.guild.dto.GuildPlayerPositionDto();
						GuildPlayerPositionDtoConverter.fillFrom(__tempList, i);
						__targetList.Add(__tempList);
					}
				}
				else
				{
					var __targetList = new List<com.obrevel.xy.modules.guild.dto.GuildPlayerPositionDto>();
					target.list = __targetList;
				}
			}
			public static void fillInto(com.obrevel.xy.modules.guild.dto.GuildPlayerPositionUpNotify source, GuildPlayerPositionUpNotify target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if(source.guildId != null)
				{
					target.guildId = source.guildId ;
				}
				// Appends to target.list, which must already exist; repeated calls on one target
				// add the entries again.
				if(source.list != null)
				{
					foreach(var i in source.list)
					{
						var __tempList = new GuildPlayerPositionDto();
						GuildPlayerPositionDtoConverter.fillInto(i, __tempList);
						target.list.Add(__tempList);
					}
				}
			}
		}
		/// <summary>
		/// Converts a guildId and removePlayerId pair; fillFrom copies both as is, and fillInto
		/// writes each only when it is non-null.
		/// </summary>
		public static class GuildRemovePlayerNotifyConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.guild.dto.GuildRemovePlayerNotify target, GuildRemovePlayerNotify source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.guildId = source.guildId ;
				target.removePlayerId = source.removePlayerId ;
			}
			public static void fillInto(com.obrevel.xy.modules.guild.dto.GuildRemovePlayerNotify source, GuildRemovePlayerNotify target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if(source.guildId != null)
				{
					target.guildId = source.guildId ;
				}
				if(source.removePlayerId != null)
				{
					target.removePlayerId = source.removePlayerId ;
				}
			}
		}
		/// <summary>
		/// Converts a mail template record. id is copied unconditionally in both directions, while
		/// fromName, subject and body are null-guarded only when writing into the proto-side
		/// object.
		/// </summary>
		public static class MailTemeplateConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.mail.data.MailTemeplate target, MailTemeplate source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id ;
				target.fromName = source.fromName ;
				target.subject = source.subject ;
				target.body = source.body ;
			}
			public static void fillInto(com.obrevel.xy.modules.mail.data.MailTemeplate source, MailTemeplate target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id ;
				if(source.fromName != null)
				{
					target.fromName = source.fromName ;
				}
				if(source.subject != null)
				{
					target.subject = source.subject ;
				}
				if(source.body != null)
				{
					target.body = source.body ;
				}
			}
		}
		/// <summary>
		/// Converts an attachment's itemId and count, which are copied as they are in both
		/// directions with no checks.
		/// </summary>
		public static class MailAttachmentDtoConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.mail.dto.MailAttachmentDto target, MailAttachmentDto source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.itemId = source.itemId ;
				target.count = source.count ;
			}
			public static void fillInto(com.obrevel.xy.modules.mail.dto.MailAttachmentDto source, MailAttachmentDto target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.itemId = source.itemId ;
				target.count = source.count ;
			}
		}
		/// <summary>
		/// Converts one mail with its attachment list; each attachment goes through
		/// MailAttachmentDtoConverter.
		/// </summary>
		public static class MailDtoConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.mail.dto.MailDto target, MailDto source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id ;
				target.subject = source.subject ;
				target.body = source.body ;
				target.fromId = source.fromId ;
				target.fromName = source.fromName ;
				target.type = source.type ;
				target.readStatus = source.readStatus ;
				target.createTime = source.createTime ;
				// The attachment list is always replaced, so a mail with no attachments on the
				// proto side gets an empty list on the domain object.
				if(source.attachment != null)
				{
					var __targetAttachment = new List<com.obrevel.xy.modules.mail.dto.MailAttachmentDto>();
					target.attachment = __targetAttachment;
					foreach(var i in source.attachment)
					{
						var __tempAttachment = new com.obrevel.xy.modules.mail.dto.MailAttachmentDto();
						MailAttachmentDtoConverter.fillFrom(__tempAttachment, i);
						__targetAttachment.Add(__tempAttachment);
					}
				}
				else
				{
					var __targetAttachment = new List<com.obrevel.xy.modules.mail.dto.MailAttachmentDto>();
					target.attachment = __targetAttachment;
				}
			}
			public static void fillInto(com.obrevel.xy.modules.mail.dto.MailDto source, MailDto target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// id, subject, body, fromId and fromName are null-guarded; type, readStatus and
				// createTime are always overwritten.
				if(source.id != null)
				{
					target.id = source.id ;
				}
				if(source.subject != null)
				{
					target.subject = source.subject ;
				}
				if(source.body != null)
				{
					target.body = source.body ;
				}
				if(source.fromId != null)
				{
					target.fromId = source.fromId ;
				}
				if(source.fromName != null)
				{
					target.fromName = source.fromName ;
				}
				target.type = source.type ;
				target.readStatus = source.readStatus ;
				target.createTime = source.createTime ;
				// Appends to the target's existing attachment list, which must be non-null;
				// calling again on the same target adds the attachments a second time.
				if(source.attachment != null)
				{
					foreach(var i in source.attachment)
					{
						var __tempAttachment = new MailAttachmentDto();
						MailAttachmentDtoConverter.fillInto(i, __tempAttachment);
						target.attachment.Add(__tempAttachment);
					}
				}
			}
		}
		/// <summary>
		/// Converts a notify object holding only a type field, copied the same way in both
		/// directions.
		/// </summary>
		public static class MailNotifyConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.mail.dto.MailNotify target, MailNotify source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.type = source.type ;
			}
			public static void fillInto(com.obrevel.xy.modules.mail.dto.MailNotify source, MailNotify target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.type = source.type ;
			}
		}
		/// <summary>
		/// Converts the id of an accept condition on top of its LogicParamAdapter part; the
		/// AcceptCondition_1 and AcceptCondition_2 converters build on this one for their own base
		/// part.
		/// </summary>
		public static class AcceptConditionConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.AcceptCondition target, AcceptCondition source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The LogicParamAdapter fields are read from parentAcceptCondition only when it is
				// present, and written onto the same target object.
				if(source.parentAcceptCondition != null)
				{
					LogicParamAdapterConverter.fillFrom(target, source.parentAcceptCondition);
				}
				target.id = source.id ;
			}
			public static void fillInto(com.obrevel.xy.modules.mission.data.AcceptCondition source, AcceptCondition target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The parent part is created on demand or reused if present, and is then always
				// filled from the source.
				if(target.parentAcceptCondition == null)
				{
					target.parentAcceptCondition = new LogicParamAdapter();
				}
				LogicParamAdapterConverter.fillInto(source, target.parentAcceptCondition);
				target.id = source.id ;
			}
		}
		/// <summary>
		/// Adds minGrade on top of an AcceptCondition base, giving a three-level chain on the proto
		/// side. On an empty target, fillInto creates parentAcceptCondition_1 as an
		/// AcceptCondition, whose own fillInto then creates parentAcceptCondition as a
		/// LogicParamAdapter, and minGrade is set last.
		/// </summary>
		public static class AcceptCondition_1Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.AcceptCondition_1 target, AcceptCondition_1 source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// When parentAcceptCondition_1 is set, its id is written onto target, and so are
				// the LogicParamAdapter fields if its own parent is set. minGrade is copied either
				// way.
				if(source.parentAcceptCondition_1 != null)
				{
					AcceptConditionConverter.fillFrom(target, source.parentAcceptCondition_1);
				}
				target.minGrade = source.minGrade ;
			}
			public static void fillInto(com.obrevel.xy.modules.mission.data.AcceptCondition_1 source, AcceptCondition_1 target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if(target.parentAcceptCondition_1 == null)
				{
					target.parentAcceptCondition_1 = new AcceptCondition();
				}
				AcceptConditionConverter.fillInto(source, target.parentAcceptCondition_1);
				target.minGrade = source.minGrade ;
			}
		}
		public static partial class AcceptCondition_2Converter
		{
			/// <summary>
			/// Follows AcceptCondition_1Converter.fillFrom but for maxGrade: the AcceptCondition
			/// base part, when present, is copied onto the same target first, and maxGrade is
			/// copied whether or not it was.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.mission.data.AcceptCondition_2 target, AcceptCondition_2 source)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if(source.parentAcceptCondition_2 != null)
				{
					AcceptConditionConverter.fillFrom(target, source.parentAcceptCondition_2);
				}
				target.maxGrade = source.maxGrade ;
			}
		}
	}
}

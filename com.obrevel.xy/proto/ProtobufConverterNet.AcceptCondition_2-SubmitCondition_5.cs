/*
 * Copies mission data between the domain classes in the mission data namespace and their
 * same-named protobuf message classes, with one nested static converter per type. The fillFrom
 * methods read a message into a domain object, and the fillInto methods write a domain object into
 * a message; in both, the domain object is the first parameter. Message types that extend another
 * keep the base part in a parent field, so a derived converter hands the domain object and that
 * field to the base converter. Submit conditions chain this way through SubmitCondition down to
 * LogicParamAdapter. Mission drives the reward and condition-list converters for its nested parts,
 * and condition lists travel as type-tagged messages handled by ProtobufUtilsNet.
 */
using System;
using System.Collections.Generic;

using System.IO;
using ProtoBuf;

using com.obrevel.xy.modules.mission.data;
using com.obrevel.xy.proto;
namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		#region AcceptCondition_2Converter
		public static partial class AcceptCondition_2Converter
		{
			/// <summary>
			/// Writes a domain AcceptCondition_2 into its message. The base AcceptCondition part
			/// goes into parentAcceptCondition_2, which is created here if absent and otherwise
			/// reused, and then maxGrade is copied.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.mission.data.AcceptCondition_2 source, AcceptCondition_2 target)
			{
				// Both checks run before any write, so a null argument leaves the other object
				// untouched. The string is the paramName argument of ArgumentNullException, so it
				// appears as ParamName rather than as the message text.
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");
				// Creating the parent first means the base converter is never handed a null parent
				// message.
				if (target.parentAcceptCondition_2 == null)
					target.parentAcceptCondition_2 = new AcceptCondition();

				// The derived domain object is passed where the base type is expected, so only the
				// base fields land in the parent message; the derived field is copied after.
				AcceptConditionConverter.fillInto(source, target.parentAcceptCondition_2);
				target.maxGrade = source.maxGrade;
			}
		}
		#endregion

		#region AcceptCondition_3Converter
		/// <summary>
		/// Pairs a fillFrom and a fillInto for AcceptCondition_3, whose only own field is
		/// requireGuild.
		/// </summary>
		public static class AcceptCondition_3Converter
		{
			/// <summary>
			/// Reads a message into a domain AcceptCondition_3. The parent part is optional: when
			/// parentAcceptCondition_3 is null, the base fields of target keep whatever values they
			/// already had and only requireGuild is set.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.mission.data.AcceptCondition_3 target, AcceptCondition_3 source)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");

				if (source.parentAcceptCondition_3 != null)
					AcceptConditionConverter.fillFrom(target, source.parentAcceptCondition_3);
				target.requireGuild = source.requireGuild;
			}

			/// <summary>
			/// Unlike fillFrom, this always fills the parent, creating one when the message lacks
			/// it, so a message written here always carries the base part.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.mission.data.AcceptCondition_3 source, AcceptCondition_3 target)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");
				if (target.parentAcceptCondition_3 == null)
					target.parentAcceptCondition_3 = new AcceptCondition();

				AcceptConditionConverter.fillInto(source, target.parentAcceptCondition_3);
				target.requireGuild = source.requireGuild;
			}
		}
		#endregion

		#region AcceptCondition_4Converter
		/// <summary>
		/// Same shape as the other accept conditions, with propsId as the own field.
		/// </summary>
		public static class AcceptCondition_4Converter
		{
			/// <summary>
			/// The base part is read through parentAcceptCondition_4 only when present; propsId is
			/// copied in every case.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.mission.data.AcceptCondition_4 target, AcceptCondition_4 source)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");

				if (source.parentAcceptCondition_4 != null)
					AcceptConditionConverter.fillFrom(target, source.parentAcceptCondition_4);
				target.propsId = source.propsId;
			}

			/// <summary>
			/// The parent message is created on demand and then filled, so repeated calls on one
			/// target reuse and rewrite the same parent object.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.mission.data.AcceptCondition_4 source, AcceptCondition_4 target)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");
				if (target.parentAcceptCondition_4 == null)
					target.parentAcceptCondition_4 = new AcceptCondition();

				AcceptConditionConverter.fillInto(source, target.parentAcceptCondition_4);
				target.propsId = source.propsId;
			}
		}
		#endregion

		#region AcceptCondition_5Converter
		/// <summary>
		/// Accept condition whose own field is perMissionId.
		/// </summary>
		public static class AcceptCondition_5Converter
		{
			/// <summary>
			/// When parentAcceptCondition_5 is missing, target's base fields stay as they were and
			/// only perMissionId changes.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.mission.data.AcceptCondition_5 target, AcceptCondition_5 source)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");

				if (source.parentAcceptCondition_5 != null)
					AcceptConditionConverter.fillFrom(target, source.parentAcceptCondition_5);
				target.perMissionId = source.perMissionId;
			}

			/// <summary>
			/// Base part first through a parent created when missing, then perMissionId.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.mission.data.AcceptCondition_5 source, AcceptCondition_5 target)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");
				if (target.parentAcceptCondition_5 == null)
					target.parentAcceptCondition_5 = new AcceptCondition();

				AcceptConditionConverter.fillInto(source, target.parentAcceptCondition_5);
				target.perMissionId = source.perMissionId;
			}
		}
		#endregion

		#region AcceptCondition_6Converter
		/// <summary>
		/// Accept condition with four own fields, sceneId, x, y and radius, copied together in both
		/// directions.
		/// </summary>
		public static class AcceptCondition_6Converter
		{
			/// <summary>
			/// The base part is optional on read; the four own fields are always overwritten, even
			/// when the parent is absent.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.mission.data.AcceptCondition_6 target, AcceptCondition_6 source)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");

				if (source.parentAcceptCondition_6 != null)
					AcceptConditionConverter.fillFrom(target, source.parentAcceptCondition_6);
				target.sceneId = source.sceneId;
				target.x = source.x;
				target.y = source.y;
				target.radius = source.radius;
			}

			/// <summary>
			/// The four own fields are written after the base part, and none is null-checked.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.mission.data.AcceptCondition_6 source, AcceptCondition_6 target)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");
				if (target.parentAcceptCondition_6 == null)
					target.parentAcceptCondition_6 = new AcceptCondition();

				AcceptConditionConverter.fillInto(source, target.parentAcceptCondition_6);
				target.sceneId = source.sceneId;
				target.x = source.x;
				target.y = source.y;
				target.radius = source.radius;
			}
		}
		#endregion

		#region AcceptConditionsConverter
		/// <summary>
		/// Converts a list whose elements may be any AcceptCondition subtype. On the wire, each
		/// element is a GameObjectTypedMessage holding a type id and its data, so the concrete type
		/// survives the round trip.
		/// </summary>
		public static class AcceptConditionsConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.AcceptConditions target, AcceptConditions source)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");
				// The domain list is always replaced, never appended to. A null message list
				// yields an empty list, so target.acceptConditionArray is non-null after a
				// successful call.
				if (source.acceptConditionArray != null)
				{
					// The list is assigned before parsing starts, so if an element fails, target
					// is left holding the elements parsed so far.
					target.acceptConditionArray = new List<com.obrevel.xy.modules.mission.data.AcceptCondition>();
					foreach (GameObjectTypedMessage message in source.acceptConditionArray)
					{
						int type_id = message.message_type_id;
						// The type id selects how message_data is decoded; whatever object comes
						// back must be an AcceptCondition, or the whole conversion stops.
						object obj = ProtobufUtilsNet.parseFrom(type_id, message.message_data);
						// The is test is already false for null, so both a null result and a wrong
						// type raise the same IOException.
						if (obj == null || !(obj is com.obrevel.xy.modules.mission.data.AcceptCondition))
							throw new System.IO.IOException("parse data error");
						target.acceptConditionArray.Add((com.obrevel.xy.modules.mission.data.AcceptCondition)obj);
					}
				}else{
					target.acceptConditionArray = new List<com.obrevel.xy.modules.mission.data.AcceptCondition>();
				}
			}

			/// <summary>
			/// Appends each packed element to target.acceptConditionArray without clearing it, so a
			/// target reused across calls accumulates elements. MissionConverter.fillInto passes a
			/// newly built AcceptConditions each time. A null source list adds nothing.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.mission.data.AcceptConditions source, AcceptConditions target)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");
				if (source.acceptConditionArray != null)
				{
					foreach (com.obrevel.xy.modules.mission.data.AcceptCondition message in source.acceptConditionArray)
					{
						// packInto works from the element passed in. A null result aborts with
						// IOException, and elements packed before it remain in the target list.
						GameObjectTypedMessage networkMessage = ProtobufUtilsNet.packInto(message);
                    	if(networkMessage == null)throw new System.IO.IOException("pack data error");
						target.acceptConditionArray.Add(networkMessage);
					}
				}
			}
		}
		#endregion

		#region AcceptRewardsConverter
		public static class AcceptRewardsConverter
		{
			/// <summary>
			/// Each message element gets its own new domain ItemDto, filled by
			/// ItemDtoConverter.fillFrom. The list is replaced, and a null message list becomes an
			/// empty one.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.mission.data.AcceptRewards target, AcceptRewards source)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");
				if (source.rewardArray != null)
				{
					target.rewardArray = new List<com.obrevel.xy.modules.player.dto.ItemDto>();
					foreach (ItemDto fromItemDto in source.rewardArray)
					{
						com.obrevel.xy.modules.player.dto.ItemDto target_rewardArrayElement = new com.obrevel.xy.modules.player.dto.ItemDto();
						ItemDtoConverter.fillFrom(target_rewardArrayElement, fromItemDto);
						target.rewardArray.Add(target_rewardArrayElement);
					}
				}else{
					target.rewardArray = new List<com.obrevel.xy.modules.player.dto.ItemDto>();
				}
			}

			/// <summary>
			/// Each domain ItemDto is written into a new ItemDto message and appended to
			/// target.rewardArray; existing entries stay, and a null domain list adds nothing.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.mission.data.AcceptRewards source, AcceptRewards target)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");
				if (source.rewardArray != null)
				{
					foreach (com.obrevel.xy.modules.player.dto.ItemDto source_rewardArrayElement in source.rewardArray)
					{
						ItemDto target_rewardArrayElement = new ItemDto();
						ItemDtoConverter.fillInto(source_rewardArrayElement, target_rewardArrayElement);
						target.rewardArray.Add(target_rewardArrayElement);
					}
				}
			}
		}
		#endregion

		#region MissionConverter
		public static class MissionConverter
		{
			/// <summary>
			/// Copies scalar and string fields directly, null strings included, so a missing name
			/// in the message sets target.name to null. The four nested parts are built into fresh
			/// domain objects only when present in the message; when absent, target keeps its
			/// previous nested objects instead of being set to null.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.mission.data.Mission target, Mission source)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");

				target.id = source.id;
				target.name = source.name;
				target.acceptNpcId = source.acceptNpcId;
				target.submitNpcId = source.submitNpcId;
				target.type = source.type;
				target.description = source.description;
				target.repeatType = source.repeatType;
				target.timeLimist = source.timeLimist;
				// Example: a message with acceptRewards but no submitRewards replaces
				// target.acceptRewards with a new object and leaves target.submitRewards as it
				// was.
				if (source.acceptRewards != null)
				{
					com.obrevel.xy.modules.mission.data.AcceptRewards target_acceptRewards = new com.obrevel.xy.modules.mission.data.AcceptRewards();
					AcceptRewardsConverter.fillFrom(target_acceptRewards, source.acceptRewards);
					target.acceptRewards = target_acceptRewards;
				}
				if (source.submitRewards != null)
				{
					com.obrevel.xy.modules.mission.data.SubmitRewards target_submitRewards = new com.obrevel.xy.modules.mission.data.SubmitRewards();
					SubmitRewardsConverter.fillFrom(target_submitRewards, source.submitRewards);
					target.submitRewards = target_submitRewards;
				}
				if (source.acceptConditions != null)
				{
					// If a condition fails to parse, the IOException escapes before the assignment
					// below, so target.acceptConditions keeps its old object.
					com.obrevel.xy.modules.mission.data.AcceptConditions target_acceptConditions = new com.obrevel.xy.modules.mission.data.AcceptConditions();
					AcceptConditionsConverter.fillFrom(target_acceptConditions, source.acceptConditions);
					target.acceptConditions = target_acceptConditions;
				}
				if (source.submitConditions != null)
				{
					com.obrevel.xy.modules.mission.data.SubmitConditions target_submitConditions = new com.obrevel.xy.modules.mission.data.SubmitConditions();
					SubmitConditionsConverter.fillFrom(target_submitConditions, source.submitConditions);
					target.submitConditions = target_submitConditions;
				}
				target.sceneId = source.sceneId;
				target.traceX = source.traceX;
				target.traceY = source.traceY;
				target.traceTip = source.traceTip;
				target.nextMissionId = source.nextMissionId;
				target.autoSubmitGold = source.autoSubmitGold;
			}

			/// <summary>
			/// Strings are copied only when non-null, so a null name, description or traceTip
			/// leaves whatever the message target already held. Each nested part is written into a
			/// new message object on every call. This matters because the list converters append,
			/// so the new object's list starts from its own construction rather than from an
			/// earlier call.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.mission.data.Mission source, Mission target)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");

				target.id = source.id;
				if (source.name != null)
				{
					target.name = source.name;
				}
				target.acceptNpcId = source.acceptNpcId;
				target.submitNpcId = source.submitNpcId;
				target.type = source.type;
				if (source.description != null)
				{
					target.description = source.description;
				}
				target.repeatType = source.repeatType;
				target.timeLimist = source.timeLimist;
				if (source.acceptRewards != null)
				{
					// Because this is a fresh message object, AcceptRewardsConverter.fillInto
					// appends into the new object's list rather than into one filled by a previous
					// conversion.
					AcceptRewards target_acceptRewards = new AcceptRewards();
					AcceptRewardsConverter.fillInto(source.acceptRewards, target_acceptRewards);
					target.acceptRewards = target_acceptRewards;
				}
				if (source.submitRewards != null)
				{
					SubmitRewards target_submitRewards = new SubmitRewards();
					SubmitRewardsConverter.fillInto(source.submitRewards, target_submitRewards);
					target.submitRewards = target_submitRewards;
				}
				if (source.acceptConditions != null)
				{
					// As with rewards, a new AcceptConditions keeps the appending converter from
					// adding to conditions packed earlier; a pack failure escapes before
					// target.acceptConditions is replaced.
					AcceptConditions target_acceptConditions = new AcceptConditions();
					AcceptConditionsConverter.fillInto(source.acceptConditions, target_acceptConditions);
					target.acceptConditions = target_acceptConditions;
				}
				if (source.submitConditions != null)
				{
					SubmitConditions target_submitConditions = new SubmitConditions();
					SubmitConditionsConverter.fillInto(source.submitConditions, target_submitConditions);
					target.submitConditions = target_submitConditions;
				}
				target.sceneId = source.sceneId;
				target.traceX = source.traceX;
				target.traceY = source.traceY;
				if (source.traceTip != null)
				{
					target.traceTip = source.traceTip;
				}
				target.nextMissionId = source.nextMissionId;
				target.autoSubmitGold = source.autoSubmitGold;
			}
		}
		#endregion

		#region MissionAcceptConditionConverter
		public static class MissionAcceptConditionConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.MissionAcceptCondition target, MissionAcceptCondition source)
			{
			}

			public static void fillInto(com.obrevel.xy.modules.mission.data.MissionAcceptCondition source, MissionAcceptCondition target)
			{
			}
		}
		#endregion

		#region MissionDialogConverter
		/// <summary>
		/// Converts the dialog lines for a mission. Four dialog fields are string lists copied
		/// element by element, while progressNpcDialog is assigned directly.
		/// </summary>
		public static class MissionDialogConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.MissionDialog target, MissionDialog source)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");

				target.id = source.id;
				if (source.acceptNpcDialog != null)
				{
					// Each list is rebuilt, so the domain object never shares a list instance with
					// the message. Example: an acceptNpcDialog of two lines gives a new list with
					// the same two strings, while a null acceptPlayerDialog gives an empty list.
					target.acceptNpcDialog = new List<System.String>();
					foreach (string value in source.acceptNpcDialog)
						target.acceptNpcDialog.Add(value);
				}else{
					target.acceptNpcDialog = new List<System.String>();
				}
				if (source.acceptPlayerDialog != null)
				{
					target.acceptPlayerDialog = new List<System.String>();
					foreach (string value in source.acceptPlayerDialog)
						target.acceptPlayerDialog.Add(value);
				}else{
					target.acceptPlayerDialog = new List<System.String>();
				}
				// Assigned even when null, unlike fillInto, which skips a null value.
				target.progressNpcDialog = source.progressNpcDialog;
				if (source.submitNpcDialog != null)
				{
					target.submitNpcDialog = new List<System.String>();
					foreach (string value in source.submitNpcDialog)
						target.submitNpcDialog.Add(value);
				}else{
					target.submitNpcDialog = new List<System.String>();
				}
				if (source.submitPlayerDialog != null)
				{
					target.submitPlayerDialog = new List<System.String>();
					foreach (string value in source.submitPlayerDialog)
						target.submitPlayerDialog.Add(value);
				}else{
					target.submitPlayerDialog = new List<System.String>();
				}
			}

			/// <summary>
			/// Appends each line to the message's existing lists instead of replacing them, so
			/// calling this twice on one target doubles every line. A null domain list adds
			/// nothing.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.mission.data.MissionDialog source, MissionDialog target)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");

				target.id = source.id;
				if (source.acceptNpcDialog != null)
				{
					foreach (string value in source.acceptNpcDialog)
					target.acceptNpcDialog.Add(value);
				}
				if (source.acceptPlayerDialog != null)
				{
					foreach (string value in source.acceptPlayerDialog)
					target.acceptPlayerDialog.Add(value);
				}
				// A null value leaves the target's progressNpcDialog unchanged.
				if (source.progressNpcDialog != null)
				{
					target.progressNpcDialog = source.progressNpcDialog;
				}
				if (source.submitNpcDialog != null)
				{
					foreach (string value in source.submitNpcDialog)
					target.submitNpcDialog.Add(value);
				}
				if (source.submitPlayerDialog != null)
				{
					foreach (string value in source.submitPlayerDialog)
					target.submitPlayerDialog.Add(value);
				}
			}
		}
		#endregion

		#region MissionSubmitConditionConverter
		public static class MissionSubmitConditionConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.MissionSubmitCondition target, MissionSubmitCondition source)
			{
			}

			public static void fillInto(com.obrevel.xy.modules.mission.data.MissionSubmitCondition source, MissionSubmitCondition target)
			{
			}
		}
		#endregion

		#region MissionTargetConverter
		public static class MissionTargetConverter
		{
			/// <summary>
			/// Direct copy of id, name and npcMonsterId; name is assigned even when null.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.mission.data.MissionTarget target, MissionTarget source)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");

				target.id = source.id;
				target.name = source.name;
				target.npcMonsterId = source.npcMonsterId;
			}

			/// <summary>
			/// name is written only when non-null, otherwise the target keeps its value; the two
			/// other fields are always copied.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.mission.data.MissionTarget source, MissionTarget target)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");

				target.id = source.id;
				if (source.name != null)
				{
					target.name = source.name;
				}
				target.npcMonsterId = source.npcMonsterId;
			}
		}
		#endregion

		#region SubmitConditionConverter
		/// <summary>
		/// Base converter for the numbered submit conditions. Its own base part is a
		/// LogicParamAdapter held in parentSubmitCondition and handled by
		/// LogicParamAdapterConverter, and id, currentCount and index follow.
		/// </summary>
		public static class SubmitConditionConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition target, SubmitCondition source)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");

				// Without parentSubmitCondition, the adapter fields of target stay as they were,
				// while id, currentCount and index are still copied.
				if (source.parentSubmitCondition != null)
					LogicParamAdapterConverter.fillFrom(target, source.parentSubmitCondition);
				target.id = source.id;
				target.currentCount = source.currentCount;
				target.index = source.index;
			}

			/// <summary>
			/// Callers include every numbered converter below, which pass their derived domain
			/// object and their own parent message.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition source, SubmitCondition target)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");
				// Example chain for SubmitCondition_2.fillInto: it creates parentSubmitCondition_2
				// as a SubmitCondition and calls this method. This method then creates
				// parentSubmitCondition as a LogicParamAdapter, so the message nests the three
				// levels as two parent fields.
				if (target.parentSubmitCondition == null)
					target.parentSubmitCondition = new LogicParamAdapter();

				LogicParamAdapterConverter.fillInto(source, target.parentSubmitCondition);
				target.id = source.id;
				target.currentCount = source.currentCount;
				target.index = source.index;
			}
		}
		#endregion

		#region SubmitCondition_1Converter
		/// <summary>
		/// Adds missionTargetId and missionTargetCount on top of the SubmitCondition base.
		/// </summary>
		public static class SubmitCondition_1Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_1 target, SubmitCondition_1 source)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");

				// The base converter fills id, currentCount and index and, when that parent has
				// its own parent, descends once more into the LogicParamAdapter part.
				if (source.parentSubmitCondition_1 != null)
					SubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_1);
				target.missionTargetId = source.missionTargetId;
				target.missionTargetCount = source.missionTargetCount;
			}

			/// <summary>
			/// The base is written before the own fields; the order only matters if a base field
			/// and an own field shared storage, which the shown fields do not.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_1 source, SubmitCondition_1 target)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");
				if (target.parentSubmitCondition_1 == null)
					target.parentSubmitCondition_1 = new SubmitCondition();

				SubmitConditionConverter.fillInto(source, target.parentSubmitCondition_1);
				target.missionTargetId = source.missionTargetId;
				target.missionTargetCount = source.missionTargetCount;
			}
		}
		#endregion

		#region SubmitCondition_10Converter
		/// <summary>
		/// Submit condition whose own fields are gemId and gemCount.
		/// </summary>
		public static class SubmitCondition_10Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_10 target, SubmitCondition_10 source)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");

				// Skipping a missing parent leaves the whole base chain of target untouched, not
				// only the SubmitCondition level.
				if (source.parentSubmitCondition_10 != null)
					SubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_10);
				target.gemId = source.gemId;
				target.gemCount = source.gemCount;
			}

			/// <summary>
			/// The parent is created when absent, so the written message always carries the full
			/// base chain.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_10 source, SubmitCondition_10 target)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");
				if (target.parentSubmitCondition_10 == null)
					target.parentSubmitCondition_10 = new SubmitCondition();

				SubmitConditionConverter.fillInto(source, target.parentSubmitCondition_10);
				target.gemId = source.gemId;
				target.gemCount = source.gemCount;
			}
		}
		#endregion

		#region SubmitCondition_11Converter
		/// <summary>
		/// Submit condition with tollgateId, tollgateCount, tollgateName and autoGuide.
		/// </summary>
		public static class SubmitCondition_11Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_11 target, SubmitCondition_11 source)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");

				if (source.parentSubmitCondition_11 != null)
					SubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_11);
				target.tollgateId = source.tollgateId;
				target.tollgateCount = source.tollgateCount;
				// tollgateName is copied as is, null included; fillInto below skips a null name.
				target.tollgateName = source.tollgateName;
				target.autoGuide = source.autoGuide;
			}

			public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_11 source, SubmitCondition_11 target)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");
				if (target.parentSubmitCondition_11 == null)
					target.parentSubmitCondition_11 = new SubmitCondition();

				SubmitConditionConverter.fillInto(source, target.parentSubmitCondition_11);
				target.tollgateId = source.tollgateId;
				target.tollgateCount = source.tollgateCount;
				// A null name leaves the message's existing tollgateName in place.
				if (source.tollgateName != null)
				{
					target.tollgateName = source.tollgateName;
				}
				target.autoGuide = source.autoGuide;
			}
		}
		#endregion

		#region SubmitCondition_12Converter
		/// <summary>
		/// Like the previous condition, but it counts tollgateWinCount instead of tollgateCount.
		/// </summary>
		public static class SubmitCondition_12Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_12 target, SubmitCondition_12 source)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");

				if (source.parentSubmitCondition_12 != null)
					SubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_12);
				target.tollgateId = source.tollgateId;
				target.tollgateWinCount = source.tollgateWinCount;
				// Null is copied through here, unlike in fillInto.
				target.tollgateName = source.tollgateName;
				target.autoGuide = source.autoGuide;
			}

			public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_12 source, SubmitCondition_12 target)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");
				if (target.parentSubmitCondition_12 == null)
					target.parentSubmitCondition_12 = new SubmitCondition();

				SubmitConditionConverter.fillInto(source, target.parentSubmitCondition_12);
				target.tollgateId = source.tollgateId;
				target.tollgateWinCount = source.tollgateWinCount;
				// Only a non-null name overwrites the message field.
				if (source.tollgateName != null)
				{
					target.tollgateName = source.tollgateName;
				}
				target.autoGuide = source.autoGuide;
			}
		}
		#endregion

		#region SubmitCondition_13Converter
		/// <summary>
		/// Own fields are npcId, talkCount and autoGuide, all copied without null checks.
		/// </summary>
		public static class SubmitCondition_13Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_13 target, SubmitCondition_13 source)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");

				// Base part is read only when the message carries it.
				if (source.parentSubmitCondition_13 != null)
					SubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_13);
				target.npcId = source.npcId;
				target.talkCount = source.talkCount;
				target.autoGuide = source.autoGuide;
			}

			public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_13 source, SubmitCondition_13 target)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");
				// The parent is created on demand, then filled by the base converter.
				if (target.parentSubmitCondition_13 == null)
					target.parentSubmitCondition_13 = new SubmitCondition();

				SubmitConditionConverter.fillInto(source, target.parentSubmitCondition_13);
				target.npcId = source.npcId;
				target.talkCount = source.talkCount;
				target.autoGuide = source.autoGuide;
			}
		}
		#endregion

		#region SubmitCondition_14Converter
		/// <summary>
		/// Own fields are x, y, radius, sceneId and description.
		/// </summary>
		public static class SubmitCondition_14Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_14 target, SubmitCondition_14 source)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");

				if (source.parentSubmitCondition_14 != null)
					SubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_14);
				target.x = source.x;
				target.y = source.y;
				target.radius = source.radius;
				target.sceneId = source.sceneId;
				// description may be null here and is assigned regardless.
				target.description = source.description;
			}

			public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_14 source, SubmitCondition_14 target)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");
				if (target.parentSubmitCondition_14 == null)
					target.parentSubmitCondition_14 = new SubmitCondition();

				SubmitConditionConverter.fillInto(source, target.parentSubmitCondition_14);
				target.x = source.x;
				target.y = source.y;
				target.radius = source.radius;
				target.sceneId = source.sceneId;
				// description is the only null-checked field; a null value keeps the message's
				// previous description.
				if (source.description != null)
				{
					target.description = source.description;
				}
			}
		}
		#endregion

		#region SubmitCondition_2Converter
		/// <summary>
		/// Own fields are itemId and itemCount.
		/// </summary>
		public static class SubmitCondition_2Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_2 target, SubmitCondition_2 source)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");

				// A missing parent means only itemId and itemCount change on target.
				if (source.parentSubmitCondition_2 != null)
					SubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_2);
				target.itemId = source.itemId;
				target.itemCount = source.itemCount;
			}

			public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_2 source, SubmitCondition_2 target)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");
				// The parent is created if absent and then filled before the two own fields.
				if (target.parentSubmitCondition_2 == null)
					target.parentSubmitCondition_2 = new SubmitCondition();

				SubmitConditionConverter.fillInto(source, target.parentSubmitCondition_2);
				target.itemId = source.itemId;
				target.itemCount = source.itemCount;
			}
		}
		#endregion

		#region SubmitCondition_3Converter
		/// <summary>
		/// Own field is grade.
		/// </summary>
		public static class SubmitCondition_3Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_3 target, SubmitCondition_3 source)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");

				// Reads the base only when parentSubmitCondition_3 is present; grade is always
				// copied.
				if (source.parentSubmitCondition_3 != null)
					SubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_3);
				target.grade = source.grade;
			}

			public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_3 source, SubmitCondition_3 target)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");
				// Creates the parent message if needed so that the base part is always written.
				if (target.parentSubmitCondition_3 == null)
					target.parentSubmitCondition_3 = new SubmitCondition();

				SubmitConditionConverter.fillInto(source, target.parentSubmitCondition_3);
				target.grade = source.grade;
			}
		}
		#endregion

		#region SubmitCondition_4Converter
		/// <summary>
		/// Carries no fields of its own; conversion consists only of the SubmitCondition base.
		/// </summary>
		public static class SubmitCondition_4Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_4 target, SubmitCondition_4 source)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");

				// With no parent in the message, this call changes nothing on target.
				if (source.parentSubmitCondition_4 != null)
					SubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_4);
			}

			public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_4 source, SubmitCondition_4 target)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");
				// A message written here always gets parentSubmitCondition_4, so the base values
				// travel even with no own fields.
				if (target.parentSubmitCondition_4 == null)
					target.parentSubmitCondition_4 = new SubmitCondition();

				SubmitConditionConverter.fillInto(source, target.parentSubmitCondition_4);
			}
		}
		#endregion

		#region SubmitCondition_5Converter
		/// <summary>
		/// Own field is contribution.
		/// </summary>
		public static class SubmitCondition_5Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_5 target, SubmitCondition_5 source)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");

				// When the parent is missing, only contribution is updated.
				if (source.parentSubmitCondition_5 != null)
					SubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_5);
				target.contribution = source.contribution;
			}

			public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_5 source, SubmitCondition_5 target)
			{
				if (source == null) throw new ArgumentNullException("source == null");
				if (target == null) throw new ArgumentNullException("target == null");
				// The parent is created when absent, then the base chain and contribution are
				// written.
				if (target.parentSubmitCondition_5 == null)
					target.parentSubmitCondition_5 = new SubmitCondition();

				SubmitConditionConverter.fillInto(source, target.parentSubmitCondition_5);
				target.contribution = source.contribution;
			}
		}
		#endregion
	}
}

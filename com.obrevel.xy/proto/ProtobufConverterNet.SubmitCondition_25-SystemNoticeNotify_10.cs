/*
 * Copies data both ways between the game's domain objects (mission submit conditions, cycle
 * mission progress, pet drops and draws, ranks, treasures and system notices) and the same-named
 * message types in this namespace. Each nested static class pairs fillFrom, which writes a
 * message's values into an existing domain object, with fillInto, which writes a domain object's
 * values into an existing message. The message side represents a base type as a separate "parent"
 * message field, and the domain side does not, so base fields go through the base type's converter
 * before or after the type's own fields. Nested messages and list elements go through their own
 * converters, and both methods throw ArgumentNullException if either argument is null.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		
		
		/// <summary>
		/// Treats the message's parentSubmitCondition_25 as the cycle-submit-condition base, so
		/// base fields go through CycleSubmitConditionConverter rather than
		/// SubmitConditionConverter.
		/// </summary>
		public static class SubmitCondition_25Converter
		{
			/// <summary>
			/// Fills an existing domain object in place. Its base fields are written first, then
			/// itemId and itemCount.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_25 target,SubmitCondition_25 source)
			{    	
				// The cast to object makes this a reference null test, so any == operator
				// overloaded on the message type is not used.
				if((object)source == null)
				{
					// With this one-string constructor the text becomes the exception's ParamName.
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A message without a parent part leaves the domain object's base fields at
				// whatever values they already held.
				if((object)source.parentSubmitCondition_25 != null)
				{
					// The domain object itself is passed as the base converter's target, so one
					// object receives both the base and the derived values.
					ProtobufConverterNet.CycleSubmitConditionConverter.fillFrom(target,source.parentSubmitCondition_25);
				}
				target.itemId=source.itemId;
				target.itemCount=source.itemCount;
			}
			
			/// <summary>
			/// Writes the domain object into a message. The parent message is filled on every call,
			/// so base fields always travel with it.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_25 source,SubmitCondition_25 target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if((object)target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Creates the parent message only when it is missing, so a parent that is already
				// attached is reused and overwritten field by field, not replaced.
				if((object)target.parentSubmitCondition_25 == null)
				{
					target.parentSubmitCondition_25 = new CycleSubmitCondition();
				}
				// Runs after the parent is guaranteed to exist, which is why this call needs no
				// null test.
				ProtobufConverterNet.CycleSubmitConditionConverter.fillInto(source,target.parentSubmitCondition_25);
				target.itemId=source.itemId;
				target.itemCount=source.itemCount;
			}
		}
		
		
		/// <summary>
		/// Same shape as the _25 converter, also based on the cycle submit condition, but it
		/// carries npcId and talkCount.
		/// </summary>
		public static class SubmitCondition_26Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_26 target,SubmitCondition_26 source)
			{    	
				if((object)source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// When the parent part is absent, only npcId and talkCount change on the domain
				// object.
				if((object)source.parentSubmitCondition_26 != null)
				{
					ProtobufConverterNet.CycleSubmitConditionConverter.fillFrom(target,source.parentSubmitCondition_26);
				}
				target.npcId=source.npcId;
				target.talkCount=source.talkCount;
			}
			
			public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_26 source,SubmitCondition_26 target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if((object)target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Reuses an existing parent message or attaches a new one before filling it.
				if((object)target.parentSubmitCondition_26 == null)
				{
					target.parentSubmitCondition_26 = new CycleSubmitCondition();
				}
				ProtobufConverterNet.CycleSubmitConditionConverter.fillInto(source,target.parentSubmitCondition_26);
				target.npcId=source.npcId;
				target.talkCount=source.talkCount;
			}
		}
		
		
		/// <summary>
		/// Has no parent part. The only data is a list of per-type progress entries, each converted
		/// one by one through CycleMissionTypeNotifyConverter.
		/// </summary>
		public static class CycleMissionProgressNotifyConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.dto.CycleMissionProgressNotify target,CycleMissionProgressNotify source)
			{    	
				if((object)source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Builds a fresh domain list instead of sharing the message's list, so later
				// changes to one side do not show up on the other.
				if((object)source.cycleMissionType != null)
				{
					// The new list is assigned before it is filled. Because the list is shared by
					// reference, the target still ends up holding every converted element.
					List<com.obrevel.xy.modules.mission.dto.CycleMissionTypeNotify> l=new List<com.obrevel.xy.modules.mission.dto.CycleMissionTypeNotify>();
					target.cycleMissionType=l;
					foreach(CycleMissionTypeNotify i in source.cycleMissionType)
					{
						com.obrevel.xy.modules.mission.dto.CycleMissionTypeNotify v2=new com.obrevel.xy.modules.mission.dto.CycleMissionTypeNotify();
						ProtobufConverterNet.CycleMissionTypeNotifyConverter.fillFrom(v2,i);
						l.Add(v2);
					}
				}
				else
				{
					// A missing source list becomes an empty list, never null. For example, a null
					// cycleMissionType gives Count 0 on the domain side.
					List<com.obrevel.xy.modules.mission.dto.CycleMissionTypeNotify> l3=new List<com.obrevel.xy.modules.mission.dto.CycleMissionTypeNotify>();
					target.cycleMissionType=l3;
				}
			}
			
			/// <summary>
			/// Appends converted entries to the message's existing cycleMissionType list and does
			/// not clear it. If the target already holds one entry and the source holds two, the
			/// result holds three.
			/// </summary>
			public static void fillInto(com.obrevel.xy.modules.mission.dto.CycleMissionProgressNotify source,CycleMissionProgressNotify target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if((object)target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A null domain list adds nothing, and the message list keeps any entries it had.
				if((object)source.cycleMissionType != null)
				{
					foreach(com.obrevel.xy.modules.mission.dto.CycleMissionTypeNotify i in source.cycleMissionType)
					{
						// Each domain entry gets its own new message, so the message list holds no
						// domain objects.
						CycleMissionTypeNotify v1=new CycleMissionTypeNotify();
						ProtobufConverterNet.CycleMissionTypeNotifyConverter.fillInto(i,v1);
						target.cycleMissionType.Add(v1);
					}
				}
			}
		}
		
		
		/// <summary>
		/// A flat copy of three values in each direction, with no parent part and no nested
		/// messages.
		/// </summary>
		public static class CycleMissionTypeNotifyConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.dto.CycleMissionTypeNotify target,CycleMissionTypeNotify source)
			{    	
				if((object)source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.cycleMissionTypeId=source.cycleMissionTypeId;
				target.submitCount=source.submitCount;
				target.progressCount=source.progressCount;
			}
			
			public static void fillInto(com.obrevel.xy.modules.mission.dto.CycleMissionTypeNotify source,CycleMissionTypeNotify target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if((object)target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.cycleMissionTypeId=source.cycleMissionTypeId;
				target.submitCount=source.submitCount;
				target.progressCount=source.progressCount;
			}
		}
		
		
		/// <summary>
		/// Based on the general submit condition. It adds itemCount, npcCollectionId and a
		/// description string.
		/// </summary>
		public static class SubmitCondition_27Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_27 target,SubmitCondition_27 source)
			{    	
				if((object)source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if((object)source.parentSubmitCondition_27 != null)
				{
					ProtobufConverterNet.SubmitConditionConverter.fillFrom(target,source.parentSubmitCondition_27);
				}
				target.itemCount=source.itemCount;
				target.npcCollectionId=source.npcCollectionId;
				// Copied as is, so a null description in the message becomes null on the domain
				// object.
				target.description=source.description;
			}
			
			public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_27 source,SubmitCondition_27 target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if((object)target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if((object)target.parentSubmitCondition_27 == null)
				{
					target.parentSubmitCondition_27 = new SubmitCondition();
				}
				ProtobufConverterNet.SubmitConditionConverter.fillInto(source,target.parentSubmitCondition_27);
				target.itemCount=source.itemCount;
				target.npcCollectionId=source.npcCollectionId;
				// A null description is skipped, so the message keeps its earlier description and
				// is not set to null.
				if(source.description != null)
				{
					target.description=source.description;
				}
			}
		}
		
		
		/// <summary>
		/// General submit condition plus equipmentId and starCount.
		/// </summary>
		public static class SubmitCondition_18Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_18 target,SubmitCondition_18 source)
			{    	
				if((object)source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if((object)source.parentSubmitCondition_18 != null)
				{
					ProtobufConverterNet.SubmitConditionConverter.fillFrom(target,source.parentSubmitCondition_18);
				}
				target.equipmentId=source.equipmentId;
				target.starCount=source.starCount;
			}
			
			public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_18 source,SubmitCondition_18 target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if((object)target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if((object)target.parentSubmitCondition_18 == null)
				{
					target.parentSubmitCondition_18 = new SubmitCondition();
				}
				ProtobufConverterNet.SubmitConditionConverter.fillInto(source,target.parentSubmitCondition_18);
				target.equipmentId=source.equipmentId;
				target.starCount=source.starCount;
			}
		}
		
		
		/// <summary>
		/// Carries a field named star, while the _18 converter uses starCount. Each converter
		/// copies only its own names.
		/// </summary>
		public static class SubmitCondition_19Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_19 target,SubmitCondition_19 source)
			{    	
				if((object)source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if((object)source.parentSubmitCondition_19 != null)
				{
					ProtobufConverterNet.SubmitConditionConverter.fillFrom(target,source.parentSubmitCondition_19);
				}
				target.equipmentId=source.equipmentId;
				target.star=source.star;
			}
			
			public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_19 source,SubmitCondition_19 target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if((object)target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if((object)target.parentSubmitCondition_19 == null)
				{
					target.parentSubmitCondition_19 = new SubmitCondition();
				}
				ProtobufConverterNet.SubmitConditionConverter.fillInto(source,target.parentSubmitCondition_19);
				target.equipmentId=source.equipmentId;
				target.star=source.star;
			}
		}
		
		
		/// <summary>
		/// General submit condition plus escortCount alone.
		/// </summary>
		public static class SubmitCondition_20Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_20 target,SubmitCondition_20 source)
			{    	
				if((object)source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if((object)source.parentSubmitCondition_20 != null)
				{
					ProtobufConverterNet.SubmitConditionConverter.fillFrom(target,source.parentSubmitCondition_20);
				}
				target.escortCount=source.escortCount;
			}
			
			public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_20 source,SubmitCondition_20 target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if((object)target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if((object)target.parentSubmitCondition_20 == null)
				{
					target.parentSubmitCondition_20 = new SubmitCondition();
				}
				ProtobufConverterNet.SubmitConditionConverter.fillInto(source,target.parentSubmitCondition_20);
				target.escortCount=source.escortCount;
			}
		}
		
		
		/// <summary>
		/// Adds no fields of its own, so its whole effect is the base submit-condition copy.
		/// </summary>
		public static class SubmitCondition_21Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_21 target,SubmitCondition_21 source)
			{    	
				if((object)source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if((object)source.parentSubmitCondition_21 != null)
				{
					// If the message has no parent part, fillFrom only checks its arguments and
					// changes nothing.
					ProtobufConverterNet.SubmitConditionConverter.fillFrom(target,source.parentSubmitCondition_21);
				}
			}
			
			public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_21 source,SubmitCondition_21 target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if((object)target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if((object)target.parentSubmitCondition_21 == null)
				{
					target.parentSubmitCondition_21 = new SubmitCondition();
				}
				// Even with no own fields, this call gives the target a filled parent message.
				ProtobufConverterNet.SubmitConditionConverter.fillInto(source,target.parentSubmitCondition_21);
			}
		}
		
		
		/// <summary>
		/// General submit condition plus gold.
		/// </summary>
		public static class SubmitCondition_22Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_22 target,SubmitCondition_22 source)
			{    	
				if((object)source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if((object)source.parentSubmitCondition_22 != null)
				{
					ProtobufConverterNet.SubmitConditionConverter.fillFrom(target,source.parentSubmitCondition_22);
				}
				target.gold=source.gold;
			}
			
			public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_22 source,SubmitCondition_22 target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if((object)target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if((object)target.parentSubmitCondition_22 == null)
				{
					target.parentSubmitCondition_22 = new SubmitCondition();
				}
				ProtobufConverterNet.SubmitConditionConverter.fillInto(source,target.parentSubmitCondition_22);
				target.gold=source.gold;
			}
		}
		
		
		/// <summary>
		/// Plain data with an id, a description and three parallel int lists: petId, petCount and
		/// petRate. Each list is copied on its own, with no check that the lengths match.
		/// </summary>
		public static class FallPetConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.pet.data.FallPet target,FallPet source)
			{    	
				if((object)source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id=source.id;
				// Copied even when null, unlike fillInto, which skips a null description.
				target.description=source.description;
				// Each list is copied into a new List<int>. A message list of [3, 7] becomes a
				// separate domain list [3, 7].
				if((object)source.petId != null)
				{
					List<int> l=new List<int>();
					target.petId=l;
					foreach(int v in source.petId)
					{
						l.Add(v);
					}
				}
				else
				{
					// A null petId becomes an empty list, so readers of the domain object can
					// iterate without a null test. petCount and petRate follow the same rule.
					List<int> l1=new List<int>();
					target.petId=l1;
				}
				if((object)source.petCount != null)
				{
					List<int> l2=new List<int>();
					target.petCount=l2;
					foreach(int v3 in source.petCount)
					{
						l2.Add(v3);
					}
				}
				else
				{
					List<int> l4=new List<int>();
					target.petCount=l4;
				}
				if((object)source.petRate != null)
				{
					List<int> l5=new List<int>();
					target.petRate=l5;
					foreach(int v6 in source.petRate)
					{
						l5.Add(v6);
					}
				}
				else
				{
					List<int> l7=new List<int>();
					target.petRate=l7;
				}
			}
			
			public static void fillInto(com.obrevel.xy.modules.pet.data.FallPet source,FallPet target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if((object)target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id=source.id;
				// A null description leaves the message's current description in place.
				if(source.description != null)
				{
					target.description=source.description;
				}
				// Values are added after whatever the message lists already hold. If petId already
				// has [1] and the source has [3, 7], the result is [1, 3, 7]. Filling a fresh
				// message keeps the three lists in step only if the source lists are in step.
				if((object)source.petId != null)
				{
					foreach(int v in source.petId)
					{
						target.petId.Add(v);
					}
				}
				if((object)source.petCount != null)
				{
					foreach(int v1 in source.petCount)
					{
						target.petCount.Add(v1);
					}
				}
				if((object)source.petRate != null)
				{
					foreach(int v2 in source.petRate)
					{
						target.petRate.Add(v2);
					}
				}
			}
		}
		
		
		/// <summary>
		/// Most fields are scalars copied straight across. The only list, prizeRates, follows the
		/// same new-list and append rules as the other list fields.
		/// </summary>
		public static class PetDrawConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.pet.data.PetDraw target,PetDraw source)
			{    	
				if((object)source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id=source.id;
				target.type=source.type;
				target.param=source.param;
				target.name=source.name;
				target.nextId=source.nextId;
				target.nextRate=source.nextRate;
				target.advanceRefreshConsumeType=source.advanceRefreshConsumeType;
				target.advanceRefreshConsumeParam=source.advanceRefreshConsumeParam;
				// prizeRates gets a new domain list, or an empty list when the message has none.
				// Its position among the scalar copies does not affect the result.
				if((object)source.prizeRates != null)
				{
					List<int> l=new List<int>();
					target.prizeRates=l;
					foreach(int v in source.prizeRates)
					{
						l.Add(v);
					}
				}
				else
				{
					List<int> l1=new List<int>();
					target.prizeRates=l1;
				}
				target.minLevel=source.minLevel;
				target.maxLevel=source.maxLevel;
				target.maxFreeTimes=source.maxFreeTimes;
				target.freeTimesCd=source.freeTimesCd;
				target.flagType=source.flagType;
			}
			
			public static void fillInto(com.obrevel.xy.modules.pet.data.PetDraw source,PetDraw target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if((object)target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id=source.id;
				target.type=source.type;
				target.param=source.param;
				// Only name is guarded against null. The other fields are copied without any
				// check.
				if(source.name != null)
				{
					target.name=source.name;
				}
				target.nextId=source.nextId;
				target.nextRate=source.nextRate;
				target.advanceRefreshConsumeType=source.advanceRefreshConsumeType;
				target.advanceRefreshConsumeParam=source.advanceRefreshConsumeParam;
				// Appends to the message's prizeRates, keeping any rates it already held.
				if((object)source.prizeRates != null)
				{
					foreach(int v in source.prizeRates)
					{
						target.prizeRates.Add(v);
					}
				}
				target.minLevel=source.minLevel;
				target.maxLevel=source.maxLevel;
				target.maxFreeTimes=source.maxFreeTimes;
				target.freeTimesCd=source.freeTimesCd;
				target.flagType=source.flagType;
			}
		}
		
		
		/// <summary>
		/// A response-type message whose base is GeneralResponse. It carries petId and petCount.
		/// </summary>
		public static class PetItemConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.pet.dto.PetItem target,PetItem source)
			{    	
				if((object)source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Own fields are written before the base fields. The order matters only if
				// GeneralResponseConverter writes members with these same names.
				target.petId=source.petId;
				target.petCount=source.petCount;
				// Without a parent part, the domain object's general response fields keep their
				// prior values.
				if((object)source.parentPetItem != null)
				{
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target,source.parentPetItem);
				}
			}
			
			public static void fillInto(com.obrevel.xy.modules.pet.dto.PetItem source,PetItem target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if((object)target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.petId=source.petId;
				target.petCount=source.petCount;
				// Creates the GeneralResponse parent on demand, then always fills it from the
				// domain object.
				if((object)target.parentPetItem == null)
				{
					target.parentPetItem = new GeneralResponse();
				}
				ProtobufConverterNet.GeneralResponseConverter.fillInto(source,target.parentPetItem);
			}
		}
		
		
		/// <summary>
		/// General submit condition plus raceId and petCount.
		/// </summary>
		public static class SubmitCondition_28Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_28 target,SubmitCondition_28 source)
			{    	
				if((object)source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if((object)source.parentSubmitCondition_28 != null)
				{
					ProtobufConverterNet.SubmitConditionConverter.fillFrom(target,source.parentSubmitCondition_28);
				}
				target.raceId=source.raceId;
				target.petCount=source.petCount;
			}
			
			public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_28 source,SubmitCondition_28 target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if((object)target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if((object)target.parentSubmitCondition_28 == null)
				{
					target.parentSubmitCondition_28 = new SubmitCondition();
				}
				ProtobufConverterNet.SubmitConditionConverter.fillInto(source,target.parentSubmitCondition_28);
				target.raceId=source.raceId;
				target.petCount=source.petCount;
			}
		}
		
		
		/// <summary>
		/// General submit condition plus level and petCount.
		/// </summary>
		public static class SubmitCondition_29Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_29 target,SubmitCondition_29 source)
			{    	
				if((object)source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if((object)source.parentSubmitCondition_29 != null)
				{
					ProtobufConverterNet.SubmitConditionConverter.fillFrom(target,source.parentSubmitCondition_29);
				}
				target.level=source.level;
				target.petCount=source.petCount;
			}
			
			public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_29 source,SubmitCondition_29 target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if((object)target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if((object)target.parentSubmitCondition_29 == null)
				{
					target.parentSubmitCondition_29 = new SubmitCondition();
				}
				ProtobufConverterNet.SubmitConditionConverter.fillInto(source,target.parentSubmitCondition_29);
				target.level=source.level;
				target.petCount=source.petCount;
			}
		}
		
		
		/// <summary>
		/// General submit condition plus skillId and skillCount.
		/// </summary>
		public static class SubmitCondition_30Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_30 target,SubmitCondition_30 source)
			{    	
				if((object)source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if((object)source.parentSubmitCondition_30 != null)
				{
					ProtobufConverterNet.SubmitConditionConverter.fillFrom(target,source.parentSubmitCondition_30);
				}
				target.skillId=source.skillId;
				target.skillCount=source.skillCount;
			}
			
			public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_30 source,SubmitCondition_30 target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if((object)target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if((object)target.parentSubmitCondition_30 == null)
				{
					target.parentSubmitCondition_30 = new SubmitCondition();
				}
				ProtobufConverterNet.SubmitConditionConverter.fillInto(source,target.parentSubmitCondition_30);
				target.skillId=source.skillId;
				target.skillCount=source.skillCount;
			}
		}
		
		
		/// <summary>
		/// General submit condition plus trickId alone.
		/// </summary>
		public static class SubmitCondition_31Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_31 target,SubmitCondition_31 source)
			{    	
				if((object)source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if((object)source.parentSubmitCondition_31 != null)
				{
					ProtobufConverterNet.SubmitConditionConverter.fillFrom(target,source.parentSubmitCondition_31);
				}
				target.trickId=source.trickId;
			}
			
			public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_31 source,SubmitCondition_31 target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if((object)target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if((object)target.parentSubmitCondition_31 == null)
				{
					target.parentSubmitCondition_31 = new SubmitCondition();
				}
				ProtobufConverterNet.SubmitConditionConverter.fillInto(source,target.parentSubmitCondition_31);
				target.trickId=source.trickId;
			}
		}
		
		
		/// <summary>
		/// A GeneralResponse-based result that adds a single type value.
		/// </summary>
		public static class TreasureResultDtoConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.treasure.dto.TreasureResultDto target,TreasureResultDto source)
			{    	
				if((object)source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if((object)source.parentTreasureResultDto != null)
				{
					// Base fields are copied first, then type, which is written whether or not the
					// parent is present.
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target,source.parentTreasureResultDto);
				}
				target.type=source.type;
			}
			
			public static void fillInto(com.obrevel.xy.modules.treasure.dto.TreasureResultDto source,TreasureResultDto target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if((object)target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if((object)target.parentTreasureResultDto == null)
				{
					target.parentTreasureResultDto = new GeneralResponse();
				}
				ProtobufConverterNet.GeneralResponseConverter.fillInto(source,target.parentTreasureResultDto);
				target.type=source.type;
			}
		}
		
		
		/// <summary>
		/// A flat id, name and count record. Only name differs in handling between the two
		/// directions.
		/// </summary>
		public static class RankConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.rank.data.Rank target,Rank source)
			{    	
				if((object)source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id=source.id;
				target.name=source.name;
				target.count=source.count;
			}
			
			public static void fillInto(com.obrevel.xy.modules.rank.data.Rank source,Rank target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if((object)target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id=source.id;
				// A null name is not copied, so the message keeps its earlier name.
				if(source.name != null)
				{
					target.name=source.name;
				}
				target.count=source.count;
			}
		}
		
		
		/// <summary>
		/// An id plus a list of itemConfigId values, copied by the shared list rules.
		/// </summary>
		public static class RankAwardsConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.rank.data.RankAwards target,RankAwards source)
			{    	
				if((object)source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id=source.id;
				// The domain side always gets a new list, which is empty when the message has no
				// itemConfigId.
				if((object)source.itemConfigId != null)
				{
					List<int> l=new List<int>();
					target.itemConfigId=l;
					foreach(int v in source.itemConfigId)
					{
						l.Add(v);
					}
				}
				else
				{
					List<int> l1=new List<int>();
					target.itemConfigId=l1;
				}
			}
			
			public static void fillInto(com.obrevel.xy.modules.rank.data.RankAwards source,RankAwards target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if((object)target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id=source.id;
				// Appends onto the message's itemConfigId list and keeps any entries already in
				// it.
				if((object)source.itemConfigId != null)
				{
					foreach(int v in source.itemConfigId)
					{
						target.itemConfigId.Add(v);
					}
				}
			}
		}
		
		
		/// <summary>
		/// A GeneralResponse-based message holding a list of player treasures. Each element goes
		/// through PlayerTreasureDtoConverter, so this converter only handles the base and the
		/// list.
		/// </summary>
		public static class PlayerTreasuresDtoConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.treasure.dto.PlayerTreasuresDto target,PlayerTreasuresDto source)
			{    	
				if((object)source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if((object)source.parentPlayerTreasuresDto != null)
				{
					ProtobufConverterNet.GeneralResponseConverter.fillFrom(target,source.parentPlayerTreasuresDto);
				}
				// Builds a new domain list of freshly converted elements, or an empty list when
				// the message has none.
				if((object)source.playerTreasures != null)
				{
					List<com.obrevel.xy.modules.treasure.dto.PlayerTreasureDto> l=new List<com.obrevel.xy.modules.treasure.dto.PlayerTreasureDto>();
					target.playerTreasures=l;
					foreach(PlayerTreasureDto i in source.playerTreasures)
					{
						com.obrevel.xy.modules.treasure.dto.PlayerTreasureDto v2=new com.obrevel.xy.modules.treasure.dto.PlayerTreasureDto();
						ProtobufConverterNet.PlayerTreasureDtoConverter.fillFrom(v2,i);
						l.Add(v2);
					}
				}
				else
				{
					List<com.obrevel.xy.modules.treasure.dto.PlayerTreasureDto> l3=new List<com.obrevel.xy.modules.treasure.dto.PlayerTreasureDto>();
					target.playerTreasures=l3;
				}
			}
			
			public static void fillInto(com.obrevel.xy.modules.treasure.dto.PlayerTreasuresDto source,PlayerTreasuresDto target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if((object)target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Makes sure the base message exists before any base field is written.
				if((object)target.parentPlayerTreasuresDto == null)
				{
					target.parentPlayerTreasuresDto = new GeneralResponse();
				}
				ProtobufConverterNet.GeneralResponseConverter.fillInto(source,target.parentPlayerTreasuresDto);
				// Converts each domain treasure into a new message and appends it, keeping entries
				// that were already in the target list.
				if((object)source.playerTreasures != null)
				{
					foreach(com.obrevel.xy.modules.treasure.dto.PlayerTreasureDto i in source.playerTreasures)
					{
						PlayerTreasureDto v1=new PlayerTreasureDto();
						ProtobufConverterNet.PlayerTreasureDtoConverter.fillInto(i,v1);
						target.playerTreasures.Add(v1);
					}
				}
			}
		}
		
		
		/// <summary>
		/// A system notice based on SystemNotify. It carries npcMasterId and an optional nested
		/// player info message.
		/// </summary>
		public static class SystemNoticeNotify_9Converter
		{
			public static void fillFrom(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_9 target,SystemNoticeNotify_9 source)
			{    	
				if((object)source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if((object)source.parentSystemNoticeNotify_9 != null)
				{
					ProtobufConverterNet.SystemNotifyConverter.fillFrom(target,source.parentSystemNoticeNotify_9);
				}
				target.npcMasterId=source.npcMasterId;
				// An absent playerInfo leaves the domain object's current playerInfo untouched
				// rather than clearing it.
				if((object)source.playerInfo != null)
				{
					// A new domain PlayerInfoNotify is built and then assigned, so the target
					// never shares an instance with the message.
					com.obrevel.xy.modules.notice.dto.PlayerInfoNotify v=new com.obrevel.xy.modules.notice.dto.PlayerInfoNotify();
					ProtobufConverterNet.PlayerInfoNotifyConverter.fillFrom(v,source.playerInfo);
					target.playerInfo=v;
				}
			}
			
			public static void fillInto(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_9 source,SystemNoticeNotify_9 target)
			{
				if(source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if((object)target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if((object)target.parentSystemNoticeNotify_9 == null)
				{
					target.parentSystemNoticeNotify_9 = new SystemNotify();
				}
				// SystemNotify base fields are filled before npcMasterId and playerInfo.
				ProtobufConverterNet.SystemNotifyConverter.fillInto(source,target.parentSystemNoticeNotify_9);
				target.npcMasterId=source.npcMasterId;
				// When the domain playerInfo is null the message's playerInfo is left as it was.
				// Otherwise it is replaced by a newly converted message.
				if(source.playerInfo != null)
				{
					PlayerInfoNotify v=new PlayerInfoNotify();
					ProtobufConverterNet.PlayerInfoNotifyConverter.fillInto(source.playerInfo,v);
					target.playerInfo=v;
				}
			}
		}
		
		
		public static partial class SystemNoticeNotify_10Converter
		{
			/// <summary>
			/// Message-to-domain copy for a SystemNotify-based notice. It writes base fields,
			/// petId, optional player info and petDrawId, in that order.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_10 target,SystemNoticeNotify_10 source)
			{    	
				if((object)source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if(target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if((object)source.parentSystemNoticeNotify_10 != null)
				{
					ProtobufConverterNet.SystemNotifyConverter.fillFrom(target,source.parentSystemNoticeNotify_10);
				}
				target.petId=source.petId;
				// As with the _9 notice, a null playerInfo keeps whatever the domain object
				// already held.
				if((object)source.playerInfo != null)
				{
					com.obrevel.xy.modules.notice.dto.PlayerInfoNotify v=new com.obrevel.xy.modules.notice.dto.PlayerInfoNotify();
					ProtobufConverterNet.PlayerInfoNotifyConverter.fillFrom(v,source.playerInfo);
					target.playerInfo=v;
				}
				// petDrawId is copied after playerInfo and regardless of it, so it is written even
				// when no player info is present.
				target.petDrawId=source.petDrawId;
			}
		}
	}
}

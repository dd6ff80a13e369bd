/*
 * Converts game data objects to and from protobuf messages, with one static converter per message
 * type: fillFrom copies a message into a data object and fillInto copies a data object into a
 * message. Both reject a null source or target before writing anything. Inherited fields travel in
 * a parent message that is passed, with the same target, to the base type's converter. Nested
 * messages use their own converters, and polymorphic entries are GameObjectTypedMessage values
 * decoded by ProtobufUtilsNet.parseFrom and encoded by ProtobufUtilsNet.packInto. fillFrom
 * replaces list fields with new lists, whereas fillInto appends to the lists the message already
 * holds.
 */
using System;
using System.IO;
using System.Collections.Generic;
namespace com.obrevel.xy.proto
{
	/// <summary>
	/// 	为Protobuf生成的消息提供转化功能。
	/// 	提供fillFrom、fillInto成对的函数用来完成protobuf和标准的消息数据到之间的转化。
	/// 	原先直接通过as来转化的方式会使用到格式化消息的方法，比较耗时
	/// </summary>
	public partial class ProtobufConverterNet
	{
/// <summary>
/// 为消息类型com.game.xy.modules.mission.data.SubmitCondition_6提供转化方法
/// </summary>
	  public static class SubmitCondition_6Converter
	  {
		/// <summary>
        /// 将proto数据填充到目标消息javavalue数据类com.game.xy.modules.mission.data.SubmitCondition_6
        /// </summary>
        /// <param name="target">转化的目标数据，将proto数据填充进target</param>
        /// <param name="source">protobuf消息数据，完成消息转化时填充进target的数据</param>
		public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_6 target, SubmitCondition_6 source)
		{
			// Source is checked before target, so a call with both null reports source. Nothing on
			// target is touched until both checks pass, so a rejected call leaves target exactly
			// as it was.
			if (source == null)
			{
				throw new ArgumentNullException("source == null");
			}
			if (target == null)
			{
				throw new ArgumentNullException("target == null");
			}
			
				// The protobuf message carries the fields inherited from SubmitCondition in a
				// separate parent message. When that parent is absent, the base fields on target
				// keep whatever values they already had; they are not reset to defaults.
				if (source.parentSubmitCondition_6 != null)
                {
                  // The same target object is handed to the base converter, so the base fields are
                  // written straight onto this SubmitCondition_6 instance and no intermediate
                  // object is created.
                  ProtobufConverterNet.SubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_6);
                }
					// The subtype's own fields are copied whether or not the parent part was
					// present, so a message without a parent still sets propsId and applyCount.
					target.propsId = source.propsId;
					target.applyCount = source.applyCount;
		}
		

		/// <summary>
        /// 将javavalue数据填充到目标消息protobuf数据类SubmitCondition_6[com.game.xy.modules.mission.data.SubmitCondition_6]
        /// </summary>
        /// <param name="source">原始的数据，填充到消息的数据项</param>
        /// <param name="target">转化的目标数据，将javavalue数据填充进入target</param>
		public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_6 source, SubmitCondition_6 target)
		{
		    // The same argument rule holds in this direction: source first, then target, and
		    // nothing is written when either check fails.
		    if (source == null)
		    {
			    throw new ArgumentNullException("source == null");
		    }
		    if (target == null)
		    {
			    throw new ArgumentNullException("target == null");
		    }
				// Unlike fillFrom, this direction always produces a parent message, so the encoded
				// output carries the base part even when every base field holds its default. An
				// existing parent is reused rather than replaced, so fields on it that the base
				// converter does not write keep their earlier values.
				if (target.parentSubmitCondition_6 == null)
                {
                    target.parentSubmitCondition_6 = new SubmitCondition();
                }
                // The data object itself is passed as the base-type source, so the base converter
                // reads the inherited fields from the same instance whose own fields are copied
                // below.
                ProtobufConverterNet.SubmitConditionConverter.fillInto(source, target.parentSubmitCondition_6);
					// Plain value copies with no null test, so these fields are expected to be
					// value types or to accept null on the message side.
					target.propsId = source.propsId;
					target.applyCount = source.applyCount;
		}
	
	  }
/// <summary>
/// 为消息类型com.game.xy.modules.mission.data.SubmitCondition_7提供转化方法
/// </summary>
	  public static class SubmitCondition_7Converter
	  {
		/// <summary>
        /// 将proto数据填充到目标消息javavalue数据类com.game.xy.modules.mission.data.SubmitCondition_7
        /// </summary>
        /// <param name="target">转化的目标数据，将proto数据填充进target</param>
        /// <param name="source">protobuf消息数据，完成消息转化时填充进target的数据</param>
		public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_7 target, SubmitCondition_7 source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source == null");
			}
			if (target == null)
			{
				throw new ArgumentNullException("target == null");
			}
			
				// Same layout as SubmitCondition_6: the base part is optional on read, and target
				// keeps its old base fields when the parent message is missing.
				if (source.parentSubmitCondition_7 != null)
                {
                  ProtobufConverterNet.SubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_7);
                }
					// equipmentId and identifyCount are the only fields owned by SubmitCondition_7
					// here; they are copied even when the parent is absent.
					target.equipmentId = source.equipmentId;
					target.identifyCount = source.identifyCount;
		}
		

		/// <summary>
        /// 将javavalue数据填充到目标消息protobuf数据类SubmitCondition_7[com.game.xy.modules.mission.data.SubmitCondition_7]
        /// </summary>
        /// <param name="source">原始的数据，填充到消息的数据项</param>
        /// <param name="target">转化的目标数据，将javavalue数据填充进入target</param>
		public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_7 source, SubmitCondition_7 target)
		{
		    if (source == null)
		    {
			    throw new ArgumentNullException("source == null");
		    }
		    if (target == null)
		    {
			    throw new ArgumentNullException("target == null");
		    }
				// The parent message is created on demand, so a fresh SubmitCondition_7 message
				// always leaves this method with its base part filled in.
				if (target.parentSubmitCondition_7 == null)
                {
                    target.parentSubmitCondition_7 = new SubmitCondition();
                }
                ProtobufConverterNet.SubmitConditionConverter.fillInto(source, target.parentSubmitCondition_7);
					target.equipmentId = source.equipmentId;
					target.identifyCount = source.identifyCount;
		}
	
	  }
/// <summary>
/// 为消息类型com.game.xy.modules.mission.data.SubmitCondition_8提供转化方法
/// </summary>
	  public static class SubmitCondition_8Converter
	  {
		/// <summary>
        /// 将proto数据填充到目标消息javavalue数据类com.game.xy.modules.mission.data.SubmitCondition_8
        /// </summary>
        /// <param name="target">转化的目标数据，将proto数据填充进target</param>
        /// <param name="source">protobuf消息数据，完成消息转化时填充进target的数据</param>
		public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_8 target, SubmitCondition_8 source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source == null");
			}
			if (target == null)
			{
				throw new ArgumentNullException("target == null");
			}
			
				// Optional parent on read; when present, the SubmitCondition converter fills the
				// inherited fields on this same target.
				if (source.parentSubmitCondition_8 != null)
                {
                  ProtobufConverterNet.SubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_8);
                }
					// These two copies run after the base part, so if the base converter ever
					// wrote a field with the same name, the subtype value would be the one that
					// remains.
					target.equipmentId = source.equipmentId;
					target.refreshCount = source.refreshCount;
		}
		

		/// <summary>
        /// 将javavalue数据填充到目标消息protobuf数据类SubmitCondition_8[com.game.xy.modules.mission.data.SubmitCondition_8]
        /// </summary>
        /// <param name="source">原始的数据，填充到消息的数据项</param>
        /// <param name="target">转化的目标数据，将javavalue数据填充进入target</param>
		public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_8 source, SubmitCondition_8 target)
		{
		    if (source == null)
		    {
			    throw new ArgumentNullException("source == null");
		    }
		    if (target == null)
		    {
			    throw new ArgumentNullException("target == null");
		    }
				// An absent parent is replaced by a new SubmitCondition before delegation, which
				// keeps the base converter from receiving a null target.
				if (target.parentSubmitCondition_8 == null)
                {
                    target.parentSubmitCondition_8 = new SubmitCondition();
                }
                ProtobufConverterNet.SubmitConditionConverter.fillInto(source, target.parentSubmitCondition_8);
					target.equipmentId = source.equipmentId;
					target.refreshCount = source.refreshCount;
		}
	
	  }
/// <summary>
/// 为消息类型com.game.xy.modules.mission.data.SubmitCondition_9提供转化方法
/// </summary>
	  public static class SubmitCondition_9Converter
	  {
		/// <summary>
        /// 将proto数据填充到目标消息javavalue数据类com.game.xy.modules.mission.data.SubmitCondition_9
        /// </summary>
        /// <param name="target">转化的目标数据，将proto数据填充进target</param>
        /// <param name="source">protobuf消息数据，完成消息转化时填充进target的数据</param>
		public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_9 target, SubmitCondition_9 source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source == null");
			}
			if (target == null)
			{
				throw new ArgumentNullException("target == null");
			}
			
				// The SubmitCondition_9 pair follows the same scheme: inherited fields through the
				// parent message, own fields copied directly afterwards.
				if (source.parentSubmitCondition_9 != null)
                {
                  ProtobufConverterNet.SubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_9);
                }
					target.equipmentId = source.equipmentId;
					target.embedGemCount = source.embedGemCount;
		}
		

		/// <summary>
        /// 将javavalue数据填充到目标消息protobuf数据类SubmitCondition_9[com.game.xy.modules.mission.data.SubmitCondition_9]
        /// </summary>
        /// <param name="source">原始的数据，填充到消息的数据项</param>
        /// <param name="target">转化的目标数据，将javavalue数据填充进入target</param>
		public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_9 source, SubmitCondition_9 target)
		{
		    if (source == null)
		    {
			    throw new ArgumentNullException("source == null");
		    }
		    if (target == null)
		    {
			    throw new ArgumentNullException("target == null");
		    }
				// Creating the parent here means a round trip through fillInto and then fillFrom
				// always passes through the base converter, even if the original message had no
				// parent.
				if (target.parentSubmitCondition_9 == null)
                {
                    target.parentSubmitCondition_9 = new SubmitCondition();
                }
                ProtobufConverterNet.SubmitConditionConverter.fillInto(source, target.parentSubmitCondition_9);
					target.equipmentId = source.equipmentId;
					target.embedGemCount = source.embedGemCount;
		}
	
	  }
/// <summary>
/// 为消息类型com.game.xy.modules.mission.data.SubmitConditions提供转化方法
/// </summary>
	  public static class SubmitConditionsConverter
	  {
		/// <summary>
        /// 将proto数据填充到目标消息javavalue数据类com.game.xy.modules.mission.data.SubmitConditions
        /// </summary>
        /// <param name="target">转化的目标数据，将proto数据填充进target</param>
        /// <param name="source">protobuf消息数据，完成消息转化时填充进target的数据</param>
		public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitConditions target, SubmitConditions source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source == null");
			}
			if (target == null)
			{
				throw new ArgumentNullException("target == null");
			}
			
			    // submitConditionArray holds polymorphic entries, each wrapped as a
			    // GameObjectTypedMessage, because the list can contain different SubmitCondition
			    // subclasses.
			    if (source.submitConditionArray != null)
                {
                    // The new list is assigned to target before the loop, so if an entry fails to
                    // parse, target is left holding the entries decoded so far and the exception
                    // propagates.
                    List<com.obrevel.xy.modules.mission.data.SubmitCondition> submitConditionArray_1 = new List<com.obrevel.xy.modules.mission.data.SubmitCondition>();
                    target.submitConditionArray = submitConditionArray_1;
                    // Entries are decoded in order, so the resulting list keeps the protobuf
                    // order; for two wrapped entries, the list gets two objects in that same
                    // order.
                    foreach(GameObjectTypedMessage submitCondition_1 in source.submitConditionArray)
                    {
                        int messageTypeId = submitCondition_1.message_type_id;
                        // The message type id decides which class parseFrom builds, so the
                        // concrete subclass of each entry comes from the wire data, not from the
                        // list's declared element type.
                        object itemClientValue = ProtobufUtilsNet.parseFrom(messageTypeId, submitCondition_1.message_data);
                        // A null result or an object that is not a SubmitCondition aborts the
                        // whole conversion with an IOException rather than skipping the entry, so
                        // the list never holds nulls or foreign types.
                        if (itemClientValue == null || !(itemClientValue is com.obrevel.xy.modules.mission.data.SubmitCondition))
                            throw new IOException("parse data error");
                        submitConditionArray_1.Add((com.obrevel.xy.modules.mission.data.SubmitCondition) itemClientValue);
                    }
                }else
                {
                    // A missing list on the message becomes an empty list, so after fillFrom the
                    // data object's submitConditionArray is never null and any earlier contents
                    // are discarded.
                    List<com.obrevel.xy.modules.mission.data.SubmitCondition> submitConditionArray_2 = new List<com.obrevel.xy.modules.mission.data.SubmitCondition>();
                  	target.submitConditionArray = submitConditionArray_2;
                }
		}
		

		/// <summary>
        /// 将javavalue数据填充到目标消息protobuf数据类SubmitConditions[com.game.xy.modules.mission.data.SubmitConditions]
        /// </summary>
        /// <param name="source">原始的数据，填充到消息的数据项</param>
        /// <param name="target">转化的目标数据，将javavalue数据填充进入target</param>
		public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitConditions source, SubmitConditions target)
		{
		    if (source == null)
		    {
			    throw new ArgumentNullException("source == null");
		    }
		    if (target == null)
		    {
			    throw new ArgumentNullException("target == null");
		    }
			 // A null list on the data object adds nothing and leaves the message's list as it
			 // was, which differs from fillFrom, where a missing list yields an empty one.
			 if (source.submitConditionArray != null)
                {
                    // Entries are appended to the message's existing list, so calling fillInto
                    // twice on the same message doubles the entries; for a source list of 3
                    // entries and a target already holding 2, the result holds 5.
                    foreach(com.obrevel.xy.modules.mission.data.SubmitCondition submitCondition_0 in source.submitConditionArray)
                    {
                        // packInto wraps each entry with its type id and encoded data, and that
                        // pairing is what parseFrom later uses in fillFrom to rebuild the same
                        // subclass.
                        GameObjectTypedMessage targetItem = ProtobufUtilsNet.packInto(submitCondition_0);
                        // A null wrapper stops the conversion with an IOException; entries packed
                        // before the failure stay appended to the target message.
                        if (targetItem == null)
                            throw new IOException("pack data error");
                        // target.submitConditionArray must already exist on the message, since
                        // this line adds to it and never creates it.
                        target.submitConditionArray.Add(targetItem);
                    }
                }
		}
	
	  }
/// <summary>
/// 为消息类型com.game.xy.modules.mission.data.SubmitRewards提供转化方法
/// </summary>
	  public static class SubmitRewardsConverter
	  {
		/// <summary>
        /// 将proto数据填充到目标消息javavalue数据类com.game.xy.modules.mission.data.SubmitRewards
        /// </summary>
        /// <param name="target">转化的目标数据，将proto数据填充进target</param>
        /// <param name="source">protobuf消息数据，完成消息转化时填充进target的数据</param>
		public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitRewards target, SubmitRewards source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source == null");
			}
			if (target == null)
			{
				throw new ArgumentNullException("target == null");
			}
			
				// SubmitRewards inherits from GeneralResponse, whose fields arrive in
				// parentSubmitRewards and are written onto this target by the GeneralResponse
				// converter.
				if (source.parentSubmitRewards != null)
                {
                  ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentSubmitRewards);
                }
                // Reward entries are a fixed type, ItemDto, so each one is converted directly by
                // ItemDtoConverter with no type id lookup.
                if (source.rewardArray != null)
                {
                    // The new list replaces any list target already had; its entries are fresh
                    // ItemDto data objects, not shared with the message.
                    List<com.obrevel.xy.modules.player.dto.ItemDto> rewardArray_4 = new List<com.obrevel.xy.modules.player.dto.ItemDto>();
                    target.rewardArray = rewardArray_4;
                    foreach(ItemDto reward_4 in source.rewardArray)
                    {
                        // A separate data object is built for every message entry, so changing a
                        // reward in the result never alters the source message.
                        com.obrevel.xy.modules.player.dto.ItemDto tempTarget = new com.obrevel.xy.modules.player.dto.ItemDto();
                        ProtobufConverterNet.ItemDtoConverter.fillFrom(tempTarget, reward_4);
                        rewardArray_4.Add(tempTarget);
                    }
                }else
                {
                    // A missing reward list becomes an empty list, keeping target.rewardArray
                    // non-null after every successful call.
                    List<com.obrevel.xy.modules.player.dto.ItemDto> rewardArray_5 = new List<com.obrevel.xy.modules.player.dto.ItemDto>();
                  	target.rewardArray = rewardArray_5;
                }
					// petId is copied between the two lists, and the order has no effect because
					// the lists and petId are written to different fields.
					target.petId = source.petId;
                // maleRewardArray is handled exactly like rewardArray: each entry is converted
                // through ItemDtoConverter, and a missing list becomes an empty one.
                if (source.maleRewardArray != null)
                {
                    List<com.obrevel.xy.modules.player.dto.ItemDto> maleRewardArray_6 = new List<com.obrevel.xy.modules.player.dto.ItemDto>();
                    target.maleRewardArray = maleRewardArray_6;
                    foreach(ItemDto maleReward_6 in source.maleRewardArray)
                    {
                        com.obrevel.xy.modules.player.dto.ItemDto tempTarget = new com.obrevel.xy.modules.player.dto.ItemDto();
                        ProtobufConverterNet.ItemDtoConverter.fillFrom(tempTarget, maleReward_6);
                        maleRewardArray_6.Add(tempTarget);
                    }
                }else
                {
                    List<com.obrevel.xy.modules.player.dto.ItemDto> maleRewardArray_7 = new List<com.obrevel.xy.modules.player.dto.ItemDto>();
                  	target.maleRewardArray = maleRewardArray_7;
                }
		}
		

		/// <summary>
        /// 将javavalue数据填充到目标消息protobuf数据类SubmitRewards[com.game.xy.modules.mission.data.SubmitRewards]
        /// </summary>
        /// <param name="source">原始的数据，填充到消息的数据项</param>
        /// <param name="target">转化的目标数据，将javavalue数据填充进入target</param>
		public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitRewards source, SubmitRewards target)
		{
		    if (source == null)
		    {
			    throw new ArgumentNullException("source == null");
		    }
		    if (target == null)
		    {
			    throw new ArgumentNullException("target == null");
		    }
				// The GeneralResponse part is always written to the message, creating the parent
				// when it is missing and reusing it when present.
				if (target.parentSubmitRewards == null)
                {
                    target.parentSubmitRewards = new GeneralResponse();
                }
                ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentSubmitRewards);
                // A null reward list on the data object leaves the message's rewardArray untouched
                // rather than clearing it.
                if (source.rewardArray != null)
                {
                    foreach(com.obrevel.xy.modules.player.dto.ItemDto reward_2 in source.rewardArray)
                    {
                        // Each data entry gets its own new ItemDto message, filled by
                        // ItemDtoConverter, so the message never shares entry objects with the
                        // data side.
                        ItemDto result = new ItemDto();
                        ProtobufConverterNet.ItemDtoConverter.fillInto(reward_2, result);
                        // Entries are appended to the list the message already holds, so that list
                        // must exist before this call.
                        target.rewardArray.Add(result);
                    }
                }
					// petId is copied without a null test, in the same way as in fillFrom.
					target.petId = source.petId;
                // Male rewards follow the same append rule: a null source list adds nothing, and
                // existing message entries are kept.
                if (source.maleRewardArray != null)
                {
                    foreach(com.obrevel.xy.modules.player.dto.ItemDto maleReward_3 in source.maleRewardArray)
                    {
                        ItemDto result = new ItemDto();
                        ProtobufConverterNet.ItemDtoConverter.fillInto(maleReward_3, result);
                        target.maleRewardArray.Add(result);
                    }
                }
		}
	
	  }
/// <summary>
/// 为消息类型com.game.xy.modules.mission.dto.DropRewards提供转化方法
/// </summary>
	  public static class DropRewardsConverter
	  {
		/// <summary>
        /// 将proto数据填充到目标消息javavalue数据类com.game.xy.modules.mission.dto.DropRewards
        /// </summary>
        /// <param name="target">转化的目标数据，将proto数据填充进target</param>
        /// <param name="source">protobuf消息数据，完成消息转化时填充进target的数据</param>
		public static void fillFrom(com.obrevel.xy.modules.mission.dto.DropRewards target, DropRewards source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source == null");
			}
			if (target == null)
			{
				throw new ArgumentNullException("target == null");
			}
			
				// DropRewards also extends GeneralResponse; the parent part is optional on read
				// and filled into this same target when present.
				if (source.parentDropRewards != null)
                {
                  ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentDropRewards);
                }
                // descreaseArray is a fixed-type ItemDto list, converted entry by entry into new
                // data objects in message order.
                if (source.descreaseArray != null)
                {
                    List<com.obrevel.xy.modules.player.dto.ItemDto> descreaseArray_4 = new List<com.obrevel.xy.modules.player.dto.ItemDto>();
                    target.descreaseArray = descreaseArray_4;
                    foreach(ItemDto descrease_4 in source.descreaseArray)
                    {
                        com.obrevel.xy.modules.player.dto.ItemDto tempTarget = new com.obrevel.xy.modules.player.dto.ItemDto();
                        ProtobufConverterNet.ItemDtoConverter.fillFrom(tempTarget, descrease_4);
                        descreaseArray_4.Add(tempTarget);
                    }
                }else
                {
                    // A missing list becomes an empty one, so callers can iterate
                    // target.descreaseArray without a null test.
                    List<com.obrevel.xy.modules.player.dto.ItemDto> descreaseArray_5 = new List<com.obrevel.xy.modules.player.dto.ItemDto>();
                  	target.descreaseArray = descreaseArray_5;
                }
		}
		

		/// <summary>
        /// 将javavalue数据填充到目标消息protobuf数据类DropRewards[com.game.xy.modules.mission.dto.DropRewards]
        /// </summary>
        /// <param name="source">原始的数据，填充到消息的数据项</param>
        /// <param name="target">转化的目标数据，将javavalue数据填充进入target</param>
		public static void fillInto(com.obrevel.xy.modules.mission.dto.DropRewards source, DropRewards target)
		{
		    if (source == null)
		    {
			    throw new ArgumentNullException("source == null");
		    }
		    if (target == null)
		    {
			    throw new ArgumentNullException("target == null");
		    }
				// The GeneralResponse parent is guaranteed on the message side before delegation,
				// so the base converter always gets a non-null target.
				if (target.parentDropRewards == null)
                {
                    target.parentDropRewards = new GeneralResponse();
                }
                ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentDropRewards);
                // Only a non-null source list adds entries; the message's existing descreaseArray
                // is never replaced here.
                if (source.descreaseArray != null)
                {
                    foreach(com.obrevel.xy.modules.player.dto.ItemDto descrease_2 in source.descreaseArray)
                    {
                        ItemDto result = new ItemDto();
                        ProtobufConverterNet.ItemDtoConverter.fillInto(descrease_2, result);
                        // Appending means repeated calls on the same message accumulate entries; a
                        // source with 2 items applied twice yields 4.
                        target.descreaseArray.Add(result);
                    }
                }
		}
	
	  }
/// <summary>
/// 为消息类型com.game.xy.modules.mission.dto.PlayerMissionDto提供转化方法
/// </summary>
	  public static class PlayerMissionDtoConverter
	  {
		/// <summary>
        /// 将proto数据填充到目标消息javavalue数据类com.game.xy.modules.mission.dto.PlayerMissionDto
        /// </summary>
        /// <param name="target">转化的目标数据，将proto数据填充进target</param>
        /// <param name="source">protobuf消息数据，完成消息转化时填充进target的数据</param>
		public static void fillFrom(com.obrevel.xy.modules.mission.dto.PlayerMissionDto target, PlayerMissionDto source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source == null");
			}
			if (target == null)
			{
				throw new ArgumentNullException("target == null");
			}
			
				// The GeneralResponse fields of a mission arrive in parentPlayerMissionDto and are
				// copied only when that parent is present.
				if (source.parentPlayerMissionDto != null)
                {
                  ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentPlayerMissionDto);
                }
					// missionId and status are copied directly, whatever the parent part
					// contained.
					target.missionId = source.missionId;
					target.status = source.status;
                // completions is a nested SubmitConditions message, converted through its own
                // converter into a new data object.
                if (source.completions != null)
                {
                    // The nested object is fully filled before it is assigned, so if
                    // SubmitConditionsConverter throws on a bad entry, target.completions keeps
                    // its previous value.
                    com.obrevel.xy.modules.mission.data.SubmitConditions tempTarget_0 = new com.obrevel.xy.modules.mission.data.SubmitConditions();
                    ProtobufConverterNet.SubmitConditionsConverter.fillFrom(tempTarget_0, source.completions);
                    // When the message has no completions, this branch is skipped and
                    // target.completions is left as it was, not set to null or to an empty object.
                    target.completions = tempTarget_0;
                }
		}
		

		/// <summary>
        /// 将javavalue数据填充到目标消息protobuf数据类PlayerMissionDto[com.game.xy.modules.mission.dto.PlayerMissionDto]
        /// </summary>
        /// <param name="source">原始的数据，填充到消息的数据项</param>
        /// <param name="target">转化的目标数据，将javavalue数据填充进入target</param>
		public static void fillInto(com.obrevel.xy.modules.mission.dto.PlayerMissionDto source, PlayerMissionDto target)
		{
		    if (source == null)
		    {
			    throw new ArgumentNullException("source == null");
		    }
		    if (target == null)
		    {
			    throw new ArgumentNullException("target == null");
		    }
				// The message always gets a GeneralResponse parent here, even when the data
				// object's base fields are all defaults.
				if (target.parentPlayerMissionDto == null)
                {
                    target.parentPlayerMissionDto = new GeneralResponse();
                }
                ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentPlayerMissionDto);
					target.missionId = source.missionId;
					target.status = source.status;
                // A null completions field on the data object leaves the message's completions
                // unchanged.
                if (source.completions != null)
                {
                    // A new SubmitConditions message is built for every call, and
                    // SubmitConditionsConverter.fillInto adds to its submitConditionArray, so that
                    // list has to exist as soon as the message is constructed.
                    SubmitConditions tempTarget_0 = new SubmitConditions();
                    ProtobufConverterNet.SubmitConditionsConverter.fillInto(source.completions, tempTarget_0);
                    // The nested message is assigned only after it is complete, so a packing
                    // failure leaves the previous completions on the target message.
                    target.completions = tempTarget_0;
                }
		}
	
	  }
/// <summary>
/// 为消息类型com.game.xy.modules.mission.dto.PlayerMissionList提供转化方法
/// </summary>
	  public static class PlayerMissionListConverter
	  {
		/// <summary>
        /// 将proto数据填充到目标消息javavalue数据类com.game.xy.modules.mission.dto.PlayerMissionList
        /// </summary>
        /// <param name="target">转化的目标数据，将proto数据填充进target</param>
        /// <param name="source">protobuf消息数据，完成消息转化时填充进target的数据</param>
		public static void fillFrom(com.obrevel.xy.modules.mission.dto.PlayerMissionList target, PlayerMissionList source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source == null");
			}
			if (target == null)
			{
				throw new ArgumentNullException("target == null");
			}
			
				// Inherited GeneralResponse fields are filled onto this same target when
				// parentPlayerMissionList is present.
				if (source.parentPlayerMissionList != null)
                {
                  ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentPlayerMissionList);
                }
			    // acceptables is a polymorphic list of missions, each entry decoded from its type
			    // id and encoded data.
			    if (source.acceptables != null)
                {
                    List<com.obrevel.xy.modules.mission.dto.PlayerMissionDto> acceptables_0 = new List<com.obrevel.xy.modules.mission.dto.PlayerMissionDto>();
                    target.acceptables = acceptables_0;
                    // The target list is attached before decoding starts, so an entry that fails
                    // to parse leaves target.acceptables holding only the earlier entries.
                    foreach(GameObjectTypedMessage acceptable_0 in source.acceptables)
                    {
                        int messageTypeId = acceptable_0.message_type_id;
                        object itemClientValue = ProtobufUtilsNet.parseFrom(messageTypeId, acceptable_0.message_data);
                        // Each decoded entry must be a PlayerMissionDto or a subclass; anything
                        // else, or a null result, ends the conversion with an IOException.
                        if (itemClientValue == null || !(itemClientValue is com.obrevel.xy.modules.mission.dto.PlayerMissionDto))
                            throw new IOException("parse data error");
                        acceptables_0.Add((com.obrevel.xy.modules.mission.dto.PlayerMissionDto) itemClientValue);
                    }
                }else
                {
                    List<com.obrevel.xy.modules.mission.dto.PlayerMissionDto> acceptables_1 = new List<com.obrevel.xy.modules.mission.dto.PlayerMissionDto>();
                  	target.acceptables = acceptables_1;
                }
			    // acceptedmissions uses the same decoding and the same empty-list rule as
			    // acceptables, and it runs only after acceptables has been fully converted.
			    if (source.acceptedmissions != null)
                {
                    List<com.obrevel.xy.modules.mission.dto.PlayerMissionDto> acceptedmissions_0 = new List<com.obrevel.xy.modules.mission.dto.PlayerMissionDto>();
                    target.acceptedmissions = acceptedmissions_0;
                    foreach(GameObjectTypedMessage acceptedmission_0 in source.acceptedmissions)
                    {
                        int messageTypeId = acceptedmission_0.message_type_id;
                        object itemClientValue = ProtobufUtilsNet.parseFrom(messageTypeId, acceptedmission_0.message_data);
                        if (itemClientValue == null || !(itemClientValue is com.obrevel.xy.modules.mission.dto.PlayerMissionDto))
                            throw new IOException("parse data error");
                        acceptedmissions_0.Add((com.obrevel.xy.modules.mission.dto.PlayerMissionDto) itemClientValue);
                    }
                }else
                {
                    List<com.obrevel.xy.modules.mission.dto.PlayerMissionDto> acceptedmissions_1 = new List<com.obrevel.xy.modules.mission.dto.PlayerMissionDto>();
                  	target.acceptedmissions = acceptedmissions_1;
                }
                // cycleMissionProgresses is a nested single message; when it is absent,
                // target.cycleMissionProgresses keeps its previous value.
                if (source.cycleMissionProgresses != null)
                {
                    com.obrevel.xy.modules.mission.dto.CycleMissionProgressNotify tempTarget_0 = new com.obrevel.xy.modules.mission.dto.CycleMissionProgressNotify();
                    ProtobufConverterNet.CycleMissionProgressNotifyConverter.fillFrom(tempTarget_0, source.cycleMissionProgresses);
                    target.cycleMissionProgresses = tempTarget_0;
                }
                // cycleRefreshMissions follows the same rule: a new data object is filled and
                // assigned only when the message carries this field.
                if (source.cycleRefreshMissions != null)
                {
                    com.obrevel.xy.modules.mission.dto.CycleRefreshMissonDto tempTarget_1 = new com.obrevel.xy.modules.mission.dto.CycleRefreshMissonDto();
                    ProtobufConverterNet.CycleRefreshMissonDtoConverter.fillFrom(tempTarget_1, source.cycleRefreshMissions);
                    target.cycleRefreshMissions = tempTarget_1;
                }
		}
		

		/// <summary>
        /// 将javavalue数据填充到目标消息protobuf数据类PlayerMissionList[com.game.xy.modules.mission.dto.PlayerMissionList]
        /// </summary>
        /// <param name="source">原始的数据，填充到消息的数据项</param>
        /// <param name="target">转化的目标数据，将javavalue数据填充进入target</param>
		public static void fillInto(com.obrevel.xy.modules.mission.dto.PlayerMissionList source, PlayerMissionList target)
		{
		    if (source == null)
		    {
			    throw new ArgumentNullException("source == null");
		    }
		    if (target == null)
		    {
			    throw new ArgumentNullException("target == null");
		    }
				// The GeneralResponse parent is created if missing, so the base converter always
				// writes into a real message.
				if (target.parentPlayerMissionList == null)
                {
                    target.parentPlayerMissionList = new GeneralResponse();
                }
                ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentPlayerMissionList);
			    // Each mission is packed with its type id, which lets fillFrom rebuild the right
			    // PlayerMissionDto subclass on the other side.
			    if (source.acceptables != null)
                {
                    foreach(com.obrevel.xy.modules.mission.dto.PlayerMissionDto acceptable_3 in source.acceptables)
                    {
                        GameObjectTypedMessage targetItem = ProtobufUtilsNet.packInto(acceptable_3);
                        if (targetItem == null)
                            throw new IOException("pack data error");
                        target.acceptables.Add(targetItem);
                    }
                }
			    // Accepted missions are appended after acceptables is done; if a pack fails
			    // partway, earlier entries of both lists remain on the message.
			    if (source.acceptedmissions != null)
                {
                    foreach(com.obrevel.xy.modules.mission.dto.PlayerMissionDto acceptedmission_3 in source.acceptedmissions)
                    {
                        GameObjectTypedMessage targetItem = ProtobufUtilsNet.packInto(acceptedmission_3);
                        if (targetItem == null)
                            throw new IOException("pack data error");
                        target.acceptedmissions.Add(targetItem);
                    }
                }
				// A nested progress message is created and filled only when the data object has
				// one; otherwise the message's field is not touched.
				if (source.cycleMissionProgresses != null)
                {
                    CycleMissionProgressNotify tempTarget_0 = new CycleMissionProgressNotify();
                    ProtobufConverterNet.CycleMissionProgressNotifyConverter.fillInto(source.cycleMissionProgresses, tempTarget_0);
                    target.cycleMissionProgresses = tempTarget_0;
                }
				// Same rule for cycleRefreshMissions: it is filled into a fresh message and then
				// assigned, or skipped when null on the data side.
				if (source.cycleRefreshMissions != null)
                {
                    CycleRefreshMissonDto tempTarget_1 = new CycleRefreshMissonDto();
                    ProtobufConverterNet.CycleRefreshMissonDtoConverter.fillInto(source.cycleRefreshMissions, tempTarget_1);
                    target.cycleRefreshMissions = tempTarget_1;
                }
		}
	
	  }
/// <summary>
/// 为消息类型com.game.xy.modules.mount.data.MountMould提供转化方法
/// </summary>
	  public static class MountMouldConverter
	  {
		/// <summary>
        /// 将proto数据填充到目标消息javavalue数据类com.game.xy.modules.mount.data.MountMould
        /// </summary>
        /// <param name="target">转化的目标数据，将proto数据填充进target</param>
        /// <param name="source">protobuf消息数据，完成消息转化时填充进target的数据</param>
		public static void fillFrom(com.obrevel.xy.modules.mount.data.MountMould target, MountMould source)
		{
			// MountMould has no parent message; all of its fields are its own and are copied
			// directly.
			if (source == null)
			{
				throw new ArgumentNullException("source == null");
			}
			if (target == null)
			{
				throw new ArgumentNullException("target == null");
			}
			
					// These copies are unconditional, so a null mould or name on the message is
					// written into target as null.
					target.id = source.id;
					target.mould = source.mould;
					target.type = source.type;
					target.name = source.name;
					target.validTime = source.validTime;
					target.logicId = source.logicId;
                // The field is already declared as GameObjectTypedMessage, since it is read into
                // such a variable without a cast, so this condition reduces to a null test.
                if (source.mountMouldUnlockCondition != null && source.mountMouldUnlockCondition is GameObjectTypedMessage)
                {
                    GameObjectTypedMessage itemMessage_0 = source.mountMouldUnlockCondition;
                    // The concrete class of the unlock condition is chosen by parseFrom from
                    // message_type_id, not from the field's declared type.
                    object itemClientValue = ProtobufUtilsNet.parseFrom(itemMessage_0.message_type_id, itemMessage_0.message_data);
                    if (itemClientValue == null)
                        throw new IOException("parse data error");
                    // A null result is rejected with an IOException, but a result of the wrong
                    // class is not checked first, so the cast throws InvalidCastException in that
                    // case.
                    target.mountMouldUnlockCondition = (com.obrevel.xy.modules.mount.data.MountMouldUnlockCondition) itemClientValue;
                }
		}
		

		/// <summary>
        /// 将javavalue数据填充到目标消息protobuf数据类MountMould[com.game.xy.modules.mount.data.MountMould]
        /// </summary>
        /// <param name="source">原始的数据，填充到消息的数据项</param>
        /// <param name="target">转化的目标数据，将javavalue数据填充进入target</param>
		public static void fillInto(com.obrevel.xy.modules.mount.data.MountMould source, MountMould target)
		{
		    if (source == null)
		    {
			    throw new ArgumentNullException("source == null");
		    }
		    if (target == null)
		    {
			    throw new ArgumentNullException("target == null");
		    }
				// In this direction, reference fields are guarded and value fields are not: mould
				// and name are copied only when non-null.
				target.id = source.id;
			// A null mould on the data object leaves the message's current mould in place instead
			// of overwriting it.
			if (source.mould != null)
			{
				target.mould = source.mould;
			}
				target.type = source.type;
			// The same guard applies to name: null skips the copy and the message keeps its old
			// value.
			if (source.name != null)
			{
				target.name = source.name;
			}
				target.validTime = source.validTime;
				target.logicId = source.logicId;
				// The unlock condition is packed with its type id, so a subclass such as
				// MountMouldUnlockCondition_1 keeps its identity across the conversion.
				if (source.mountMouldUnlockCondition != null)
                {
                    // packInto returns the wrapper holding the type id and encoded data that
                    // fillFrom passes to parseFrom.
                    GameObjectTypedMessage itemMessage_0 = ProtobufUtilsNet.packInto(source.mountMouldUnlockCondition);
                    if (itemMessage_0 == null)
                        throw new IOException("pack data error");
                    // A null unlock condition on the data object leaves the message's field
                    // unchanged rather than clearing it.
                    target.mountMouldUnlockCondition = itemMessage_0;
                }
		}
	
	  }
/// <summary>
/// 为消息类型com.game.xy.modules.mount.data.MountMouldUnlockCondition提供转化方法
/// </summary>
	  public static class MountMouldUnlockConditionConverter
	  {
		/// <summary>
        /// 将proto数据填充到目标消息javavalue数据类com.game.xy.modules.mount.data.MountMouldUnlockCondition
        /// </summary>
        /// <param name="target">转化的目标数据，将proto数据填充进target</param>
        /// <param name="source">protobuf消息数据，完成消息转化时填充进target的数据</param>
		public static void fillFrom(com.obrevel.xy.modules.mount.data.MountMouldUnlockCondition target, MountMouldUnlockCondition source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source == null");
			}
			if (target == null)
			{
				throw new ArgumentNullException("target == null");
			}
			
				// MountMouldUnlockCondition extends LogicParamAdapter; its inherited fields arrive
				// in parentMountMouldUnlockCondition.
				if (source.parentMountMouldUnlockCondition != null)
                {
                  // The LogicParamAdapter converter writes its fields onto this same target, then
                  // id is set below.
                  ProtobufConverterNet.LogicParamAdapterConverter.fillFrom(target, source.parentMountMouldUnlockCondition);
                }
					target.id = source.id;
		}
		

		/// <summary>
        /// 将javavalue数据填充到目标消息protobuf数据类MountMouldUnlockCondition[com.game.xy.modules.mount.data.MountMouldUnlockCondition]
        /// </summary>
        /// <param name="source">原始的数据，填充到消息的数据项</param>
        /// <param name="target">转化的目标数据，将javavalue数据填充进入target</param>
		public static void fillInto(com.obrevel.xy.modules.mount.data.MountMouldUnlockCondition source, MountMouldUnlockCondition target)
		{
		    if (source == null)
		    {
			    throw new ArgumentNullException("source == null");
		    }
		    if (target == null)
		    {
			    throw new ArgumentNullException("target == null");
		    }
				// The LogicParamAdapter parent is created when missing, so the message always
				// carries the base part after this call.
				if (target.parentMountMouldUnlockCondition == null)
                {
                    target.parentMountMouldUnlockCondition = new LogicParamAdapter();
                }
                // The data object serves as the LogicParamAdapter source, so the base fields are
                // read from the same instance.
                ProtobufConverterNet.LogicParamAdapterConverter.fillInto(source, target.parentMountMouldUnlockCondition);
					target.id = source.id;
		}
	
	  }
/// <summary>
/// 为消息类型com.game.xy.modules.mount.data.MountMouldUnlockCondition_1提供转化方法
/// </summary>
	  public static class MountMouldUnlockCondition_1Converter
	  {
		/// <summary>
        /// 将proto数据填充到目标消息javavalue数据类com.game.xy.modules.mount.data.MountMouldUnlockCondition_1
        /// </summary>
        /// <param name="target">转化的目标数据，将proto数据填充进target</param>
        /// <param name="source">protobuf消息数据，完成消息转化时填充进target的数据</param>
		public static void fillFrom(com.obrevel.xy.modules.mount.data.MountMouldUnlockCondition_1 target, MountMouldUnlockCondition_1 source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source == null");
			}
			if (target == null)
			{
				throw new ArgumentNullException("target == null");
			}
			
				// The hierarchy has two levels: this call fills the MountMouldUnlockCondition
				// fields, and that converter in turn fills the LogicParamAdapter fields from its
				// own parent message.
				if (source.parentMountMouldUnlockCondition_1 != null)
                {
                  // If the middle parent is missing, neither base level is written, even though id
                  // and the adapter fields might exist on target from before.
                  ProtobufConverterNet.MountMouldUnlockConditionConverter.fillFrom(target, source.parentMountMouldUnlockCondition_1);
                }
					// minGrade is the only field added by MountMouldUnlockCondition_1 and is
					// copied unconditionally.
					target.minGrade = source.minGrade;
		}
		

		/// <summary>
        /// 将javavalue数据填充到目标消息protobuf数据类MountMouldUnlockCondition_1[com.game.xy.modules.mount.data.MountMouldUnlockCondition_1]
        /// </summary>
        /// <param name="source">原始的数据，填充到消息的数据项</param>
        /// <param name="target">转化的目标数据，将javavalue数据填充进入target</param>
		public static void fillInto(com.obrevel.xy.modules.mount.data.MountMouldUnlockCondition_1 source, MountMouldUnlockCondition_1 target)
		{
		    if (source == null)
		    {
			    throw new ArgumentNullException("source == null");
		    }
		    if (target == null)
		    {
			    throw new ArgumentNullException("target == null");
		    }
				// A new MountMouldUnlockCondition message is created when needed; the nested
				// converter then creates its own LogicParamAdapter parent, so both levels are
				// filled.
				if (target.parentMountMouldUnlockCondition_1 == null)
                {
                    target.parentMountMouldUnlockCondition_1 = new MountMouldUnlockCondition();
                }
                // This one call fills both inherited levels, so the result holds three nested
                // layers: _1 fields, MountMouldUnlockCondition fields, and LogicParamAdapter
                // fields.
                ProtobufConverterNet.MountMouldUnlockConditionConverter.fillInto(source, target.parentMountMouldUnlockCondition_1);
					target.minGrade = source.minGrade;
		}
	
	  }
/// <summary>
/// 为消息类型com.game.xy.modules.mount.data.MountUpGrade提供转化方法
/// </summary>
	  public static class MountUpGradeConverter
	  {
		/// <summary>
        /// 将proto数据填充到目标消息javavalue数据类com.game.xy.modules.mount.data.MountUpGrade
        /// </summary>
        /// <param name="target">转化的目标数据，将proto数据填充进target</param>
        /// <param name="source">protobuf消息数据，完成消息转化时填充进target的数据</param>
		public static void fillFrom(com.obrevel.xy.modules.mount.data.MountUpGrade target, MountUpGrade source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source == null");
			}
			if (target == null)
			{
				throw new ArgumentNullException("target == null");
			}
			
					// Every field is a direct copy with no null test or parent part, so these
					// fields are all written on each call.
					target.id = source.id;
					target.needExp = source.needExp;
					target.feedIncreaseExp = source.feedIncreaseExp;
					target.feedDecreaseSilver = source.feedDecreaseSilver;
					target.feedOccurCritRate = source.feedOccurCritRate;
					target.teachIncreaseExp = source.teachIncreaseExp;
					target.teachDecreaseGold = source.teachDecreaseGold;
					target.teachDecreasePropId = source.teachDecreasePropId;
					target.teachOccurCritRate = source.teachOccurCritRate;
					target.addMoveSpeed = source.addMoveSpeed;
					target.power = source.power;
					target.agility = source.agility;
					target.intelligence = source.intelligence;
					target.endurance = source.endurance;
					target.spirit = source.spirit;
		}
		

		/// <summary>
        /// 将javavalue数据填充到目标消息protobuf数据类MountUpGrade[com.game.xy.modules.mount.data.MountUpGrade]
        /// </summary>
        /// <param name="source">原始的数据，填充到消息的数据项</param>
        /// <param name="target">转化的目标数据，将javavalue数据填充进入target</param>
		public static void fillInto(com.obrevel.xy.modules.mount.data.MountUpGrade source, MountUpGrade target)
		{
		    if (source == null)
		    {
			    throw new ArgumentNullException("source == null");
		    }
		    if (target == null)
		    {
			    throw new ArgumentNullException("target == null");
		    }
				// The same fields are copied in the same order as fillFrom, so a round trip
				// returns the original values as long as both sides use matching types.
				target.id = source.id;
				target.needExp = source.needExp;
				target.feedIncreaseExp = source.feedIncreaseExp;
				target.feedDecreaseSilver = source.feedDecreaseSilver;
				target.feedOccurCritRate = source.feedOccurCritRate;
				target.teachIncreaseExp = source.teachIncreaseExp;
				target.teachDecreaseGold = source.teachDecreaseGold;
				target.teachDecreasePropId = source.teachDecreasePropId;
				target.teachOccurCritRate = source.teachOccurCritRate;
				target.addMoveSpeed = source.addMoveSpeed;
				target.power = source.power;
				target.agility = source.agility;
				target.intelligence = source.intelligence;
				target.endurance = source.endurance;
				target.spirit = source.spirit;
		}
	
	  }
/// <summary>
/// 为消息类型com.game.xy.modules.mount.dto.MountExpNotify提供转化方法
/// </summary>
	  public static class MountExpNotifyConverter
	  {
		/// <summary>
        /// 将proto数据填充到目标消息javavalue数据类com.game.xy.modules.mount.dto.MountExpNotify
        /// </summary>
        /// <param name="target">转化的目标数据，将proto数据填充进target</param>
        /// <param name="source">protobuf消息数据，完成消息转化时填充进target的数据</param>
		public static void fillFrom(com.obrevel.xy.modules.mount.dto.MountExpNotify target, MountExpNotify source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source == null");
			}
			if (target == null)
			{
				throw new ArgumentNullException("target == null");
			}
			
					// A single direct copy; exp is written on every call.
					target.exp = source.exp;
		}
		

		/// <summary>
        /// 将javavalue数据填充到目标消息protobuf数据类MountExpNotify[com.game.xy.modules.mount.dto.MountExpNotify]
        /// </summary>
        /// <param name="source">原始的数据，填充到消息的数据项</param>
        /// <param name="target">转化的目标数据，将javavalue数据填充进入target</param>
		public static void fillInto(com.obrevel.xy.modules.mount.dto.MountExpNotify source, MountExpNotify target)
		{
		    if (source == null)
		    {
			    throw new ArgumentNullException("source == null");
		    }
		    if (target == null)
		    {
			    throw new ArgumentNullException("target == null");
		    }
				// Mirror of fillFrom: exp is copied with no null test.
				target.exp = source.exp;
		}
	
	  }
/// <summary>
/// 为消息类型com.game.xy.modules.mount.dto.MountNotify提供转化方法
/// </summary>
	  public static class MountNotifyConverter
	  {
		/// <summary>
        /// 将proto数据填充到目标消息javavalue数据类com.game.xy.modules.mount.dto.MountNotify
        /// </summary>
        /// <param name="target">转化的目标数据，将proto数据填充进target</param>
        /// <param name="source">protobuf消息数据，完成消息转化时填充进target的数据</param>
		public static void fillFrom(com.obrevel.xy.modules.mount.dto.MountNotify target, MountNotify source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source == null");
			}
			if (target == null)
			{
				throw new ArgumentNullException("target == null");
			}
			
					// All three fields are copied unconditionally here, including a null playerId.
					target.opType = source.opType;
					target.ridingPetId = source.ridingPetId;
					target.playerId = source.playerId;
		}
		

		/// <summary>
        /// 将javavalue数据填充到目标消息protobuf数据类MountNotify[com.game.xy.modules.mount.dto.MountNotify]
        /// </summary>
        /// <param name="source">原始的数据，填充到消息的数据项</param>
        /// <param name="target">转化的目标数据，将javavalue数据填充进入target</param>
		public static void fillInto(com.obrevel.xy.modules.mount.dto.MountNotify source, MountNotify target)
		{
		    if (source == null)
		    {
			    throw new ArgumentNullException("source == null");
		    }
		    if (target == null)
		    {
			    throw new ArgumentNullException("target == null");
		    }
				target.opType = source.opType;
				target.ridingPetId = source.ridingPetId;
			// playerId is compared with null, so it is a reference or nullable type; when it is
			// null, the message keeps its current playerId.
			if (source.playerId != null)
			{
				target.playerId = source.playerId;
			}
		}
	
	  }
/// <summary>
/// 为消息类型com.game.xy.modules.mount.dto.MountUpgradeNotify提供转化方法
/// </summary>
	  public static class MountUpgradeNotifyConverter
	  {
		/// <summary>
        /// 将proto数据填充到目标消息javavalue数据类com.game.xy.modules.mount.dto.MountUpgradeNotify
        /// </summary>
        /// <param name="target">转化的目标数据，将proto数据填充进target</param>
        /// <param name="source">protobuf消息数据，完成消息转化时填充进target的数据</param>
		public static void fillFrom(com.obrevel.xy.modules.mount.dto.MountUpgradeNotify target, MountUpgradeNotify source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source == null");
			}
			if (target == null)
			{
				throw new ArgumentNullException("target == null");
			}
			
					// grade and oldGrade are copied unchanged, with no check that one is greater
					// than the other.
					target.grade = source.grade;
					target.oldGrade = source.oldGrade;
		}
		

		/// <summary>
        /// 将javavalue数据填充到目标消息protobuf数据类MountUpgradeNotify[com.game.xy.modules.mount.dto.MountUpgradeNotify]
        /// </summary>
        /// <param name="source">原始的数据，填充到消息的数据项</param>
        /// <param name="target">转化的目标数据，将javavalue数据填充进入target</param>
		public static void fillInto(com.obrevel.xy.modules.mount.dto.MountUpgradeNotify source, MountUpgradeNotify target)
		{
		    if (source == null)
		    {
			    throw new ArgumentNullException("source == null");
		    }
		    if (target == null)
		    {
			    throw new ArgumentNullException("target == null");
		    }
				// Plain copies in the same order as fillFrom, with no validation of either value.
				target.grade = source.grade;
				target.oldGrade = source.oldGrade;
		}
	
	  }
/// <summary>
/// 为消息类型com.game.xy.modules.mount.dto.PlayerMountDto提供转化方法
/// </summary>
	  public static class PlayerMountDtoConverter
	  {
		/// <summary>
        /// 将proto数据填充到目标消息javavalue数据类com.game.xy.modules.mount.dto.PlayerMountDto
        /// </summary>
        /// <param name="target">转化的目标数据，将proto数据填充进target</param>
        /// <param name="source">protobuf消息数据，完成消息转化时填充进target的数据</param>
		public static void fillFrom(com.obrevel.xy.modules.mount.dto.PlayerMountDto target, PlayerMountDto source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source == null");
			}
			if (target == null)
			{
				throw new ArgumentNullException("target == null");
			}
			
				// The GeneralResponse part is filled onto this same target when
				// parentPlayerMountDto is present.
				if (source.parentPlayerMountDto != null)
                {
                  ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentPlayerMountDto);
                }
				target.ridingPetId = source.ridingPetId;
                // Pet ids are plain ints, so they are copied one by one with no conversion or
                // lookup; [3, 7] on the message becomes a new list [3, 7].
                if (source.riddenPetIds != null)
                {
                    // A new list is built each time, so target.riddenPetIds never shares its list
                    // object with the message.
                    List<int> riddenPetIds_1 = new List<int>();
                    target.riddenPetIds = riddenPetIds_1;
                    foreach(int riddenPetId_1 in source.riddenPetIds)
                    {
                        riddenPetIds_1.Add(riddenPetId_1);
                    }
                }else
                {
                    // A missing id list becomes an empty list, so target.riddenPetIds is non-null
                    // after this method returns.
                    List<int> riddenPetIds_2 = new List<int>();
                  	target.riddenPetIds = riddenPetIds_2;
                }
		}
		

		/// <summary>
        /// 将javavalue数据填充到目标消息protobuf数据类PlayerMountDto[com.game.xy.modules.mount.dto.PlayerMountDto]
        /// </summary>
        /// <param name="source">原始的数据，填充到消息的数据项</param>
        /// <param name="target">转化的目标数据，将javavalue数据填充进入target</param>
		public static void fillInto(com.obrevel.xy.modules.mount.dto.PlayerMountDto source, PlayerMountDto target)
		{
		    if (source == null)
		    {
			    throw new ArgumentNullException("source == null");
		    }
		    if (target == null)
		    {
			    throw new ArgumentNullException("target == null");
		    }
				// The GeneralResponse parent is ensured before delegation, so the base converter
				// always writes into an existing message.
				if (target.parentPlayerMountDto == null)
                {
                    target.parentPlayerMountDto = new GeneralResponse();
                }
                ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentPlayerMountDto);
					target.ridingPetId = source.ridingPetId;
                // Ids are appended to the message's list: with [1] already on the message and [3,
                // 7] on the data object, the result is [1, 3, 7].
                if (source.riddenPetIds != null)
                {
                    foreach(int riddenPetId_0 in source.riddenPetIds)
                    {
                        // The message's riddenPetIds must already exist, because this line adds to
                        // it and never creates it.
                        target.riddenPetIds.Add(riddenPetId_0);
                    }
                }
		}
	
	  }
/// <summary>
/// 为消息类型com.game.xy.modules.onhook.dto.OnHookTimesUpdNotify提供转化方法
/// </summary>
	  public static class OnHookTimesUpdNotifyConverter
	  {
		/// <summary>
        /// 将proto数据填充到目标消息javavalue数据类com.game.xy.modules.onhook.dto.OnHookTimesUpdNotify
        /// </summary>
        /// <param name="target">转化的目标数据，将proto数据填充进target</param>
        /// <param name="source">protobuf消息数据，完成消息转化时填充进target的数据</param>
		public static void fillFrom(com.obrevel.xy.modules.onhook.dto.OnHookTimesUpdNotify target, OnHookTimesUpdNotify source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source == null");
			}
			if (target == null)
			{
				throw new ArgumentNullException("target == null");
			}
			
					// Both fields are copied unconditionally, so a null playerId on the message is
					// written into target as null.
					target.playerId = source.playerId;
					target.onHookLastTimes = source.onHookLastTimes;
		}
		

		/// <summary>
        /// 将javavalue数据填充到目标消息protobuf数据类OnHookTimesUpdNotify[com.game.xy.modules.onhook.dto.OnHookTimesUpdNotify]
        /// </summary>
        /// <param name="source">原始的数据，填充到消息的数据项</param>
        /// <param name="target">转化的目标数据，将javavalue数据填充进入target</param>
		public static void fillInto(com.obrevel.xy.modules.onhook.dto.OnHookTimesUpdNotify source, OnHookTimesUpdNotify target)
		{
		    if (source == null)
		    {
			    throw new ArgumentNullException("source == null");
		    }
		    if (target == null)
		    {
			    throw new ArgumentNullException("target == null");
		    }
			// A null playerId leaves the message's value untouched, while onHookLastTimes is
			// always overwritten.
			if (source.playerId != null)
			{
				target.playerId = source.playerId;
			}
				target.onHookLastTimes = source.onHookLastTimes;
		}
	
	  }
/// <summary>
/// 为消息类型com.game.xy.modules.onhook.dto.PlayerOnHookDto提供转化方法
/// </summary>
	  public static partial class PlayerOnHookDtoConverter
	  {
		/// <summary>
        /// 将proto数据填充到目标消息javavalue数据类com.game.xy.modules.onhook.dto.PlayerOnHookDto
        /// </summary>
        /// <param name="target">转化的目标数据，将proto数据填充进target</param>
        /// <param name="source">protobuf消息数据，完成消息转化时填充进target的数据</param>
		public static void fillFrom(com.obrevel.xy.modules.onhook.dto.PlayerOnHookDto target, PlayerOnHookDto source)
		{
			// Only the message-to-data direction is provided in this part of the partial converter
			// class.
			if (source == null)
			{
				throw new ArgumentNullException("source == null");
			}
			if (target == null)
			{
				throw new ArgumentNullException("target == null");
			}
			
				// PlayerOnHookDto extends GeneralResponse; the base fields are filled onto this
				// target only when parentPlayerOnHookDto is present.
				if (source.parentPlayerOnHookDto != null)
                {
                  ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentPlayerOnHookDto);
                }
					// playerId and onHookLastTimes are copied after the base part, even when no
					// parent message was supplied.
					target.playerId = source.playerId;
					target.onHookLastTimes = source.onHookLastTimes;
		}
		
	  }
	}
}

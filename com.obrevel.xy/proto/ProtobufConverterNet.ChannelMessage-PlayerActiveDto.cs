/*
 * Copies data in both directions between the message classes of this namespace and the matching
 * game-side classes in the broadcast, commons, player and module namespaces, with one nested
 * static converter per type. Each fillFrom takes a game-side target and a message source and
 * overwrites the target's fields. Each fillInto reads a game-side source and writes into a message
 * target, skipping null references and appending to the target's existing lists. Message types
 * keep their base-class fields in a parentX member, which is handed to GeneralResponseConverter or
 * GeneralItemConverter, and list elements go through their own element converter. Untyped payloads
 * are parsed or packed through ProtobufUtilsNet, and a null result from either stops the copy with
 * an IOException, leaving the target partly filled.
 */
namespace com.obrevel.xy.proto {
	using UnityEngine;
	using System;
	using System.Collections.Generic;
	using System.IO;
	using cn.gecko.broadcast;
	using cn.gecko.commons.data;
	using cn.gecko.player.msg;
	using cn.gecko.player.data;
	using com.obrevel.xy.proto;
	using com.obrevel.xy.modules;
	using com.obrevel.xy.modules.active.data;
	using com.obrevel.xy.modules.active.dto;
	public partial class ProtobufConverterNet {
		/// <summary>
		/// Copies the message text and channel type. fillFrom copies the text even when it is null,
		/// while fillInto keeps the target's existing text when the source's is null.
		/// </summary>
		public static class ChannelMessageConverter {
			/// <summary>
			/// The source is checked before the target, so a call with both null reports the
			/// source. The single string passed to ArgumentNullException becomes its parameter
			/// name, not its message; every converter below follows the same pattern.
			/// </summary>
			public static void fillFrom(cn.gecko.broadcast.ChannelMessage target, ChannelMessage source) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.message = source.message;
				target.channelType = source.channelType;
			}
			public static void fillInto(cn.gecko.broadcast.ChannelMessage source, ChannelMessage target) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				// A null message leaves whatever the target already held, so a reused target can
				// keep text from an earlier message.
				if(source.message != null) {
					target.message = source.message;
				}
				target.channelType = source.channelType;
			}
		}
		/// <summary>
		/// Error responses add an error code, a serial code and a message on top of the inherited
		/// serial, which sits in parentErrorResponse on the message side.
		/// </summary>
		public static class ErrorResponseConverter {
			public static void fillFrom(cn.gecko.broadcast.ErrorResponse target, ErrorResponse source) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				// The domain object is passed where a GeneralResponse is expected. A message
				// without its parent part leaves the target's inherited serial untouched rather
				// than resetting it.
				if(source.parentErrorResponse != null) {
					GeneralResponseConverter.fillFrom(target, source.parentErrorResponse);
				}
				target.errorCode = source.errorCode;
				target.serialCode = source.serialCode;
				// Unlike fillInto, a null message is copied here, so the target's message can
				// become null.
				target.message = source.message;
			}
			public static void fillInto(cn.gecko.broadcast.ErrorResponse source, ErrorResponse target) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				// The parent part is created on first use and reused afterwards, so calling
				// fillInto twice on one target overwrites the same GeneralResponse instance. The
				// serial is always written through it.
				if(target.parentErrorResponse == null) {
					target.parentErrorResponse = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentErrorResponse);
				target.errorCode = source.errorCode;
				target.serialCode = source.serialCode;
				if(source.message != null) {
					target.message = source.message;
				}
			}
		}
		/// <summary>
		/// Carries serial, sid, action and a list of untyped parameters. Each parameter travels as
		/// a GameObjectTypedMessage holding a type id and encoded bytes.
		/// </summary>
		public static class GeneralRequestConverter {
			public static void fillFrom(cn.gecko.broadcast.GeneralRequest target, GeneralRequest source) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.serial = source.serial;
				target.sid = source.sid;
				target.action = source.action;
				// The target always gets a fresh list: the converted parameters when the source
				// has a list, otherwise an empty one. Code reading xparams after fillFrom
				// therefore need not test for null.
				if(source.xparams != null) {
					List<System.Object> ref__xparams = new List<System.Object>();
					target.xparams = ref__xparams;
					foreach(GameObjectTypedMessage cur_xparams in source.xparams) {
						int message_type_id = cur_xparams.message_type_id;
						// parseFrom turns the type id and bytes back into an object. A null result
						// throws, and parameters already added stay in the list that was assigned
						// to the target.
						System.Object data = ProtobufUtilsNet.parseFrom(message_type_id, cur_xparams.message_data);
						if(data == null) {
							throw new IOException("parse data error");
						}
						ref__xparams.Add(data);
					}
				}
				else {
					System.Collections.Generic.List<System.Object> tmp__xparams = new List<System.Object>();
					target.xparams = tmp__xparams;
				}
			}
			public static void fillInto(cn.gecko.broadcast.GeneralRequest source, GeneralRequest target) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.serial = source.serial;
				target.sid = source.sid;
				if(source.action != null) {
					target.action = source.action;
				}
				// Parameters are appended, not replaced, so target.xparams must already exist. For
				// example, a target that held 2 entries ends with 5 after packing 3 source
				// objects.
				if(source.xparams != null) {
					foreach(System.Object cur_xparams in source.xparams) {
						// packInto wraps each object with its type id. An object it cannot pack
						// yields null and stops the loop with an IOException, after earlier
						// objects were already added.
						GameObjectTypedMessage tmp__xparams = ProtobufUtilsNet.packInto(cur_xparams);
						if(tmp__xparams == null) {
							throw new IOException("pack data error");
						}
						target.xparams.Add(tmp__xparams);
					}
				}
			}
		}
		/// <summary>
		/// Copies only the serial, the one field shared by the response types here. The other
		/// converters call it for their parent parts.
		/// </summary>
		public static class GeneralResponseConverter {
			public static void fillFrom(cn.gecko.broadcast.GeneralResponse target, GeneralResponse source) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.serial = source.serial;
			}
			public static void fillInto(cn.gecko.broadcast.GeneralResponse source, GeneralResponse target) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.serial = source.serial;
			}
		}
		/// <summary>
		/// Success responses carry nothing beyond the inherited serial, so both directions only
		/// route through the parent part.
		/// </summary>
		public static class SuccessResponseConverter {
			public static void fillFrom(cn.gecko.broadcast.SuccessResponse target, SuccessResponse source) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				if(source.parentSuccessResponse != null) {
					GeneralResponseConverter.fillFrom(target, source.parentSuccessResponse);
				}
			}
			public static void fillInto(cn.gecko.broadcast.SuccessResponse source, SuccessResponse target) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				if(target.parentSuccessResponse == null) {
					target.parentSuccessResponse = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentSuccessResponse);
			}
		}
		/// <summary>
		/// In fillInto the id is always copied, while code, value and name are copied only when
		/// non-null, so a null in the source keeps the target's previous text. fillFrom copies all
		/// four as they are.
		/// </summary>
		public static class StaticConfigConverter {
			public static void fillFrom(cn.gecko.commons.data.StaticConfig target, StaticConfig source) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.code = source.code;
				target.value = source.value;
				target.name = source.name;
			}
			public static void fillInto(cn.gecko.commons.data.StaticConfig source, StaticConfig target) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				if(source.code != null) {
					target.code = source.code;
				}
				if(source.value != null) {
					target.value = source.value;
				}
				if(source.name != null) {
					target.name = source.name;
				}
			}
		}
		/// <summary>
		/// opt and tip are copied in both directions without a null test, unlike code and name,
		/// which fillInto skips when null.
		/// </summary>
		public static class TraceTypeConverter {
			public static void fillFrom(cn.gecko.commons.data.TraceType target, TraceType source) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.code = source.code;
				target.name = source.name;
				target.opt = source.opt;
				target.tip = source.tip;
			}
			public static void fillInto(cn.gecko.commons.data.TraceType source, TraceType target) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				if(source.code != null) {
					target.code = source.code;
				}
				if(source.name != null) {
					target.name = source.name;
				}
				target.opt = source.opt;
				target.tip = source.tip;
			}
		}
		/// <summary>
		/// Holds the base item fields that RealItemConverter and VirtualItemConverter reuse for
		/// their parent parts. id and ignoreCapacity are copied in both directions without any null
		/// test.
		/// </summary>
		public static class GeneralItemConverter {
			public static void fillFrom(cn.gecko.player.data.GeneralItem target, GeneralItem source) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.name = source.name;
				target.icon = source.icon;
				target.description = source.description;
				target.ignoreCapacity = source.ignoreCapacity;
			}
			public static void fillInto(cn.gecko.player.data.GeneralItem source, GeneralItem target) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				if(source.name != null) {
					target.name = source.name;
				}
				if(source.icon != null) {
					target.icon = source.icon;
				}
				if(source.description != null) {
					target.description = source.description;
				}
				target.ignoreCapacity = source.ignoreCapacity;
			}
		}
		/// <summary>
		/// Adds item type, stack limit, bind type, prices and apply time on top of the GeneralItem
		/// fields held in parentRealItem.
		/// </summary>
		public static class RealItemConverter {
			public static void fillFrom(cn.gecko.player.data.RealItem target, RealItem source) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				// Base fields are copied first, and only when the message has its parent part.
				// Otherwise the target keeps its current name, icon and description.
				if(source.parentRealItem != null) {
					GeneralItemConverter.fillFrom(target, source.parentRealItem);
				}
				target.itemType = source.itemType;
				target.maxOverlay = source.maxOverlay;
				target.bindType = source.bindType;
				target.buyPrice = source.buyPrice;
				target.salePrice = source.salePrice;
				target.applyTime = source.applyTime;
			}
			public static void fillInto(cn.gecko.player.data.RealItem source, RealItem target) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				// The parent part is created before filling, so every packed RealItem carries its
				// GeneralItem fields, even when they hold defaults.
				if(target.parentRealItem == null) {
					target.parentRealItem = new GeneralItem();
				}
				GeneralItemConverter.fillInto(source, target.parentRealItem);
				target.itemType = source.itemType;
				target.maxOverlay = source.maxOverlay;
				target.bindType = source.bindType;
				target.buyPrice = source.buyPrice;
				target.salePrice = source.salePrice;
				target.applyTime = source.applyTime;
			}
		}
		/// <summary>
		/// Virtual items add no fields of their own, so only the GeneralItem part in
		/// parentVirtualItem is converted.
		/// </summary>
		public static class VirtualItemConverter {
			public static void fillFrom(cn.gecko.player.data.VirtualItem target, VirtualItem source) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				if(source.parentVirtualItem != null) {
					GeneralItemConverter.fillFrom(target, source.parentVirtualItem);
				}
			}
			public static void fillInto(cn.gecko.player.data.VirtualItem source, VirtualItem target) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				if(target.parentVirtualItem == null) {
					target.parentVirtualItem = new GeneralItem();
				}
				GeneralItemConverter.fillInto(source, target.parentVirtualItem);
			}
		}
		/// <summary>
		/// Copies the old and new capacity values straight across. Both directions are symmetric
		/// and apply no null tests.
		/// </summary>
		public static class BackpackCapabillityNotifyConverter {
			public static void fillFrom(cn.gecko.player.msg.BackpackCapabillityNotify target, BackpackCapabillityNotify source) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.oldCapability = source.oldCapability;
				target.newCapability = source.newCapability;
			}
			public static void fillInto(cn.gecko.player.msg.BackpackCapabillityNotify source, BackpackCapabillityNotify target) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.oldCapability = source.oldCapability;
				target.newCapability = source.newCapability;
			}
		}
		/// <summary>
		/// Converts backpack contents: the inherited serial, a list of slot entries converted one
		/// by one by PackItemDtoConverter, and the current and maximum capacity.
		/// </summary>
		public static class BackpackDtoConverter {
			public static void fillFrom(cn.gecko.player.msg.BackpackDto target, BackpackDto source) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				if(source.parentBackpackDto != null) {
					GeneralResponseConverter.fillFrom(target, source.parentBackpackDto);
				}
				// A null list in the message becomes an empty list. A message with no entries and
				// one whose list is missing therefore both give a target with zero items.
				if(source.dtos != null) {
					List<cn.gecko.player.msg.PackItemDto> ref__dtos = new List<cn.gecko.player.msg.PackItemDto>();
					target.dtos = ref__dtos;
					foreach(PackItemDto cur_dtos in source.dtos) {
						// A new domain entry is created for each element, so the target shares no
						// objects with the message.
						cn.gecko.player.msg.PackItemDto msg = new cn.gecko.player.msg.PackItemDto();
						PackItemDtoConverter.fillFrom(msg, cur_dtos);
						ref__dtos.Add(msg);
					}
				}
				else {
					System.Collections.Generic.List<cn.gecko.player.msg.PackItemDto> tmp__dtos = new List<cn.gecko.player.msg.PackItemDto>();
					target.dtos = tmp__dtos;
				}
				target.capability = source.capability;
				target.maxCapability = source.maxCapability;
			}
			public static void fillInto(cn.gecko.player.msg.BackpackDto source, BackpackDto target) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				if(target.parentBackpackDto == null) {
					target.parentBackpackDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentBackpackDto);
				// Entries are added to target.dtos without clearing it, so that list must exist,
				// and any entries it already holds stay ahead of the new ones.
				if(source.dtos != null) {
					foreach(cn.gecko.player.msg.PackItemDto cur_dtos in source.dtos) {
						PackItemDto msg = new PackItemDto();
						PackItemDtoConverter.fillInto(cur_dtos, msg);
						target.dtos.Add(msg);
					}
				}
				target.capability = source.capability;
				target.maxCapability = source.maxCapability;
			}
		}
		/// <summary>
		/// Both methods have empty bodies: they copy nothing and do not check their arguments, so
		/// null is accepted.
		/// </summary>
		public static class DuplicateLoginNotifyConverter {
			public static void fillFrom(cn.gecko.player.msg.DuplicateLoginNotify target, DuplicateLoginNotify source) {
			}
			public static void fillInto(cn.gecko.player.msg.DuplicateLoginNotify source, DuplicateLoginNotify target) {
			}
		}
		/// <summary>
		/// Converts one backpack slot: index, count, item id, bind type, unique id, expiry and an
		/// optional typed extra payload.
		/// </summary>
		public static class PackItemDtoConverter {
			public static void fillFrom(cn.gecko.player.msg.PackItemDto target, PackItemDto source) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				if(source.parentPackItemDto != null) {
					GeneralResponseConverter.fillFrom(target, source.parentPackItemDto);
				}
				target.index = source.index;
				target.count = source.count;
				target.itemId = source.itemId;
				target.bindType = source.bindType;
				target.uniqueId = source.uniqueId;
				// The extra payload is parsed only when it is a GameObjectTypedMessage. Any other
				// value, or null, leaves target.extra as it was. Parsing uses the same
				// type-id-and-bytes scheme as the GeneralRequest parameters.
				if(source.extra != null && source.extra is GameObjectTypedMessage) {
					com.obrevel.xy.proto.GameObjectTypedMessage msg = source.extra as com.obrevel.xy.proto.GameObjectTypedMessage;
					System.Object data = ProtobufUtilsNet.parseFrom(msg.message_type_id, msg.message_data);
					if(data == null) {
						throw new IOException("parse data error");
					}
					target.extra = data;
				}
				target.expireAt = source.expireAt;
			}
			public static void fillInto(cn.gecko.player.msg.PackItemDto source, PackItemDto target) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				if(target.parentPackItemDto == null) {
					target.parentPackItemDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentPackItemDto);
				target.index = source.index;
				target.count = source.count;
				target.itemId = source.itemId;
				target.bindType = source.bindType;
				// uniqueId is skipped when null, but index, count, itemId and bindType are always
				// written.
				if(source.uniqueId != null) {
					target.uniqueId = source.uniqueId;
				}
				// A non-null extra is packed into a GameObjectTypedMessage. If packing fails, the
				// exception leaves the target with its base part and slot fields already written.
				if(source.extra != null) {
					com.obrevel.xy.proto.GameObjectTypedMessage msg = ProtobufUtilsNet.packInto(source.extra);
					if(msg == null) {
						throw new IOException("pack data error");
					}
					target.extra = msg;
				}
				target.expireAt = source.expireAt;
			}
		}
		/// <summary>
		/// Converts a change notice for one backpack: updated entries as full PackItemDto records,
		/// deleted entries as plain integers, and a trace type id.
		/// </summary>
		public static class PackItemNotifyConverter {
			public static void fillFrom(cn.gecko.player.msg.PackItemNotify target, PackItemNotify source) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.backpackId = source.backpackId;
				if(source.updateItems != null) {
					List<cn.gecko.player.msg.PackItemDto> ref__updateItems = new List<cn.gecko.player.msg.PackItemDto>();
					target.updateItems = ref__updateItems;
					foreach(PackItemDto cur_updateItems in source.updateItems) {
						cn.gecko.player.msg.PackItemDto msg = new cn.gecko.player.msg.PackItemDto();
						PackItemDtoConverter.fillFrom(msg, cur_updateItems);
						ref__updateItems.Add(msg);
					}
				}
				else {
					System.Collections.Generic.List<cn.gecko.player.msg.PackItemDto> tmp__updateItems = new List<cn.gecko.player.msg.PackItemDto>();
					target.updateItems = tmp__updateItems;
				}
				// Deleted entries are copied value by value into a new list, so later edits to the
				// message's list do not reach the target. A null list again becomes an empty one.
				if(source.deleteItems != null) {
					List<System.Int32> ref__deleteItems = new List<System.Int32>();
					target.deleteItems = ref__deleteItems;
					foreach(int cur_deleteItems in source.deleteItems) {
						ref__deleteItems.Add(cur_deleteItems);
					}
				}
				else {
					System.Collections.Generic.List<System.Int32> tmp__deleteItems = new List<System.Int32>();
					target.deleteItems = tmp__deleteItems;
				}
				target.traceTypeId = source.traceTypeId;
			}
			public static void fillInto(cn.gecko.player.msg.PackItemNotify source, PackItemNotify target) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.backpackId = source.backpackId;
				// Both lists are appended to the message's existing lists. With 1 updated and 2
				// deleted entries in the source, a target whose lists start empty ends with counts
				// 1 and 2.
				if(source.updateItems != null) {
					foreach(cn.gecko.player.msg.PackItemDto cur_updateItems in source.updateItems) {
						PackItemDto msg = new PackItemDto();
						PackItemDtoConverter.fillInto(cur_updateItems, msg);
						target.updateItems.Add(msg);
					}
				}
				if(source.deleteItems != null) {
					foreach(int cur_deleteItems in source.deleteItems) {
						target.deleteItems.Add(cur_deleteItems);
					}
				}
				target.traceTypeId = source.traceTypeId;
			}
		}
		/// <summary>
		/// Copies index and count, the short form of a slot entry, identically in both directions.
		/// </summary>
		public static class ShortPackItemDtoConverter {
			public static void fillFrom(cn.gecko.player.msg.ShortPackItemDto target, ShortPackItemDto source) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.itemIndex = source.itemIndex;
				target.count = source.count;
			}
			public static void fillInto(cn.gecko.player.msg.ShortPackItemDto source, ShortPackItemDto target) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.itemIndex = source.itemIndex;
				target.count = source.count;
			}
		}
		/// <summary>
		/// key, type and value are copied without null tests in either direction, unlike the string
		/// fields of most other converters here.
		/// </summary>
		public static class ShortcutDtoConverter {
			public static void fillFrom(cn.gecko.player.msg.ShortcutDto target, ShortcutDto source) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				if(source.parentShortcutDto != null) {
					GeneralResponseConverter.fillFrom(target, source.parentShortcutDto);
				}
				target.key = source.key;
				target.type = source.type;
				target.value = source.value;
			}
			public static void fillInto(cn.gecko.player.msg.ShortcutDto source, ShortcutDto target) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				if(target.parentShortcutDto == null) {
					target.parentShortcutDto = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentShortcutDto);
				target.key = source.key;
				target.type = source.type;
				target.value = source.value;
			}
		}
		/// <summary>
		/// Converts the shortcut list element by element through ShortcutDtoConverter. fillFrom
		/// replaces the target list, while fillInto appends to the message's list.
		/// </summary>
		public static class ShortcutListConverter {
			public static void fillFrom(cn.gecko.player.msg.ShortcutList target, ShortcutList source) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				if(source.parentShortcutList != null) {
					GeneralResponseConverter.fillFrom(target, source.parentShortcutList);
				}
				// As with the backpack entries, a missing list in the message gives the target an
				// empty list rather than null.
				if(source.shortcuts != null) {
					List<cn.gecko.player.msg.ShortcutDto> ref__shortcuts = new List<cn.gecko.player.msg.ShortcutDto>();
					target.shortcuts = ref__shortcuts;
					foreach(ShortcutDto cur_shortcuts in source.shortcuts) {
						cn.gecko.player.msg.ShortcutDto msg = new cn.gecko.player.msg.ShortcutDto();
						ShortcutDtoConverter.fillFrom(msg, cur_shortcuts);
						ref__shortcuts.Add(msg);
					}
				}
				else {
					System.Collections.Generic.List<cn.gecko.player.msg.ShortcutDto> tmp__shortcuts = new List<cn.gecko.player.msg.ShortcutDto>();
					target.shortcuts = tmp__shortcuts;
				}
			}
			public static void fillInto(cn.gecko.player.msg.ShortcutList source, ShortcutList target) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				if(target.parentShortcutList == null) {
					target.parentShortcutList = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentShortcutList);
				if(source.shortcuts != null) {
					foreach(cn.gecko.player.msg.ShortcutDto cur_shortcuts in source.shortcuts) {
						ShortcutDto msg = new ShortcutDto();
						ShortcutDtoConverter.fillInto(cur_shortcuts, msg);
						target.shortcuts.Add(msg);
					}
				}
			}
		}
		/// <summary>
		/// Converts a generic response whose items are untyped objects, handled like the
		/// GeneralRequest parameters: parsed by type id on the way in and packed on the way out.
		/// </summary>
		public static class DataListConverter {
			public static void fillFrom(com.obrevel.xy.modules.DataList target, DataList source) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				if(source.parentDataList != null) {
					GeneralResponseConverter.fillFrom(target, source.parentDataList);
				}
				if(source.items != null) {
					List<System.Object> ref__items = new List<System.Object>();
					target.items = ref__items;
					// Each item is decoded on its own. The first item whose parse returns null
					// stops the loop, and the target keeps the items decoded before it.
					foreach(GameObjectTypedMessage cur_items in source.items) {
						int message_type_id = cur_items.message_type_id;
						System.Object data = ProtobufUtilsNet.parseFrom(message_type_id, cur_items.message_data);
						if(data == null) {
							throw new IOException("parse data error");
						}
						ref__items.Add(data);
					}
				}
				else {
					System.Collections.Generic.List<System.Object> tmp__items = new List<System.Object>();
					target.items = tmp__items;
				}
			}
			public static void fillInto(com.obrevel.xy.modules.DataList source, DataList target) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				if(target.parentDataList == null) {
					target.parentDataList = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentDataList);
				// Items are appended to target.items, which must already exist. A null source list
				// adds nothing and leaves the message's list as it was.
				if(source.items != null) {
					foreach(System.Object cur_items in source.items) {
						GameObjectTypedMessage tmp__items = ProtobufUtilsNet.packInto(cur_items);
						if(tmp__items == null) {
							throw new IOException("pack data error");
						}
						target.items.Add(tmp__items);
					}
				}
			}
		}
		/// <summary>
		/// id is always copied. fillInto copies type, ver and service only when non-null, while
		/// fillFrom copies all four as they are.
		/// </summary>
		public static class DataListVersionConverter {
			public static void fillFrom(com.obrevel.xy.modules.DataListVersion target, DataListVersion source) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.type = source.type;
				target.ver = source.ver;
				target.service = source.service;
			}
			public static void fillInto(com.obrevel.xy.modules.DataListVersion source, DataListVersion target) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				if(source.type != null) {
					target.type = source.type;
				}
				if(source.ver != null) {
					target.ver = source.ver;
				}
				if(source.service != null) {
					target.service = source.service;
				}
			}
		}
		/// <summary>
		/// Both methods are empty, so no config data is copied and null arguments raise nothing.
		/// </summary>
		public static class XYStaticConfigsConverter {
			public static void fillFrom(com.obrevel.xy.modules.XYStaticConfigs target, XYStaticConfigs source) {
			}
			public static void fillInto(com.obrevel.xy.modules.XYStaticConfigs source, XYStaticConfigs target) {
			}
		}
		/// <summary>
		/// Converts event definition fields plus an integer parameter list. fillFrom builds a new
		/// list, turning null into empty, while fillInto appends to the message's list.
		/// </summary>
		public static class ActiveEventConverter {
			public static void fillFrom(com.obrevel.xy.modules.active.data.ActiveEvent target, ActiveEvent source) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.orderNo = source.orderNo;
				target.name = source.name;
				target.minGrade = source.minGrade;
				target.count = source.count;
				target.point = source.point;
				// For example, a source param of 3 and 5 yields a new target list of 3 and 5, and
				// a null param yields an empty list.
				if(source.param != null) {
					List<System.Int32> ref__param = new List<System.Int32>();
					target.param = ref__param;
					foreach(int cur_param in source.param) {
						ref__param.Add(cur_param);
					}
				}
				else {
					System.Collections.Generic.List<System.Int32> tmp__param = new List<System.Int32>();
					target.param = tmp__param;
				}
				target.logicId = source.logicId;
				target.maxGrade = source.maxGrade;
			}
			public static void fillInto(com.obrevel.xy.modules.active.data.ActiveEvent source, ActiveEvent target) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.orderNo = source.orderNo;
				// name is the only field fillInto skips when null. The other single fields,
				// including minGrade and maxGrade, are always written.
				if(source.name != null) {
					target.name = source.name;
				}
				target.minGrade = source.minGrade;
				target.count = source.count;
				target.point = source.point;
				if(source.param != null) {
					foreach(int cur_param in source.param) {
						target.param.Add(cur_param);
					}
				}
				target.logicId = source.logicId;
				target.maxGrade = source.maxGrade;
			}
		}
		/// <summary>
		/// Copies id, needPoint and itemConfigId without null tests; both directions match.
		/// </summary>
		public static class ActiveProcessConverter {
			public static void fillFrom(com.obrevel.xy.modules.active.data.ActiveProcess target, ActiveProcess source) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.needPoint = source.needPoint;
				target.itemConfigId = source.itemConfigId;
			}
			public static void fillInto(com.obrevel.xy.modules.active.data.ActiveProcess source, ActiveProcess target) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.needPoint = source.needPoint;
				target.itemConfigId = source.itemConfigId;
			}
		}
		/// <summary>
		/// Converts per-event entries holding the event id, count and finish, copied identically
		/// both ways. PlayerActiveDtoConverter uses it for each event entry.
		/// </summary>
		public static class ActiveEventNotifyConverter {
			public static void fillFrom(com.obrevel.xy.modules.active.dto.ActiveEventNotify target, ActiveEventNotify source) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.activeEventId = source.activeEventId;
				target.count = source.count;
				target.finish = source.finish;
			}
			public static void fillInto(com.obrevel.xy.modules.active.dto.ActiveEventNotify source, ActiveEventNotify target) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.activeEventId = source.activeEventId;
				target.count = source.count;
				target.finish = source.finish;
			}
		}
		/// <summary>
		/// Converts per-process entries holding the process id and received value.
		/// PlayerActiveDtoConverter uses it for each entry in its process list.
		/// </summary>
		public static class ActiveProcessNotifyConverter {
			public static void fillFrom(com.obrevel.xy.modules.active.dto.ActiveProcessNotify target, ActiveProcessNotify source) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.activeProcessId = source.activeProcessId;
				target.received = source.received;
			}
			public static void fillInto(com.obrevel.xy.modules.active.dto.ActiveProcessNotify source, ActiveProcessNotify target) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				target.activeProcessId = source.activeProcessId;
				target.received = source.received;
			}
		}
		public static partial class PlayerActiveDtoConverter {
			/// <summary>
			/// Builds the domain view from the inherited serial, the point total, and fresh lists
			/// of converted event and process entries. Each missing list becomes an empty one.
			/// </summary>
			public static void fillFrom(com.obrevel.xy.modules.active.dto.PlayerActiveDto target, PlayerActiveDto source) {
				if(source == null) {
					throw new ArgumentNullException("source == null");
				}
				if(target == null) {
					throw new ArgumentNullException("target == null");
				}
				// The serial is taken only when the message carries its parent part; otherwise the
				// target keeps its current serial.
				if(source.parentPlayerActiveDto != null) {
					GeneralResponseConverter.fillFrom(target, source.parentPlayerActiveDto);
				}
				target.point = source.point;
				if(source.activeEvents != null) {
					List<com.obrevel.xy.modules.active.dto.ActiveEventNotify> ref__activeEvents = new List<com.obrevel.xy.modules.active.dto.ActiveEventNotify>();
					target.activeEvents = ref__activeEvents;
					foreach(ActiveEventNotify cur_activeEvents in source.activeEvents) {
						com.obrevel.xy.modules.active.dto.ActiveEventNotify msg = new com.obrevel.xy.modules.active.dto.ActiveEventNotify();
						ActiveEventNotifyConverter.fillFrom(msg, cur_activeEvents);
						ref__activeEvents.Add(msg);
					}
				}
				else {
					System.Collections.Generic.List<com.obrevel.xy.modules.active.dto.ActiveEventNotify> tmp__activeEvents = new List<com.obrevel.xy.modules.active.dto.ActiveEventNotify>();
					target.activeEvents = tmp__activeEvents;
				}
				// Each process entry is converted into a new object, so the domain list holds no
				// references to message objects.
				if(source.activeProcesses != null) {
					List<com.obrevel.xy.modules.active.dto.ActiveProcessNotify> ref__activeProcesses = new List<com.obrevel.xy.modules.active.dto.ActiveProcessNotify>();
					target.activeProcesses = ref__activeProcesses;
					foreach(ActiveProcessNotify cur_activeProcesses in source.activeProcesses) {
						com.obrevel.xy.modules.active.dto.ActiveProcessNotify msg = new com.obrevel.xy.modules.active.dto.ActiveProcessNotify();
						ActiveProcessNotifyConverter.fillFrom(msg, cur_activeProcesses);
						ref__activeProcesses.Add(msg);
					}
				}
				else {
					System.Collections.Generic.List<com.obrevel.xy.modules.active.dto.ActiveProcessNotify> tmp__activeProcesses = new List<com.obrevel.xy.modules.active.dto.ActiveProcessNotify>();
					target.activeProcesses = tmp__activeProcesses;
				}
			}
		}
	}
}

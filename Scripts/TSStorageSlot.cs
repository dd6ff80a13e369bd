/*
 * Inventory slot that lifts items into, and drops them from, one hand shared by all slots (the
 * static mDraggedItem), with UIEquipmentCursor drawing the held item. A click with an empty hand
 * lifts some or all of this slot's stack. A click or drop while holding puts the hand's item in by
 * stacking, swapping or splitting, and whatever Replace returns becomes the new hand. Optional
 * delegates set pick and put counts, matching, fitting and Data copying. Update redraws after
 * gameItem changes.
 */
using UnityEngine;
using Object = UnityEngine.Object;

public class TSStorageSlot : MonoBehaviour
{
	public const int Max_Items = 50; // 背包最大容量
	/// <summary>
	/// These are values onNumberOfPickItem may return: PickNone refuses, PickNormal takes one and
	/// PickAll takes the whole stack.
	/// </summary>
	public const int PickNone  = 0;
	public const int PickNormal = 1;
	public const int PickAll = -1;

	/// <summary>
	/// Empties the hand without returning its item to any slot.
	/// </summary>
	public static void ClearAll() {
		mDraggedItem = null;
		UIEquipmentCursor.Clear();
	}
	
	public delegate bool OnSameItem(TSInvGameItem selfItem, TSInvGameItem placeItem);
	public delegate bool CustomCondition(TSInvGameItem selfItem, TSInvGameItem placeItem);
	public delegate bool CustomPickCondition(TSInvGameItem item);
	public delegate int OnNumberOfPickItem();
	public delegate int OnNumberOfPutItem();
	public delegate object OnCopyData(object extraData);
	public delegate void OnEquip(int id, TSInvGameItem item);
	public delegate void OnUnequip(int id, TSInvGameItem item);
	public delegate void OnGameItemCountChanged(int newCount_);


	public UISprite iconSprite;
	public UISprite qualitySprite;
	public UILabel iconLabel;

	public OnEquip onEquip;
	public OnUnequip onUnequip;
	public OnGameItemCountChanged onGameItemCountChanged;
	public CustomCondition onCustomCondition; // 是否满足自定义的条件
	public CustomPickCondition onCustomPickCondition; // 是否满足自定义的条件(拿起时执行)
	public OnCopyData onCopyData;
	public OnSameItem onSameItem; // 判断放进的物品和原有物品 是否为相同物品
	public OnNumberOfPickItem onNumberOfPickItem;	// 获取拿起物品的数量
	public OnNumberOfPutItem onNumberOfPutItem; // 获取放下物品的数量
	public GameObject eventReceiver;				// 消息接受者
	public string equipMethodName = "OnEquipNotify";
	public string unequipMethodName = "OnUnequipNotify";

	TSInvSlotItem mItem;
	bool mChanged;


	/// <summary>
	/// This is the held item, shared by every slot; it is null when the hand is empty.
	/// </summary>
	static TSInvSlotItem mDraggedItem = null;


	public TSInvSlotItem observedItem {
		get {
			return mItem;
		}
	}

	/// <summary>
	/// Returns true if this slot is empty.
	/// </summary>

	public bool IsEmpty { get { return mItem.SelfItem == null; } }

	/// <summary>
	/// Gets/sets the gameItem.
	/// </summary>

	public TSInvGameItem gameItem { 
		get { return mItem.SelfItem; } 
		set {
			// Only a change of item object flags a redraw; count changes on the same object update
			// the label through SendGameItemCountChangedNotify instead.
			if (mItem.SelfItem != value) {
				mItem.SelfItem = value;
				mChanged = true;
			}
		}
	}

	void Awake () {
		mItem = new TSInvSlotItem();
	}

	void Start () {
		if (mItem.SelfItem != null) {
			if(mItem.SelfItem.IconAltas == null) {
				mItem.SelfItem.IconAltas = iconSprite.atlas;
			}
			if(string.IsNullOrEmpty(mItem.SelfItem.IconName)) {
				mItem.SelfItem.IconName = iconSprite.spriteName;
			}
			int count = mItem.SelfItem.Count;
			// A zero count logs and returns before mChanged is set, so no redraw is flagged here.
			if (count == 0) {
				Debug.LogError("count == 0");
				return;
			}
		}
		mChanged = true;
	}

	void OnClick () {
		if (mDraggedItem != null) {
			OnDrop(null);
		} else if (mItem.SelfItem != null) {
			mDraggedItem = Replace(null);
			UpdateCursor();
		}
	}

	void OnDrop (GameObject go) {
		if (mDraggedItem != null) {
			if (mDraggedItem.SelfItem != null) {
				// Whatever Replace hands back becomes the new hand: the remainder, a swapped-out
				// item or a rejected item.
				TSInvSlotItem traceSlotItem = Replace(mDraggedItem);
				mDraggedItem = traceSlotItem;
			} else {
				mDraggedItem = null;
			}
		}
		UpdateCursor();
	}

	/// <summary>
	/// A null fromItem_ means pick from this slot; otherwise fromItem_ is put in. The return value
	/// is what the hand holds afterwards, or null for nothing.
	/// </summary>
	TSInvSlotItem Replace(TSInvSlotItem fromItem_) {
		int id = mItem.ID;
		if (fromItem_ == null) {
//			传出
			if (SendCustomPickConditionNotify(gameItem) == false) {
				return null;
			}

			int num = SendNumberOfPickNotify();

			int realNum = PressNumberOfPick(num);
			// A count of 0 from PressNumberOfPick refuses the pick, as a failed pick condition does.
			if (realNum == 0) {
				return null;
			}
			// Taking the whole stack moves the item object itself. A partial take builds a copy
			// with count realNum: taking 1 of 10 hands over 1 and leaves 9 here.
			if (realNum == gameItem.Count) {
				TSInvSlotItem traceSlotItem = new TSInvSlotItem();
				TSInvGameItem traceGameItem = gameItem;

				SendUnequipNotify(id, gameItem, true);
				gameItem = null;
				SendGameItemCountChangedNotify(0);
				traceSlotItem.SelfItem = traceGameItem;
				return traceSlotItem;
			} else {
				TSInvGameItem traceGameItem = new TSInvGameItem();
				traceGameItem.Count = realNum;
				traceGameItem.Data = SendCopyDataNotify(gameItem.Data);
				traceGameItem.Quality = gameItem.Quality;
				traceGameItem.IconAltas = gameItem.IconAltas;
				traceGameItem.IconName = gameItem.IconName;
				traceGameItem.ItemType = gameItem.ItemType;

				TSInvSlotItem traceSlotItem = new TSInvSlotItem();
				traceSlotItem.SelfItem = traceGameItem;

				gameItem.Count -= realNum;

				// For a partial take only the delegate hears of it, not eventReceiver, because
				// sendGameObject is false.
				SendUnequipNotify(id, traceGameItem, false);
				SendGameItemCountChangedNotify(gameItem.Count);
				return traceSlotItem;
			}
		} 

		// An ItemType or SlotType of -1 matches anything; a real mismatch sends the item back to
		// the hand.
		if (mItem.SlotType != -1 && fromItem_.SelfItem.ItemType != -1 &&
		    fromItem_.SelfItem.ItemType != mItem.SlotType) {
			return fromItem_;
		}

		if (SendCustomConditionNotify(mItem.SelfItem, fromItem_.SelfItem) == false) {
			// A refused item with CancelEmbed set has that flag cleared and leaves the hand empty
			// instead of going back to it.
			if (fromItem_.SelfItem.CancelEmbed == true) {
				fromItem_.SelfItem.CancelEmbed = false;
				return null;
			} else {
				return fromItem_;
			}
		}

		if (gameItem != null) {
			// Without an onSameItem delegate nothing counts as the same, so an occupied slot
			// always swaps.
			if(SendSameItemNotify(gameItem, fromItem_.SelfItem)) {
				// Stacking adds the counts, so 4 here plus 3 held gives 7, and the hand ends
				// empty.
				int addCount = gameItem.Count + fromItem_.SelfItem.Count;
				gameItem.Count = addCount;

				SendEquipNotify(id, fromItem_.SelfItem, false);
				SendGameItemCountChangedNotify(gameItem.Count);

				fromItem_.SelfItem.Data = null;
				fromItem_.SelfItem = null;
				fromItem_ = null;

				return null;
			} else {
				// The swap also lifts the current item, so that item must pass the pick condition
				// too.
				if (SendCustomPickConditionNotify(gameItem) == false) {
					return fromItem_;
				}

				TSInvGameItem traceGameItem = gameItem;
				gameItem = fromItem_.SelfItem;

				SendUnequipNotify(id, traceGameItem, true);
				SendEquipNotify(id, gameItem, true);
				SendGameItemCountChangedNotify(gameItem.Count);
				TSInvSlotItem traceSlotItem = new TSInvSlotItem();
				traceSlotItem.SelfItem = traceGameItem;
				return traceSlotItem;
			}
		} else {
			// -1 (the default) places the whole stack, 0 refuses, and a positive count places that
			// many, at most the whole stack: dropping 3 of 10 leaves 7 in the hand.
			int num = SendNumberOfPutNotify();
			if (num == 0) {
				return fromItem_;
			} else if (num < 0 || num > fromItem_.SelfItem.Count) {
				num = fromItem_.SelfItem.Count;
			}

			if (fromItem_.SelfItem.Count == num) {
				gameItem = fromItem_.SelfItem;

				SendEquipNotify(id, gameItem, true);
				SendGameItemCountChangedNotify(gameItem.Count);
				return null;
			} else {
				TSInvGameItem traceGameItem = new TSInvGameItem();
				traceGameItem.Count = num;
				traceGameItem.Data = SendCopyDataNotify(fromItem_.SelfItem.Data);
				traceGameItem.Quality = fromItem_.SelfItem.Quality;
				traceGameItem.IconAltas = fromItem_.SelfItem.IconAltas;
				traceGameItem.IconName = fromItem_.SelfItem.IconName;
				traceGameItem.ItemType = fromItem_.SelfItem.ItemType;
				
				gameItem = traceGameItem;
				
				fromItem_.SelfItem.Count -= num;

				SendEquipNotify(id, gameItem, true);
				SendGameItemCountChangedNotify(gameItem.Count);
				return fromItem_;
			}
		}
	}



	/// <summary>
	/// Turns a requested pick count into a real one. 0, or any negative other than PickAll, gives
	/// 0; PickAll gives the whole stack; a positive number is capped at the stack, so 5 from a
	/// stack of 3 gives 3.
	/// </summary>
	int PressNumberOfPick(int num_) {
		switch(num_) {
		case PickNone:
			return 0;
		case PickAll:
			return gameItem.Count;
		default:
			if (num_ < 0) {
				return 0;
			} else {
				int count = gameItem.Count;
				if (count < num_) {
					return count;
				} else {
					return num_;
				}
			}
		}
	}

	/// <summary>
	/// Removes num_ from the stack, stopping at 0; at 0 the item and its Data are cleared. Only the
	/// count-change notice fires, not onUnequip.
	/// </summary>
	public void Unequip(int num_) {
		TSInvGameItem traceGameItem = gameItem;
		int realCount = traceGameItem.Count - num_;
		if (realCount < 0) {
			realCount = 0;
		}
		gameItem.Count = realCount;
		if (realCount == 0) {
			gameItem.Data = null;
			gameItem = null;
		}
		SendGameItemCountChangedNotify(realCount);
	}

	public void Equip(TSInvGameItem item_) {
		// ItemType -1 makes the put skip the slot-type check.
		item_.ItemType = -1;
		// 替换icon
		if(item_.IconAltas == null) {
			item_.IconAltas = iconSprite.atlas;
		}
		// Clearing first sends the put down the empty-slot path, so the item replaces whatever was
		// here without an unequip notice.
		gameItem = null;
		TSInvSlotItem traceSlotItem = new TSInvSlotItem();
		traceSlotItem.SelfItem = item_;
		Replace(traceSlotItem);
	}
	/// <summary>
	/// Unlike Equip, this keeps the current item, so the put stacks when onSameItem matches and
	/// otherwise swaps. This method does not keep the item swapped out.
	/// </summary>
	public void EquipOverlay(TSInvGameItem item_) {
		item_.ItemType = -1;
		// 替换icon
		if(item_.IconAltas == null) {
			item_.IconAltas = iconSprite.atlas;
		}

		TSInvSlotItem traceSlotItem = new TSInvSlotItem();
		traceSlotItem.SelfItem = item_;
		Replace(traceSlotItem);
	}

	void UpdateCursor() {
		if (mDraggedItem != null && mDraggedItem.SelfItem != null) {
			UIEquipmentCursor.Set(mDraggedItem.SelfItem.IconAltas, mDraggedItem.SelfItem.IconName, mDraggedItem.SelfItem.Count, mDraggedItem.SelfItem.Quality);
		} else {
			UIEquipmentCursor.Clear();
		}
	}

	void Update () {
		if (mChanged) {
			mChanged = false;
			UpdateLabel();
			UpdateSprite();
		}
	}

	void UpdateLabel() {
		// Update the quantity
		UpdateEquipmentCountLabel(gameItem != null ? gameItem.Count : 0);
	}

	void UpdateSprite() {
		if (mItem.SelfItem != null) {
			iconSprite.atlas = mItem.SelfItem.IconAltas;
			iconSprite.spriteName = mItem.SelfItem.IconName;
			iconSprite.alpha = 1;
			if(qualitySprite != null) {
				qualitySprite.spriteName = "ItemQuality_" + mItem.SelfItem.Quality;
				qualitySprite.alpha = 1;
			}
		} else {
			iconSprite.alpha = 0;
			if(qualitySprite != null) {
				qualitySprite.alpha = 0;
			}
		}
	}

	/// <summary>
	/// The delegate always hears. eventReceiver gets a message only when sendGameObject is true and
	/// a method name is set, and it need not implement that method.
	/// </summary>
	void SendEquipNotify(int id_, TSInvGameItem item_, bool sendGameObject) {
		if (onEquip != null) {
			onEquip(id_, item_);
		}
		if (sendGameObject == true && eventReceiver != null && string.IsNullOrEmpty(equipMethodName) == false) {
			eventReceiver.SendMessage(equipMethodName, item_, SendMessageOptions.DontRequireReceiver);
		}
	}

	void SendUnequipNotify(int id_, TSInvGameItem item_, bool sendGameObject) {
		if (onUnequip != null) {
			onUnequip(id_, item_);
		}
		if (sendGameObject == true && eventReceiver != null && string.IsNullOrEmpty(unequipMethodName) == false) {
			eventReceiver.SendMessage(unequipMethodName, item_, SendMessageOptions.DontRequireReceiver);
		}
	}

	void SendGameItemCountChangedNotify(int newCount_) {
		UpdateEquipmentCountLabel(newCount_);
		if (onGameItemCountChanged != null) {
			onGameItemCountChanged(newCount_);
		}
	}

	bool SendCustomConditionNotify(TSInvGameItem selfItem, TSInvGameItem placeItem) {
		if (onCustomCondition != null) {
			return onCustomCondition(selfItem, placeItem);
		} else {
			return true;
		}
	}

	bool SendCustomPickConditionNotify(TSInvGameItem item) {
		if (onCustomPickCondition != null) {
			return onCustomPickCondition(item);
		} else {
			return true;
		}
	}

	bool SendSameItemNotify(TSInvGameItem selfItem, TSInvGameItem placeItem) {
		if (onSameItem != null) {
			return onSameItem(selfItem, placeItem);
		} else {
			return false;
		}
	}

	int SendNumberOfPickNotify() {
		if (onNumberOfPickItem != null) {
			return onNumberOfPickItem();
		} else {
			return PickNormal;
		}
	}

	int SendNumberOfPutNotify() {
		if (onNumberOfPutItem != null) {
			return onNumberOfPutItem();
		} else {
			return -1;
		}
	}

	object SendCopyDataNotify(object extraData) {
		if (onCopyData != null) {
			return onCopyData(extraData);
		} else {
			// Without onCopyData, a split copy shares the same Data object as its source.
			return extraData;
		}
	}

	void UpdateEquipmentCountLabel(int newCount_) {
		if (iconLabel != null) {
			if (newCount_ <= 0) {
				iconLabel.alpha = 0;
			} else {
				iconLabel.alpha = 1;
				iconLabel.text = newCount_.ToString();
			}
		}
	}
}

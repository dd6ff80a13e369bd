/*
 * Fills a scrollable table with one selectable row per equipment, taken either from the player's
 * pack or from one pet's equipped items and padded with empty slots, and shows details of the
 * selected row. The mode is fixed at Start by petId, which the owning select controller sets right
 * after creating this view and before Start runs. Selection arrives through
 * OnEquipmentItemStateChanged, which caches the selected dto and its owner and drives Refresh. The
 * commit button hands those cached values to the parent's delegate. In pack mode, merge-star-loss
 * notifications replace removed rows with empty slots so the grid keeps its size.
 */
using UnityEngine;
using System.Collections.Generic;
using cn.gecko.player.data;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.pet.dto;

public class IntensifyItemController : UIViewController {

	public UIDraggablePanel _draggablePanel;
	public Transform _checkboxGroupTrans;
	public GameObject _tableEquipmentsObj;
	public GameObject _tableEquipmentPropertiesObj;
	public UIDraggablePanel _equipmentDescDraggablePanel;

	public GameObject _equipInfoParentObj;
	public UILabel _equipContentLabel;
	public UIScrollBar _equipmentDescScrollBar;

	private IntensifyItemSelectController mParentsController;
	public IntensifyItemSelectController parentsController {
		get { return mParentsController; }
		set { mParentsController = value; }
	}

	//---------------------------------
	// for pet
	//
	// NOTICE: have to set mPetId!
	//         if it's empty, then the mode is packet 
	private string mPetId;
	public string petId {
		get { return mPetId; }
		set { mPetId = value; }
	}

	public bool isPetMode {
		get { return !string.IsNullOrEmpty(mPetId); }
	}
	// end of pet
	//---------------------------------                               
	private string equipmentItemPrefabAddress = "Prefabs/Module/MainView/TabView/TabIntensifyContent/EquipmentItem";
	private string emptyItemPrefabAddress = "Prefabs/Module/MainView/TabView/TabIntensifyContent/EmptyItem";

	#region Cache
	/// <summary>
	/// Cached owner of the selected equipment: the pet in pet mode, or the pack entry in pack mode.
	/// </summary>
	private PetDto mPetDto;
	private PackItemDto mPackItemDto;
	/// <summary>
	/// Null whenever nothing is selected; OnIntensifyCommitButtonClicked refuses to commit in that
	/// state.
	/// </summary>
	private EquipmentDto mEquipmentDtoReference;
	private EquipmentItem mCurrentEquipmentItem;
	#endregion

	/// <summary>
	/// Maps equipment uniqueId to its row object. Dictionary.Add throws on a duplicate uniqueId, so
	/// each equipment may appear only once.
	/// </summary>
	private Dictionary<string, GameObject> _equipmentDict;

	private void Awake() {
	}

	/// <summary>
	/// Only pack mode subscribes to pack updates. OnDestroy unsubscribes in both modes, which is
	/// harmless because removing a handler that was never added does nothing.
	/// </summary>
	private void Start() {

		mEquipmentDtoReference = null;
		_equipmentDict = new Dictionary<string, GameObject>();

		if (!isPetMode) {
			InitPackets();
			PacketModel.Instance.onPacketItemUpdateNotify += OnPacketItemUpdateNotify;
		} else {
			InitPetPackets();
		}

		// With sorted set, the table orders its children by name. Equipment rows are named by
		// zero-padded id, for example 42 becomes "0000000042", and empty slots are named with ten
		// nines, so empty slots sort after every equipment row.
		UITable uiTable = _tableEquipmentsObj.GetComponent<UITable>();
		uiTable.sorted = true;
		uiTable.repositionNow = true;
	}

	private void OnDestroy() {

		mEquipmentDtoReference = null;
		mCurrentEquipmentItem = null;
		mPackItemDto = null;
		mPetDto = null;

		PacketModel.Instance.onPacketItemUpdateNotify -= OnPacketItemUpdateNotify;

		if (_equipmentDict != null) {
			_equipmentDict.Clear();
			_equipmentDict = null;
		}
	}

	//---------------------------------
	// for : update the backpack data
	//
	private void OnPacketItemUpdateNotify(PackItemNotify notify) {

		// Only reacts to items lost through star merging; other pack changes leave the table as it
		// is.
		if (notify.traceType.code != "EQUIPMENT_MERGE_STAR_LOST") {
			return;
		}

		if (notify.deleteItems != null && notify.deleteItems.Count > 0) {
			string emptyPos = string.Empty.PadLeft(10, '9');
			for (int i = 0, ilen = notify.deleteItems.Count; i < ilen; i++) {
				int itemId = notify.deleteItems[i];
				PackItemDto packItemDto = PacketModel.Instance.GetPackItemDto(itemId);
				if (packItemDto == null) continue;
				// Deleted items that have no pack entry or no row here are skipped.
				if (!_equipmentDict.ContainsKey(packItemDto.uniqueId)) continue;
				GameObject go = _equipmentDict[packItemDto.uniqueId];
				_equipmentDict.Remove(packItemDto.uniqueId);
				// fill up
				DestroyImmediate(go);
				AddEmptyItem(emptyPos);
			}

			UITable uiTable = _tableEquipmentsObj.GetComponent<UITable>();
			uiTable.sorted = true;
			uiTable.repositionNow = true;
		}
	}
	//-----------------------------------

	private void InitPackets() {
		// A failed read or an over-full pack logs an error and leaves the table with no rows.
		List<PackItemDto> localPacketItemsList = PacketModel.Instance.getPacketItemListByItemType(0);
		if (localPacketItemsList == null) {
			Debug.LogError("PacketModel's data is null");
			return;
		}
		int capacity = PacketModel.Instance.getCapability();
		int itemCount = PacketModel.Instance.getItemCount();
		if (itemCount > capacity) {
			Debug.LogError("itemCount > capability");
			return;
		}

		for (int i = 0; i < localPacketItemsList.Count; i++) {
			PackItemDto packItemDto = localPacketItemsList[i];
			string name = packItemDto.itemId.ToString();
			name = name.PadLeft(10, '0');
			AddPacketItem(packItemDto, name);
		}
		// Empty slots are capped at 12. For example, capacity 50 with 45 items gives 5 empty
		// slots, and capacity 60 with 10 items gives 12.
		int grid = (capacity - itemCount) > 12 ? 12 : (capacity - itemCount);
		for (int i = 0; i < grid; i++) {
			string name = string.Empty.PadLeft(10, '9');
			AddEmptyItem(name);
		}
	}

	private void InitPetPackets() {
		// Looks up the pet by petId; the pet's own equipment list supplies the rows, while the
		// pack capacity sets the slot count.
		PetDto petDto = PetCageModel.Instance.GetPetDto(petId);
		if (petDto == null) {
			Debug.LogError(string.Format("the id({0}) is not exist!", petId));
			return;
		}

		mPetDto = petDto;
		List<EquipmentDto> equipDtoList = mPetDto.equipmentDtos;
		if (equipDtoList == null) {
			Debug.LogError("equipDtos == null");
			return;
		}

		int capacity = PacketModel.Instance.getCapability();
		int itemCount = equipDtoList.Count;
		if (itemCount > capacity) {
			Debug.LogError("itemCount > capability , what is the error");
			return;
		}


		for (int i = 0; i < itemCount; i++) {
			string name = equipDtoList[i].equipmentId.ToString();
			name = name.PadLeft(10, '0');
			AddPetPacketItem(equipDtoList[i], name);
		}

		// Unlike pack mode, the number of empty slots here is not capped, so it is always capacity
		// minus the equipment count.
		for (int i = 0, e = capacity - itemCount; i < e; i++) {
			string name = string.Empty.PadLeft(10, '9');
			AddEmptyItem(name);
		}

	}

	/// <summary>
	/// A null dto is logged here and again in AddItem, which then skips it.
	/// </summary>
	private void AddPetPacketItem(EquipmentDto equipDto_, string name_) {
		if (equipDto_ == null) {
			Debug.LogError("equipDto_ == null !!");
		}
		AddItem(name_, mPetDto, equipDto_);
	}

	private void AddPacketItem(PackItemDto itemDto_, string name_) {
		// Pack entries whose extra payload is not an EquipmentDto are skipped; the dto is passed
		// on together with its pack entry as owner.
		if (!(itemDto_.extra is EquipmentDto)) {
			Debug.LogError("the packitemdto is not a Equipment type.");
			return;
		}
		AddItem(name_, itemDto_, itemDto_.extra as EquipmentDto);
	}

	/// <summary>
	/// Spawns a pooled row under the equipment table, binds the dto and its owner to it, and joins
	/// it to the shared radio group. The pool key is this object's name, and OnResourceDestroy
	/// releases both pools with that same key.
	/// </summary>
	private void AddItem(string name_, object extraObject_, EquipmentDto equipDto_) {
		if (extraObject_ == null || equipDto_ == null) {
			Debug.LogError("equipDto_ is null || equipDto is null!!!");
			return;
		}

		GameObject equipmentItemInstance = ResourcePoolManager.Instance.SpawnUIGameObject(equipmentItemPrefabAddress, name, _tableEquipmentsObj);
		equipmentItemInstance.name = name_;
		EquipmentItem equipmentItem = equipmentItemInstance.GetComponent<EquipmentItem>();
		equipmentItem.equipmentDto = equipDto_;
		equipmentItem.extraObject = extraObject_;
		equipmentItem.onEquipmentItemStateChanged = OnEquipmentItemStateChanged;
		equipmentItem.UpdateView();

		UICheckbox uiCheckbox = equipmentItemInstance.GetComponent<UICheckbox>();
		// Allowing none lets the radio group be fully deselected, which hides the detail panel.
		uiCheckbox.optionCanBeNone = true;
		uiCheckbox.radioButtonRoot = _checkboxGroupTrans;
		uiCheckbox.instantTween = true;

		// Rows get drag forwarding and a collider so that dragging on a row scrolls the panel and
		// clicks reach the checkbox.
		UIDragPanelContents uiDragPanelContent = equipmentItemInstance.GetComponent<UIDragPanelContents>();
		if (uiDragPanelContent == null) {
			uiDragPanelContent = equipmentItemInstance.AddComponent<UIDragPanelContents>();
		}
		uiDragPanelContent.draggablePanel = _draggablePanel;
		NGUITools.AddWidgetCollider(equipmentItemInstance);

		_equipmentDict.Add(equipDto_.uniqueId, equipmentItemInstance);
	}

	private void AddEmptyItem(string name_) {
		GameObject emptyItemInstance = ResourcePoolManager.Instance.SpawnUIGameObject(emptyItemPrefabAddress, name, _tableEquipmentsObj);
		emptyItemInstance.name = name_;
		UIDragPanelContents uiDragPanelContent = emptyItemInstance.GetComponent<UIDragPanelContents>();
		if (uiDragPanelContent == null) {
			uiDragPanelContent = emptyItemInstance.AddComponent<UIDragPanelContents>();
		}
		uiDragPanelContent.draggablePanel = _draggablePanel;
		NGUITools.AddWidgetCollider(emptyItemInstance);
	}

	/// <summary>
	/// Any previous selection is cleared first. The panel is hidden only when this event is a
	/// deselect, so a select goes straight on to Refresh with its own dto.
	/// </summary>
	private void OnEquipmentItemStateChanged(bool state_, EquipmentItem selfItem, object extraObject_, EquipmentDto equipmentDto_) {
		if (mEquipmentDtoReference != null) {
			mEquipmentDtoReference = null;
			mCurrentEquipmentItem = null;
			mPackItemDto = null;

			if (!state_) {
				Refresh(null);
			}
		}

		if (state_) {
			if (extraObject_ == null || equipmentDto_ == null) {
				Debug.LogError("Data Error, extraObject == null or equipmentDto == null");
				return;
			}
			mEquipmentDtoReference = equipmentDto_;
			mCurrentEquipmentItem = selfItem;
			// Only pack mode keeps the pack entry; in pet mode the owner is mPetDto, which is
			// cached at init.
			if (!isPetMode) {
				if (!(extraObject_ is PackItemDto))
					Debug.LogError("extraObject is not PackItemDto type and isPetMode == false,BIG BUG!");
				mPackItemDto = extraObject_ as PackItemDto;
			}

			Refresh(equipmentDto_);
			equipmentDto_ = null;
		}

	}

	/// <summary>
	/// A null dto hides the detail panel. Otherwise the method builds a pack entry for the
	/// equipment id, attaches the selected dto, renders the tip text into the content label, shows
	/// the panel, scrolls the description back to the top and repositions the property table.
	/// </summary>
	private void Refresh(EquipmentDto equipmentDto_) {
		if (equipmentDto_ != null) {
			Equipment equipment = null;
			equipment = GetEquipment(equipmentDto_.equipmentId);
			if (equipment == null) {
				Debug.LogError(string.Format("equipment id = {0} is not in equipmentDict", equipmentDto_.equipmentId));
				return;
			}

			PackItemDto packItemDto = PackItemUtils.getPackitemDto(equipmentDto_.equipmentId);

			packItemDto.extra = equipmentDto_;
			packItemDto.uniqueId = "1";
			ItemTipManager.Instance.showItem(packItemDto, _equipContentLabel, mPetDto, true);
            NGUITools.SetActive(_equipInfoParentObj, true);
            ResetTableGradePanel();
			GetComponent<UIPanel>().Refresh();

			UITable uiTable = _tableEquipmentPropertiesObj.GetComponent<UITable>();
			uiTable.sorted = true;
			uiTable.repositionNow = true;
		} else {
			NGUITools.SetActive(_equipInfoParentObj, false);
		}
	}

	/// <summary>
	/// Scales by the star factor in ten-thousandths, truncates, then adds the fixed value. For
	/// example, 250 with factor 12000 gives 300, and a fix of 5 gives "305".
	/// </summary>
	private string ConvertEffectValueToStringForMainProperty(int effectValue_, int starFactor_, int fixValue_) {
		effectValue_ = (int)(effectValue_ * (starFactor_ / 10000.0f));
		effectValue_ += fixValue_;
		return effectValue_.ToString();
	}

	private string ConvertEffectValueToString(int effectValue_, int propertyType_) {
		// the propertyType (1 is percentage, 0 is primitive)
		if (propertyType_ == 1) {
			// Integer division drops the remainder, so 1550 becomes "15%".
			effectValue_ = effectValue_ / 100;
			return string.Format("{0}%", effectValue_);
		} else {
			return effectValue_.ToString();
		}
	}

	/// <summary>
	/// These lookups read the shared DataCache by id. GetEquipment and GetXYItem return null when
	/// the id is missing or the entry is a different item type.
	/// </summary>
	public static Equipment GetEquipment(int id_) {
		GeneralItem generalItem = GetGeneralItem(id_);
		if (generalItem != null && generalItem is Equipment) {
			return generalItem as Equipment;
		}
		return null;
	}

	public static GeneralItem GetGeneralItem(int id_) {
		GeneralItem generalItem = DataCache.getDtoByCls<GeneralItem>(id_);
		return generalItem;
	}

	public static XYItem GetXYItem(int id_) {
		GeneralItem generalItem = GetGeneralItem(id_);
		if (generalItem != null && generalItem is XYItem) {
			return generalItem as XYItem;
		}
		return null;
	}

	public static XYProperty GetProperty(int id_) {
		XYProperty property = DataCache.getDtoByCls<XYProperty>(id_);
		return property;
	}

	public static EquipmentStar GetEquipmentStar(int id_) {
		EquipmentStar equipmentStar = DataCache.getDtoByCls<EquipmentStar>(id_);
		return equipmentStar;
	}

	private void OnIntensifyCommitButtonClicked() {

		if (mEquipmentDtoReference == null) {
			Debug.LogError("mEquipmentDtoReference == null, an error!");
			return;
		}

		object preData = null;
		object curData = null;
		// In pack mode this is null or empty, so the receiver can tell the two modes apart by it.
		string petId = this.petId;		// if isn't pet mode, it will be null!

		// The owner passed on is the pet in pet mode and the pack entry otherwise; the selected
		// equipment dto goes with it.
		if (isPetMode) {
			preData = mPetDto;
		} else {
			preData = mPackItemDto;
		}
		curData = mEquipmentDtoReference;

		if (parentsController.OnIntensifyEquipmentSelect != null) {
			parentsController.OnIntensifyEquipmentSelect(petId, preData, curData);
		}
		// The module closes after the callback, whether or not a callback was attached.
		ProxyIntensifyItemSelectModule.Close();
	}

	/// <summary>
	/// Needs a current selection, because mCurrentEquipmentItem is dereferenced without a check.
	/// </summary>
	private void OnIntensifyEquipmentUpdate(EquipmentDto curDto_) {
		mEquipmentDtoReference = curDto_;
		mCurrentEquipmentItem.equipmentDto = curDto_;
		mCurrentEquipmentItem.UpdateView();
		Refresh(curDto_);
	}

	private void ResetTableGradePanel() {
		_equipmentDescScrollBar.scrollValue = 0;
	}

	private void OnResourceDestroy() {
		ResourcePoolManager.Instance.DesSpawnSynObject(emptyItemPrefabAddress, name);
		ResourcePoolManager.Instance.DesSpawnSynObject(equipmentItemPrefabAddress, name);
	}
}

/*
 * Lets the player rearrange pets between a starting line ("first") and a bench during battle, then
 * submit the result. Each side is a PetLineupModel of three slots. The code keeps the volumes of
 * the Normal pets on a side at no more than 3: a volume-2 or volume-3 pet marks the slots it
 * covers UnAvaliable, and free slots are Empty with volume 1. Awake builds both models from saved
 * or player lineup data, creates three cells per side and lays them out. A cell click records a
 * source slot, a second click records a target, and the two are swapped under those slot rules. A
 * change button opens a pet chooser whose pick replaces the selected pet, and OnClickChangeSite
 * sends both lineups to BattleController.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.modules.pet.dto;

public class BattleChangeController : MonoBehaviour {

    /// <summary>
    /// Resources path of the cell prefab; CreateLineupObject loads it once and caches it in
    /// mCellPrefab.
    /// </summary>
    public const string LinupCellPrefabPath = "Prefabs/Module/MainView/TabView/TabPetContent/PetLineUpInfo/PetLineupCellParent";

    /// <summary>
    /// Population cap per side; OnClickChangeBtn subtracts a side's totalVolume from it to get the
    /// free volume.
    /// </summary>
    public const int PetMaxVolume = 3;
    public const float EmptyWidth = 111f;
    public const float EmptyHeight = 111f;

    public const float margin = 12f;

    /// <summary>
    /// Local origin for the first-line cells; Layout_Helper steps each cell's x rightward from this
    /// point.
    /// </summary>
    [HideInInspector]
    public Vector3 firstPoint;
    /// <summary>
    /// Local origin for the bench cells, used the same way as firstPoint.
    /// </summary>
    [HideInInspector]
    public Vector3 benchPoint;
    public GameObject firstParent;
    public GameObject benchParent;

    public UIButton changePetButton;
    public UIButton cancelPetButton;
    public UILabel firstPopulationLabel;
    public UILabel benchPopulationLabel;

    /// <summary>
    /// Three cells per side, indexed like the model's elements, so view_[i] always shows
    /// elements[i].
    /// </summary>
    private PetLineupCellParent[] firstView;
    private PetLineupCellParent[] benchView;
    /// <summary>
    /// mFirst and mBench each hold exactly three elements and a totalVolume that counts Normal pets
    /// only, never Empty slots.
    /// </summary>
    private PetLineupModel mFirst;
    private PetLineupModel mBench;

    /// <summary>
    /// Source of a pending swap: the clicked side's element array and slot index. A null
    /// mElementFrom means nothing is selected yet.
    /// </summary>
    private PetLineupElement[] mElementFrom;
    private int mPositionFrom = -1;
    private string mPetIdFrom;
    private bool isFirstFrom = false;

    /// <summary>
    /// Target of a pending swap. It is set only by the second click, which immediately triggers
    /// StartExchangeAndLayout.
    /// </summary>
    private PetLineupElement[] mElementTo;
    private int mPositionTo = -1;
    private string mPetIdTo;
    private bool isFirstTo = false;
    /// <summary>
    /// Slot chosen for replacement by OnClickChangeBtn. A value of -1 makes OnPetReplaceDelegate
    /// and OnPetSelectFromEmpty log an error and do nothing.
    /// </summary>
    private int mSelectIndex = -1;
    private bool isSelectFirst = false;

	/// <summary>
	/// Selection highlights for pets of volume 1, 2 and 3. ActiveSelect shows at most one of them
	/// at a time.
	/// </summary>
	private GameObject mPetface1SelectEffect;
	private GameObject mPetface2SelectEffect;
	private GameObject mPetface3SelectEffect;

    private GameObject mCellPrefab;

    private BattleController battleController;

    void Awake() {
        // Looks the controller up by GameObject name, so a scene object named BattleController
        // with that component must exist before Awake.
        battleController = GameObject.Find("BattleController").GetComponent<BattleController>();
        // The order matters: the models and cell views must exist before InitLineupModel fills the
        // models and Layout reads both.
        CreateLineupModel();
        PreCreateObject();
        InitLineupModel();
        CreateSelectEffect();
        // The component stays disabled until the last of the three highlight effects has finished
        // loading in OnPetface3EffectLoadFinished.
        enabled = false;
        Layout();
    }

    void OnDestroy() {
        
    }

    /// <summary>
    /// Called from OnClickChangeSite just before the module closes; returns the three highlight
    /// effects to the resource pool.
    /// </summary>
    private void Dispose() {
        mCellPrefab = null;
		ResourcePoolManager.Instance.Despawn (mPetface1SelectEffect, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
		mPetface1SelectEffect = null;
		ResourcePoolManager.Instance.Despawn (mPetface2SelectEffect, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
		mPetface2SelectEffect = null;
		ResourcePoolManager.Instance.Despawn (mPetface3SelectEffect, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
		mPetface3SelectEffect = null;
	}

    /// <summary>
    /// Both sides start as three slots constructed with indices 0, 1 and 2; InitLineupModel
    /// overwrites their contents.
    /// </summary>
    private void CreateLineupModel() {
        mFirst = new PetLineupModel();
        mFirst.totalVolume = 0;
        mFirst.elements = new PetLineupElement[3] { new PetLineupElement(0), new PetLineupElement(1), new PetLineupElement(2) };
        mBench = new PetLineupModel();
        mBench.totalVolume = 0;
        mBench.elements = new PetLineupElement[3] { new PetLineupElement(0), new PetLineupElement(1), new PetLineupElement(2) };
    }

    /// <summary>
    /// All six cells are created at their side's origin point and start blank; Layout_Helper later
    /// moves them to their real x positions.
    /// </summary>
    private void PreCreateObject() {
        firstView = new PetLineupCellParent[3];
        firstView[0] = CreateLineupObject(firstParent, firstPoint);
        firstView[0].SetPetLineupCellData(null);
        firstView[1] = CreateLineupObject(firstParent, firstPoint);
        firstView[1].SetPetLineupCellData(null);
        firstView[2] = CreateLineupObject(firstParent, firstPoint);
        firstView[2].SetPetLineupCellData(null);
        benchView = new PetLineupCellParent[3];
        benchView[0] = CreateLineupObject(benchParent, benchPoint);
        benchView[0].SetPetLineupCellData(null);
        benchView[1] = CreateLineupObject(benchParent, benchPoint);
        benchView[1].SetPetLineupCellData(null);
        benchView[2] = CreateLineupObject(benchParent, benchPoint);
        benchView[2].SetPetLineupCellData(null);
    }

    private void InitLineupModel() {
        // The player's lineup is only read when BattleChangeModel has no saved list for a side.
        LineupDto lineup = PlayerModel.Instance.getLineupDto();

        int volume = 0;
        List<LineupPetDto> firstPetList = null;
        // A saved first-line list is used as it is. Otherwise each LineupPetDto from the player
        // lineup is copied into a new wrapper object.
        if (BattleChangeModel.Instance.GetFirstLineUpList() != null) {
            firstPetList = BattleChangeModel.Instance.GetFirstLineUpList();
        } else {
            firstPetList = new List<LineupPetDto>();
            foreach (LineupPetDto petDto in lineup.first) {
                LineupPetDto tmp = new LineupPetDto();
                tmp.aiId = petDto.aiId;
                tmp.petDto = petDto.petDto;
                tmp.position = petDto.position;
                firstPetList.Add(tmp);
            }
        }
        // Sorting happens before filling, but InitDataForPetLineupModel places each pet by its own
        // position field, not by list order.
        PetLineupManager.SortPetLineup(firstPetList);
        InitDataForPetLineupModel(firstPetList, mFirst.elements, out volume);
        mFirst.totalVolume = volume;
        PrintElements(mFirst.elements);
        GameDebuger.Log("mFirst.totalVolume = " + volume);

        // With no saved bench, this list is built from lineup.bench.
        List<LineupPetDto> benchPetList = null;
        if (BattleChangeModel.Instance.GetSetSecondLineUpList() != null) {
            benchPetList = BattleChangeModel.Instance.GetSetSecondLineUpList();
        } else {
            benchPetList = new List<LineupPetDto>();
            foreach (LineupPetDto petDto in lineup.bench) {
                LineupPetDto tmp = new LineupPetDto();
                tmp.aiId = petDto.aiId;
                tmp.petDto = petDto.petDto;
                tmp.position = petDto.position;
                benchPetList.Add(tmp);
            }
        }
        PetLineupManager.SortPetLineup(benchPetList);
        InitDataForPetLineupModel(benchPetList, mBench.elements, out volume);
        mBench.totalVolume = volume;
        PrintElements(mBench.elements);
        GameDebuger.Log("mBench.totalVolume = " + volume);
    }

    private void Layout() {
        LayoutFirst();
        LayoutBench();
    }

    private void LayoutFirst() {
        Layout_Helper(firstView, ref mFirst, true, firstPoint);
        firstPopulationLabel.text = string.Format("{0}/3", mFirst.totalVolume);
    }

    private void LayoutBench() {
        Layout_Helper(benchView, ref mBench, false, benchPoint);
        benchPopulationLabel.text = string.Format("{0}/3", mBench.totalVolume);
    }

    /// <summary>
    /// Places one side's cells left to right. Each slot advances a running offset by its volume: a
    /// Normal pet adds its volume, an Empty slot adds 1, and an UnAvaliable slot adds nothing and
    /// is hidden. Example: slots [volume-2 pet, Empty, UnAvaliable] put the pet at x+0 and the
    /// Empty cell at x+246.
    /// </summary>
    private void Layout_Helper(PetLineupCellParent[] view_, ref PetLineupModel model_, bool isFirst_, Vector3 firstPosition_) {
        PetLineupElement[] elements = model_.elements;
        int totalOffsetOfVolume = 0;
        for (int i = 0, length = elements.Length; i < length; i++) {
            switch (elements[i].status) {
                case PetLineupElement.Status.Normal:
                    NGUITools.SetActive(view_[i].gameObject, true);
                    view_[i].SetData(PetCageModel.Instance.GetPetDto(elements[i].petId), i, isFirst_, new PetLineupCell.OnPetLineupCellClicked(OnPetLineupCellClicked), false);
                    Transform trans = view_[i].transform;
                    // Each volume unit is 123 units wide, so a cell starts after the widths of all
                    // the cells to its left.
                    float pos = firstPosition_.x + 123 * totalOffsetOfVolume;
                    Vector3 targetPosition = new Vector3(pos, firstPosition_.y, firstPosition_.z);
                    // Wider pets are shifted right by their cell's half-width minus 55.5 so the
                    // wide cell lines up with the slot grid.
                    if (elements[i].volume > 1) {
                        targetPosition.x += view_[i].mPetLineupCell.bounds.extents.x - 55.5f;
                    }
                    trans.localPosition = targetPosition;
                    // The collider is re-added after SetData, so each visible cell responds to
                    // clicks.
                    NGUITools.AddWidgetCollider(view_[i].mPetLineupCell.gameObject);
                    totalOffsetOfVolume += elements[i].volume;
                    break;
                case PetLineupElement.Status.Empty:
                    NGUITools.SetActive(view_[i].gameObject, true);
                    view_[i].SetData(null, i, isFirst_, new PetLineupCell.OnPetLineupCellClicked(OnPetLineupCellClicked), false);
                    Transform trans2 = view_[i].transform;
                    float pos2 = firstPosition_.x + 123 * totalOffsetOfVolume;
                    Vector3 targetPosition2 = new Vector3(pos2, firstPosition_.y, firstPosition_.z);
                    trans2.localPosition = targetPosition2;
                    NGUITools.AddWidgetCollider(view_[i].mPetLineupCell.gameObject);
                    totalOffsetOfVolume++;
                    break;
                case PetLineupElement.Status.UnAvaliable:
                    NGUITools.SetActive(view_[i].gameObject, false);
                    // Index -1 is the value OnPetLineupCellClicked rejects.
                    view_[i].mPetLineupCell.index = -1;
                    break;
            }
        }
    }

    /// <summary>
    /// Starts a chain of three asynchronous loads; each callback parents its instance under this
    /// GameObject, hides it, and only then requests the next effect.
    /// </summary>
    private void CreateSelectEffect() {
		ResourcePoolManager.Instance.Spawn ("ArtResources/Prefabs/Effect/Common/Eff_game/Eff_game_Petface1Select", OnPetface1EffectLoadFinished, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
	}

	private void OnPetface1EffectLoadFinished(UnityEngine.Object inst) {
		GameObject prefab = inst as GameObject;
		mPetface1SelectEffect = Utility.ResetObjectAsChild(this.gameObject, prefab, 0, 0, 0);
        if (mPetface1SelectEffect != null) {
            NGUITools.SetActive(mPetface1SelectEffect, false);
        }
		ResourcePoolManager.Instance.Spawn ("ArtResources/Prefabs/Effect/Common/Eff_game/Eff_game_Petface2Select", OnPetface2EffectLoadFinished, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
	}

	private void OnPetface2EffectLoadFinished(UnityEngine.Object inst) {
        GameObject prefab = inst as GameObject;
        mPetface2SelectEffect = Utility.ResetObjectAsChild(this.gameObject, prefab, 0, 0, 0);
		if (mPetface2SelectEffect != null) {
			NGUITools.SetActive(mPetface2SelectEffect, false);
		}
		ResourcePoolManager.Instance.Spawn ("ArtResources/Prefabs/Effect/Common/Eff_game/Eff_game_Petface3Select", OnPetface3EffectLoadFinished, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
	}

	private void OnPetface3EffectLoadFinished(UnityEngine.Object inst) {
		GameObject prefab = inst as GameObject;
		mPetface3SelectEffect = Utility.ResetObjectAsChild(this.gameObject, prefab, 0, 0, 0);
		if (mPetface3SelectEffect != null) {
			NGUITools.SetActive(mPetface3SelectEffect, false);
		}
		enabled = true;
	}

    private void ActiveSelect(int volume_, Vector3 position_) {
        Transform trans = null;
        // Volume 1 to 3 selects the matching highlight width. Any other value, such as the -1
        // passed by ClearExchangeData, hides all three and returns before any move.
        switch (volume_) {
            case 1:
				NGUITools.SetActive(mPetface1SelectEffect, true);
				NGUITools.SetActive(mPetface2SelectEffect, false);
				NGUITools.SetActive(mPetface3SelectEffect, false);
				trans = mPetface1SelectEffect.transform;
                break;
            case 2:
				NGUITools.SetActive(mPetface1SelectEffect, false);
				NGUITools.SetActive(mPetface2SelectEffect, true);
				NGUITools.SetActive(mPetface3SelectEffect, false);
				trans = mPetface2SelectEffect.transform;
                break;
            case 3:
				NGUITools.SetActive(mPetface1SelectEffect, false);
				NGUITools.SetActive(mPetface2SelectEffect, false);
				NGUITools.SetActive(mPetface3SelectEffect, true);
				trans = mPetface3SelectEffect.transform;
                break;
            default:
				NGUITools.SetActive(mPetface1SelectEffect, false);
				NGUITools.SetActive(mPetface2SelectEffect, false);
				NGUITools.SetActive(mPetface3SelectEffect, false);
				break;
        }
        if (trans == null) {
            return;
        }
        Vector3 newTransPos = position_;
        // The world position is copied from the cell first; the local z is then pulled back by 5
        // units in the effect's own parent space.
        trans.position = newTransPos;
        trans.localPosition = new Vector3(trans.localPosition.x, trans.localPosition.y, trans.localPosition.z - 5f);
    }

    /// <summary>
    /// Two-click swap: the first click on a pet stores the source and highlights it, and the second
    /// click on any slot of either side stores the target. The swap then runs and the selection is
    /// cleared.
    /// </summary>
    private void OnPetLineupCellClicked(string petId_, int index_, bool isFirst_) {
        if (index_ == -1) {
            Debug.LogError("index_ == -1 ");
            return;
        }
        // An Empty slot (null petId) cannot start a selection, so the source is always a pet slot.
        if (petId_ == null && mElementFrom == null) {
            return;
        }
        // Clicking the already selected pet again is ignored and keeps the current selection.
        if (petId_ == mPetIdFrom) {
            return;
        }
        MonsterController monster = battleController.GetMonsterFromSoldierID(petId_);
        if (isFirst_) {
            if (mElementFrom == null) {
                mElementFrom = mFirst.elements;
                mPositionFrom = index_;
                mPetIdFrom = petId_;
                isFirstFrom = true;
                int volume = mElementFrom[mPositionFrom].volume;
                Vector3 thisPosition = firstView[mPositionFrom].transform.position;
                ActiveSelect(volume, thisPosition);
            } else {
                mElementTo = mFirst.elements;
                mPositionTo = index_;
                mPetIdTo = petId_;
                isFirstTo = true;
            }
        } else {
            if (mElementFrom == null) {
                mElementFrom = mBench.elements;
                mPositionFrom = index_;
                mPetIdFrom = petId_;
                isFirstFrom = false;
                int volume = mElementFrom[mPositionFrom].volume;
                Vector3 thisPosition = benchView[mPositionFrom].transform.position;
                ActiveSelect(volume, thisPosition);
            } else {
                mElementTo = mBench.elements;
                mPositionTo = index_;
                mPetIdTo = petId_;
                isFirstTo = false;
            }
        }
        // ClearExchangeData runs even when StartExchangeAndLayout refuses the swap and returns
        // early, so a refused swap also drops the selection.
        if (mElementTo != null) {
            StartExchangeAndLayout();
            ClearExchangeData();
        }
    }

    private void UpdateAllTotalVolume() {
        UpdateTotalVolume(ref mFirst);
        UpdateTotalVolume(ref mBench);
    }

    private void StartExchangeAndLayout() {
        // Both clicks are on the same side. The two slots are swapped, each element's position is
        // set to its new index, and only that side is laid out again.
        if (mElementFrom == mElementTo) {
            PetLineupElement tmp = mElementFrom[mPositionFrom];
            mElementFrom[mPositionFrom] = mElementTo[mPositionTo];
            mElementTo[mPositionTo] = tmp;

            mElementFrom[mPositionFrom].position = mPositionFrom;
            mElementTo[mPositionTo].position = mPositionTo;
            UpdateAllTotalVolume();
            if (isFirstFrom) {
                LayoutFirst();
            } else {
                LayoutBench();
            }
        } else {
            int volFrom = mElementFrom[mPositionFrom].volume;
            int volTo = mElementTo[mPositionTo].volume;


            if (isFirstFrom) {
                // Moving a pet out of the first line into an Empty bench slot is refused if it
                // would leave the first line with no volume. Example: first totalVolume 1 and
                // volFrom 1 gives 0, so the swap is blocked.
                if (mElementTo[mPositionTo].status == PetLineupElement.Status.Empty) {
                    if (mFirst.totalVolume - volFrom == 0) {
                        TipManager.AddRedTip(I18nMessagesManager.gettext("首发不能是空"));
                        return;
                    }
                }
            }


            // Equal volumes can be exchanged slot for slot. An Empty slot counts as volume 1, so a
            // volume-1 pet can move into an empty slot on the other side.
            if (volFrom == volTo) {
                PetLineupElement tmp = mElementFrom[mPositionFrom];
                mElementFrom[mPositionFrom] = mElementTo[mPositionTo];
                mElementTo[mPositionTo] = tmp;

                mElementFrom[mPositionFrom].position = mPositionFrom;
                mElementTo[mPositionTo].position = mPositionTo;
            } else {
                // When a volume-3 pet is involved, the two sides are swapped whole, slot by slot.
                // Each slot keeps the position value it had before.
                if (volFrom == 3 || volTo == 3) {
                    ExchangeTwoArray(mElementFrom, mElementTo);
                } else {
                    // When both sides hold a volume-2 pet, the whole lineups are swapped as well.
                    if (IsPetVolumeIsExistInFirst(2)
                        && IsPetVolumeIsExistInBench(2)) {
                        ExchangeTwoArray(mElementFrom, mElementTo);
                    } else {
                        // "AllOne" means at least two volume-1 slots, counting Empty ones. A side
                        // with a volume-2 pet has at most one such slot, so only one of the two
                        // combined conditions below can hold, with volFrom 1 and volTo 2 after
                        // reorientation.
                        bool fromAllOne = GetPetCountByVolume(mElementFrom, 1, true) >= 2;
                        bool toAllOne = GetPetCountByVolume(mElementTo, 1, true) >= 2;
                        bool fromTwoExist = IsPetVolumeIsExist(mElementFrom, 2);
                        bool toTwoExist = IsPetVolumeIsExist(mElementTo, 2);
                        GameDebuger.Log("fromAllone : " + fromAllOne + ",toAllOne : " + toAllOne + ", fromTwoExist: " + fromTwoExist + ", toTwoExist:" + toTwoExist);
                        if (fromAllOne && toTwoExist ||
                            toAllOne && fromTwoExist) {
                            if (toAllOne && fromTwoExist) {
                                PetLineupElement[] tmpElements = mElementFrom; mElementFrom = mElementTo; mElementTo = tmpElements;
                                int tmpPosition = mPositionFrom; mPositionFrom = mPositionTo; mPositionTo = tmpPosition;
                                string tmpPetId = mPetIdFrom; mPetIdFrom = mPetIdTo; mPetIdTo = tmpPetId;
                                bool tmpIsFirstFrom = isFirstFrom; isFirstFrom = isFirstTo; isFirstTo = tmpIsFirstFrom;
                            } //保证从1到2

                            // Picks two adjacent slots on the volume-1 side that include the
                            // clicked one. Clicking index 0 or 1 gives the pair (0,1); clicking
                            // index 2 gives (1,2). mPositionFrom ends as the lower index of the
                            // pair.
                            int otherPosition = Mathf.Abs(mPositionFrom - 1);
                            if (mPositionFrom > otherPosition) {
                                int tmp = otherPosition;
                                otherPosition = mPositionFrom;
                                mPositionFrom = tmp;
                            }
                            int lastPosition = mPositionFrom - 1;

                            if (lastPosition < 0) { //循环，因为只有前两个会，所以只要判断前两个
                                lastPosition = mElementFrom.Length - 1;
                            }
                            GameDebuger.Log("otherpos:" + otherPosition + ", frompos:" + mPositionFrom + ",lastpos:" + lastPosition);
                            // tmpToPosition+1 and +2 are used as indices into mElementTo, so the
                            // volume-2 element's position field must be 0 or 1.
                            int tmpToPosition = mElementTo[mPositionTo].position;
                            // The volume-2 pet moves into the lower slot of the pair. Example:
                            // to=[2,a,U] becomes [x,a,U], and the swap below turns it into [x,U,a]
                            // so index 1 can receive the second small pet.
                            ExchangeTwoArray(mElementFrom, mElementTo, mPositionFrom, mPositionTo);
                            if (mPositionTo == 0) {
                                ExchangeTwoArray(mElementTo, mElementTo, tmpToPosition + 1, tmpToPosition + 2);
                            }
                            // The UnAvaliable slot now next to the moved-in small pet is traded
                            // for the other pet of the pair. This leaves the to side with two
                            // volume-1 slots and puts the UnAvaliable marker on the from side.
                            ExchangeTwoArray(mElementFrom, mElementTo, otherPosition, tmpToPosition + 1);
                            // With the volume-2 pet at index 0 of the from side, the UnAvaliable
                            // marker must sit at index 2. Example: from=[2,U,c] becomes [2,c,U].
                            if (mPositionFrom == 0) {
                                ExchangeTwoArray(mElementFrom, mElementFrom, 1, 2);
                            }

                        } else {
                            GameDebuger.Log("3");
                            // Swaps only the two clicked slots.
                            ExchangeTwoArray(mElementFrom, mElementTo, mPositionFrom, mPositionTo);
                        }
                    }
                }
            }
            // Totals are recomputed from the slots rather than adjusted, and both sides are laid
            // out again because both may have changed.
            UpdateAllTotalVolume();
            Layout();
        }
    }

    /// <summary>
    /// Hides the highlight and clears the source, target and replacement index. isFirstFrom and
    /// isFirstTo are left as they are because the next selection overwrites them.
    /// </summary>
    private void ClearExchangeData() {
        mElementFrom = null;
        mPositionFrom = -1;
        mPetIdFrom = null;
        mElementTo = null;
        mPositionTo = -1;
        mPetIdTo = null;
        mSelectIndex = -1;
        ActiveSelect(-1, Vector3.zero);
    }

    private void OnClickChangeBtn() {
        if (mElementFrom == null) {
            return;
        }
        // The replacement target is the currently selected source slot on its side.
        mSelectIndex = mPositionFrom;
        isSelectFirst = isFirstFrom;
        int count = 0;
        if (isSelectFirst) {
            // The allowed population is the selected pet's volume plus the side's free volume.
            // Example: first totalVolume 3 with a volume-1 pet selected gives count 1, so only
            // volume-1 pets can be chosen.
            int nullVolume = PetMaxVolume - mFirst.totalVolume;
            count = mFirst.elements[mSelectIndex].volume + nullVolume;
        } else {
            int nullVolume = PetMaxVolume - mBench.totalVolume;
            count = mBench.elements[mSelectIndex].volume + nullVolume;
        }
        if (count == 0) {
            TipManager.AddRedTip(I18nMessagesManager.gettext("人口已满,不能在有妖灵上阵"));
            return;
        }

        string str = string.Empty;
        if (count == 1) {
            str = I18nMessagesManager.gettext("能选择小型妖灵上阵");
        } else if (count == 2) {
            str = I18nMessagesManager.gettext("能选择小型,中型妖灵上阵");
        } else if (count == 3) {
            str = I18nMessagesManager.gettext("能选择小型,中型,大型妖灵上阵");
        }
        var pets = PetCageModel.Instance.getPets();
        // Iterating backwards keeps RemoveAt from skipping entries. Pets that are too large or
        // already in either lineup are dropped before the chooser opens.
        for (int i = pets.Count - 1; i >= 0; i--) {
            if (pets[i].pet.population > count || IsExistInPetLineup(pets[i].id)) {
                pets.RemoveAt(i);
            }
        }
		ProxyChosePet.Open (pets, OnPetReplaceDelegate, true, str);

    }

    /// <summary>
    /// Handles the chooser's pick. A null dto, a duplicate Legend pet or a missing mSelectIndex
    /// return without clearing the selection. After ReplacePet the selection is always cleared, but
    /// totals and layout are refreshed only on success.
    /// </summary>
    private void OnPetReplaceDelegate(PetDto dto,int page) {
        if (dto == null) {
            return;
        }
        if (CheckPetGold(dto)) {
            TipManager.AddRedTip(I18nMessagesManager.gettext("已经有一个同名神灵上阵了"));
            return;
        }
        if (mSelectIndex == -1) {
            Debug.LogError("mSelectIndex == -1");
            return;
        }
        if (isSelectFirst) {
            if (ReplacePet(dto, ref mFirst)) {
                ClearExchangeData();
                UpdateTotalVolume(ref mFirst);
                LayoutFirst();
            } else {
                ClearExchangeData();
            }
        } else {
            if (ReplacePet(dto, ref mBench)) {
                ClearExchangeData();
                UpdateTotalVolume(ref mBench);
                LayoutBench();
            } else {
                ClearExchangeData();
            }
        }
    }

    /// <summary>
    /// Mirrors OnPetReplaceDelegate but fills a free slot through PlacePet; it relies on
    /// mSelectIndex and isSelectFirst already being set.
    /// </summary>
    private void OnPetSelectFromEmpty(PetDto dto) {
        if (dto == null) {
            return;
        }
        if (CheckPetGold(dto)) {
            TipManager.AddRedTip(I18nMessagesManager.gettext("已经有一个同名神灵上阵了"));
            return;
        }
        if (mSelectIndex == -1) {
            Debug.LogError("mSelectIndex == -1");
            return;
        }
        if (isSelectFirst) {
            if (PlacePet(dto, ref mFirst)) {
                ClearExchangeData();
                UpdateTotalVolume(ref mFirst);
                LayoutFirst();
            } else {
                ClearExchangeData();
            }
        } else {
            if (PlacePet(dto, ref mBench)) {
                ClearExchangeData();
                UpdateTotalVolume(ref mBench);
                LayoutBench();
            } else {
                ClearExchangeData();
            }
        }
    }

    /// <summary>
    /// Puts dto into slot mSelectIndex and then rewrites the fixed slots the new volume frees or
    /// covers. It fails when the side would exceed volume 3 or when the pet is already in that
    /// slot. Example: total 3 while replacing a volume-1 pet with a volume-2 pet gives 3-1+2=4, so
    /// it is rejected.
    /// </summary>
    private bool ReplacePet(PetDto dto, ref PetLineupModel model) {
        int volume = dto.pet.population;
        PetLineupElement[] elements = model.elements;
        int selectVolume = elements[mSelectIndex].volume;
        int totalVolume = model.totalVolume;
        if (totalVolume - selectVolume + volume > 3) {
            return false;
        } else {
            if (dto.id == elements[mSelectIndex].petId) {
                return false;
            }
            elements[mSelectIndex].petId = dto.id;
            elements[mSelectIndex].position = mSelectIndex;
            elements[mSelectIndex].status = PetLineupElement.Status.Normal;
            elements[mSelectIndex].volume = volume;

            // Shrinking frees the slots the old pet covered. A volume-3 pet always sits at index
            // 0, so going to volume 1 empties slots 1 and 2, and going to volume 2 empties slot 1
            // while slot 2 stays UnAvaliable. Going from volume 2 to 1 empties slot 2.
            if (volume < selectVolume) {
                if (selectVolume == 3) {
                    if (volume == 1) {
                        elements[1].petId = null;
                        elements[1].position = 1;
                        elements[1].status = PetLineupElement.Status.Empty;
                        elements[1].volume = 1;

                        elements[2].petId = null;
                        elements[2].position = 2;
                        elements[2].status = PetLineupElement.Status.Empty;
                        elements[2].volume = 1;
                    } else if (volume == 2) {
                        elements[1].petId = null;
                        elements[1].position = 1;
                        elements[1].status = PetLineupElement.Status.Empty;
                        elements[1].volume = 1;
                    }
                } else if (selectVolume == 2) {
                    elements[2].petId = null;
                    elements[2].position = 2;
                    elements[2].status = PetLineupElement.Status.Empty;
                    elements[2].volume = 1;
                }
            } else if (volume > selectVolume) {
                // Growing marks the newly covered slots UnAvaliable. The budget check above
                // ensures that growing to volume 3 only happens when the rest of the side held no
                // pets.
                if (volume == 3) {
                    if (selectVolume == 1) {
                        elements[1].petId = null;
                        elements[1].position = -1;
                        elements[1].status = PetLineupElement.Status.UnAvaliable;
                        elements[1].volume = 0;

                        elements[2].petId = null;
                        elements[2].position = -1;
                        elements[2].status = PetLineupElement.Status.UnAvaliable;
                        elements[2].volume = 0;
                    } else {
                        elements[1].petId = null;
                        elements[1].position = -1;
                        elements[1].status = PetLineupElement.Status.UnAvaliable;
                        elements[1].volume = 0;
                    }
                } else if (volume == 2) {
                    elements[2].petId = null;
                    elements[2].position = -1;
                    elements[2].status = PetLineupElement.Status.UnAvaliable;
                    elements[2].volume = 0;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Puts a new pet into the first empty slot. A size-3 pet takes index 0 and blocks the other
    /// two slots. A size-2 pet marks index 2 unavailable. If it landed at index 0 and index 2 is
    /// occupied, that pet is first moved to index 1.
    /// </summary>
    private bool PlacePet(PetDto dto, ref PetLineupModel model) {
        int volume_ = dto.pet.population;
        // totalVolume counts pets only, so the free volume is 3 minus it. Example: [Empty, Empty,
        // volume-1 pet] has total 1 and leaves 2 free.
        int blankVolume = 3 - model.totalVolume;
        if (blankVolume < volume_) {
            return false;
        }
        PetLineupElement[] elements = model.elements;
        if (volume_ == 3) {
            elements[0].status = PetLineupElement.Status.Normal;
            elements[0].volume = 3;
            elements[0].petId = dto.id;
            elements[0].position = 0;

            elements[1].status = PetLineupElement.Status.UnAvaliable;
            elements[1].volume = 0;
            elements[1].petId = null;
            elements[1].position = -1;

            elements[2].status = PetLineupElement.Status.UnAvaliable;
            elements[2].volume = 0;
            elements[2].petId = null;
            elements[2].position = -1;
        } else {
            int position_ = -1;
            for (int i = 0, length = elements.Length; i < length; i++) {
                // The first Empty slot from index 0 is taken. Example: placing a volume-2 pet into
                // [E,E,p] sets slot 0, moves p to index 1, and marks index 2 UnAvaliable, giving
                // [2,p,U].
                if (elements[i].status == PetLineupElement.Status.Empty) {
                    position_ = i;
                    break;
                }
            }
            if (position_ == -1) {
                Debug.LogError("Na ni ... what the fuck...");
                return false;
            }
            elements[position_].status = PetLineupElement.Status.Normal;
            elements[position_].volume = volume_;
            elements[position_].petId = dto.id;
            elements[position_].position = position_;
            if (volume_ == 2) {
                if (position_ == 0 && elements[2].status == PetLineupElement.Status.Normal) {
                    ExchangeTwoArray(model.elements, model.elements, 1, 2);
                }
                elements[2].status = PetLineupElement.Status.UnAvaliable;
                elements[2].petId = dto.id;
                elements[2].position = -1;
                elements[2].volume = 0;
            }
        }
        return true;
    }

    /// <summary>
    /// Only Normal slots count, so Empty slots (volume 1) never match here.
    /// </summary>
    private bool IsPetVolumeIsExistInFirst(int volume_) {
        for (int i = 0, length = mFirst.elements.Length; i < length; i++) {
            if (mFirst.elements[i].status == PetLineupElement.Status.Normal && mFirst.elements[i].volume == volume_) {
                return true;
            }
        }
        return false;
    }

    private bool IsPetVolumeIsExistInBench(int volume_) {
        for (int i = 0, length = mBench.elements.Length; i < length; i++) {
            if (mBench.elements[i].status == PetLineupElement.Status.Normal && mBench.elements[i].volume == volume_) {
                return true;
            }
        }
        return false;
    }

    private bool IsPetVolumeIsExist(PetLineupElement[] elements_, int volume_) {
        for (int i = 0, length = elements_.Length; i < length; i++) {
            if (elements_[i].status == PetLineupElement.Status.Normal && elements_[i].volume == volume_) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// With includeEmpty_ set, Empty slots count too, since they carry volume 1;
    /// StartExchangeAndLayout uses this to test whether a side has room for two small pets.
    /// </summary>
    private int GetPetCountByVolume(PetLineupElement[] elements_, int volume_, bool includeEmpty_) {
        int count = 0;
        for (int i = 0, length = elements_.Length; i < length; i++) {
            if (elements_[i].status == PetLineupElement.Status.Normal || (includeEmpty_ && elements_[i].status == PetLineupElement.Status.Empty)) {
                if (elements_[i].volume == volume_) {
                    count++;
                }
            }
        }
        return count;
    }

    /// <summary>
    /// Sums the volumes of Normal slots only. Example: [volume-2 pet, Empty, UnAvaliable] gives 2.
    /// </summary>
    private void UpdateTotalVolume(ref PetLineupModel model_) {
        PetLineupElement[] elements = model_.elements;
        int totalVolume = 0;
        for (int i = 0, length = elements.Length; i < length; i++) {
            if (elements[i].status == PetLineupElement.Status.Normal) {
                totalVolume += elements[i].volume;
            }
        }
        model_.totalVolume = totalVolume;
    }

    /// <summary>
    /// Swaps every index of two equal-length arrays; each slot keeps its previous position value.
    /// </summary>
    private void ExchangeTwoArray(PetLineupElement[] array1_, PetLineupElement[] array2_) {
        for (int i = 0, length = array1_.Length; i < length; i++) {
            ExchangeTwoArray(array1_, array2_, i, i);
        }
    }

    /// <summary>
    /// Swaps the two elements but leaves each slot's position value where it was, so the position
    /// field follows the slot, not the element. Both arrays may be the same array.
    /// </summary>
    private void ExchangeTwoArray(PetLineupElement[] array1_, PetLineupElement[] array2_, int index1_, int index2_) {
        int otherPosition = array1_[index1_].position;
        int thisPosition = array2_[index2_].position;
        PetLineupElement tmp = array1_[index1_];
        array1_[index1_] = array2_[index2_];
        array2_[index2_] = tmp;
        array1_[index1_].position = otherPosition;
        array2_[index2_].position = thisPosition;
    }

    private PetLineupCellParent CreateLineupObject(GameObject parent_, Vector3 pos_) {
        // The prefab is loaded on the first call and reused. If loading fails, null is returned to
        // the caller.
        if (mCellPrefab == null) {
			mCellPrefab = ResourceLoader.Load(LinupCellPrefabPath, "prefab") as GameObject;
        }
        if (mCellPrefab == null) {
            Debug.LogError("mCellPrefab == null ");
            return null;
        }
        GameObject inst = Utility.AddChild(parent_, mCellPrefab, pos_.x, pos_.y, pos_.z);
        return inst.GetComponent<PetLineupCellParent>();
    }

    /// <summary>
    /// Resets every slot to UnAvaliable, then places each DTO at its own position, which must be 0
    /// to 2. Leftover UnAvaliable slots become Empty from index 0 while the filled volume is below
    /// 3. Example: one volume-2 pet at 0 turns only slot 1 Empty and leaves slot 2 UnAvaliable; an
    /// empty list makes all three slots Empty.
    /// </summary>
    private void InitDataForPetLineupModel(List<LineupPetDto> lineup_, PetLineupElement[] elements_, out int total_) {
        total_ = 0;
        for (int i = 0, length = elements_.Length; i < length; i++) {
            elements_[i].petId = null;
            elements_[i].position = -1;
            elements_[i].status = PetLineupElement.Status.UnAvaliable;
            elements_[i].volume = 0;
        }
        int count = lineup_.Count;
        int volume = 0;
        for (int i = 0; i < count; i++) {
            int position = lineup_[i].position;
            elements_[position].status = PetLineupElement.Status.Normal;
            elements_[position].petId = lineup_[i].petDto.id;
            elements_[position].volume = lineup_[i].petDto.pet.population;
            elements_[position].position = position;
            volume += elements_[position].volume;
        }
        // total_ is taken before the Empty padding, so it reflects pets only.
        total_ = volume;
        for (int i = 0; i < 3 && volume < 3; i++) {
            if (elements_[i].status == PetLineupElement.Status.UnAvaliable) {
                elements_[i].position = i;
                elements_[i].status = PetLineupElement.Status.Empty;
                elements_[i].volume = 1;
                volume++;
            }
        }
    }

    /// <summary>
    /// Debug log of each slot's pet id, position, status text and volume.
    /// </summary>
    private void PrintElements(PetLineupElement[] elements_) {
        if (elements_ == null) {
            return;
        }
        for (int i = 0, length = elements_.Length; i < length; i++) {
            GameDebuger.Log(string.Format(I18nMessagesManager.gettext("宠物id={0},位置={1},状态={2},体型={3}"), elements_[i].petId, elements_[i].position, GetStringDescForStatus(elements_[i].status), elements_[i].volume));
        }
    }

    /// <summary>
    /// True when the pet id sits in a Normal slot on either side; OnClickChangeBtn uses it to keep
    /// pets out of the chooser list.
    /// </summary>
    private bool IsExistInPetLineup(string petId_) {
        return IsExistInPetFirst(petId_) || IsExistInPetBench(petId_);
    }

    private bool IsExistInPetFirst(string petId_) {
        for (int i = 0, length = mFirst.elements.Length; i < length; i++) {
            if (mFirst.elements[i].status == PetLineupElement.Status.Normal && mFirst.elements[i].petId == petId_) {
                return true;
            }
        }
        return false;
    }

    private bool IsExistInPetBench(string petId_) {
        for (int i = 0, length = mBench.elements.Length; i < length; i++) {
            if (mBench.elements[i].status == PetLineupElement.Status.Normal && mBench.elements[i].petId == petId_) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Builds "first,bench" with each side's three pet ids joined by ":". string.Join writes null
    /// ids as empty text, so first [a,b,null] and bench [c,null,null] give "a:b:,c::".
    /// </summary>
    private string GetLineupString() {
        string firstString = string.Join(":", new string[] { 
			mFirst.elements[0].petId, 
			mFirst.elements[1].petId, 
			mFirst.elements[2].petId 
		});
        string benchString = string.Join(":", new string[] { 
			mBench.elements[0].petId, 
			mBench.elements[1].petId, 
			mBench.elements[2].petId 
		});
        return string.Join(",", new string[] { 
			firstString, 
			benchString 
		});
    }

    private string GetSafePetId(string petId_) {
        return petId_ == null ? string.Empty : petId_;
    }

    /// <summary>
    /// Requires at least one first-line pet whose battle monster exists and is not dead. Only then
    /// are both lineups and the id string sent, the effects released and the module closed, in that
    /// order.
    /// </summary>
    private void OnClickChangeSite() {
        bool aliveExistInFirst = false;
        List<LineupPetDto> firstDto = GetLineupDtoFromModel(ref mFirst, true);
        foreach (LineupPetDto lpDto in firstDto) {
            MonsterController monster = battleController.GetMonsterFromSoldierID(lpDto.petDto.id);
            if (monster != null && !monster.IsDead()) {
                aliveExistInFirst = true;
                break;
            }
        }
        if (!aliveExistInFirst) {
            TipManager.AddRedTip(I18nMessagesManager.gettext("首发妖灵不能全部死亡"));
            return;
        }
        string lineup = GetLineupString();
        battleController.SendSwitchPetRequest(firstDto, GetLineupDtoFromModel(ref mBench, false), lineup);
        Dispose();
		ProxyBattleChangeModule.Close ();
    }

    /// <summary>
    /// Emits only Normal slots and uses the slot index i as the position, not the element's
    /// position field. GetPetDto must return a pet for each id, because its aiId is read.
    /// </summary>
    private List<LineupPetDto> GetLineupDtoFromModel(ref PetLineupModel model_,bool isFirst_) {
        PetLineupElement[] elements = model_.elements;
        List<LineupPetDto> petList = new List<LineupPetDto>();
        for (int i = 0; i < 3; i++) {
            if (elements[i].status == PetLineupElement.Status.Normal) {
                LineupPetDto lpDto = new LineupPetDto();
                lpDto.petDto = PetCageModel.Instance.GetPetDto(elements[i].petId);
                lpDto.position = i;
                lpDto.aiId = lpDto.petDto.aiId;
                petList.Add(lpDto);
            }
        }
        return petList;
    }

    /// <summary>
    /// Status values are int constants; the text is used only in PrintElements logging.
    /// </summary>
    private string GetStringDescForStatus(int status) {
        switch (status) {
            case PetLineupElement.Status.Normal:
                return I18nMessagesManager.gettext("正常");
            case PetLineupElement.Status.Empty:
                return I18nMessagesManager.gettext("空");
            case PetLineupElement.Status.UnAvaliable:
                return I18nMessagesManager.gettext("不可放置");
            default:
                return "what the fuck";
        }
    }

    /// <summary>
    /// Applies only to Legend-variety pets. It returns true when any slot on either side with a pet
    /// id, whatever its status, resolves to a PetDto with the same petId. This blocks two of the
    /// same Legend kind even when their instance ids differ.
    /// </summary>
    private bool CheckPetGold(PetDto petdto) {
        if (petdto.pet.variety == (int) VarietyEnum.Legend){
            for (int i = 0, length = mFirst.elements.Length; i < length; i++) {
                if (mFirst.elements[i].petId == null) {
                    continue;
                }
                PetDto element = PetCageModel.Instance.GetPetDto(mFirst.elements[i].petId);
                if (element == null){
                    continue;
                }
                if (element.petId == petdto.petId){
                    return true;
                }
            }
            for (int i = 0, length = mBench.elements.Length; i < length; i++) {
                if (mBench.elements[i].petId == null) {
                    continue;
                }
                PetDto element = PetCageModel.Instance.GetPetDto(mBench.elements[i].petId);
                if (element == null){
                    continue;
                }
                if (element.petId == petdto.petId){
                    return true;
                }
            }
        }
        return false;
    }
}

/*
 * Keeps two three-slot pet teams, a starting team and a bench, in step with their on-screen cells
 * and sends every change to PetLineupManager. Awake builds the slot models from the player's
 * lineup DTO and creates three cells per team, and Layout places those cells from each slot's
 * status and volume. Cell clicks fill a shared From/To selection, which StartExchangeAndLayout
 * uses to swap slots; the change and cancel buttons and the pet-chooser callbacks replace, place
 * or remove a pet at the selected slot. After each change the team volume is recounted, the cells
 * are laid out again, GetLineupString serializes both teams for the manager, and the skill tip
 * flag is refreshed. Each slot is occupied, empty or cannot-place, and placing or replacing
 * refuses a pet that would push a team's volume past MAXVOLUME.
 */
using System;
using System.Collections.Generic;
using com.obrevel.xy.modules.pet.dto;
using UnityEngine;

public class PetLineupController : MonoBehaviour {

    public const string LinupCellPrefabPath =
        "Prefabs/Module/MainView/TabView/TabPetContent/PetLineUpInfo/PetLineupCellParent";

    public const int PetMaxVolume = 3;
    /// <summary>
    /// EmptyWidth plus margin (111 + 12 = 123) is the horizontal step per volume unit in
    /// Layout_Helper; an empty slot takes one step.
    /// </summary>
    public const float EmptyWidth = 111f;
    public const float EmptyHeight = 111f;
    public const float margin = 12f;

    /// <summary>
    /// Local-space origin of each team's row; Layout_Helper offsets every cell's x from it and
    /// keeps its y.
    /// </summary>
    public Vector3 firstPoint;
    public Vector3 benchPoint;
    public GameObject firstParent;
    public GameObject benchParent;
    public UIButton changePetButton;
    public UIButton cancelPetButton;
    public UILabel firstPopulationLabel;
    public UILabel benchPopulationLabel;

    /// <summary>
    /// Slot indices of the selected source and target inside mElementFrom and mElementTo; -1 means
    /// nothing is selected.
    /// </summary>
    private int mPositionFrom = -1;
    private int mPositionTo = -1;
    /// <summary>
    /// Slot that the pet chooser writes into, set before ProxyChosePet.Open and read by PlacePet
    /// and ReplacePet; ClearExchangeData resets it to -1, so it must be read before that call.
    /// </summary>
    private int mSelectIndex = -1;

    //views
    private PetLineupCellParent[] firstView;
    private PetLineupCellParent[] benchView;

    //info
    private PetLineupModel mFirst;
    private PetLineupModel mBench;

    //交换需要的数据
    private PetLineupElement[] mElementFrom;
    /// <summary>
    /// mElementFrom and mElementTo hold the same array objects as mFirst.elements or
    /// mBench.elements, so writes through them change the team models directly.
    /// </summary>
    private string mPetIdFrom;
    private bool isFirstFrom;

    private PetLineupElement[] mElementTo;
    private string mPetIdTo;
    private bool isFirstTo;

    /// <summary>
    /// Tells the chooser callbacks whether mSelectIndex refers to the starting team or the bench.
    /// </summary>
    private bool isSelectFirst;

    /// <summary>
    /// Cell prefab, loaded once on first use by CreateLineupObject and reused for all six cells.
    /// </summary>
    private GameObject mCellPrefab;
    /// <summary>
    /// Selection highlights for pets of volume 1, 2 and 3; ActiveSelect shows at most one of them.
    /// </summary>
    private GameObject mPetface1SelectEffect;
    private GameObject mPetface2SelectEffect;
    private GameObject mPetface3SelectEffect;

    /// <summary>
    /// Order matters: the slot models must exist before InitLineupModel fills them, and the cells
    /// must exist before Start lays them out.
    /// </summary>
    private void Awake()
    {
        Debug.Log("PetLineupController Awake");

        RegisterDelegate();
        CreateLineupModel();
        PreCreateObject();
        InitLineupModel();

        // While the component is disabled, Unity delays Start and with it the first Layout; the
        // last effect-load callback enables it again.
        enabled = false;

        CreateSelectEffect();
    }

    /// <summary>
    /// Runs only after OnPetface3EffectLoadFinished sets enabled, so the first layout waits until
    /// all three highlight effects are loaded.
    /// </summary>
    private void Start()
    {
        Layout();
    }


    /// <summary>
    /// Subscribes to the manager's lineup-update outcomes; only the success event does anything, by
    /// opening the battle AI module.
    /// </summary>
    private void RegisterDelegate()
    {
        PetLineupManager.Instance.onPetLineupUpdateSuccessed +=
            new PetLineupManager.OnPetLineupUpdateSuccessed(OnPetLineupUpdateSuccessed);
        PetLineupManager.Instance.onPetLineupUpdateFailed +=
            new PetLineupManager.OnPetLineupUpdateFailed(OnPetLineupUpdateFailed);
        PetLineupManager.Instance.onPetLineupUpdateTimeout +=
            new PetLineupManager.OnPetLineupUpdateTimeout(OnPetLineupUpdateTimeout);
        PetLineupManager.Instance.onPetLineupUpdateGiveup +=
            new PetLineupManager.OnPetLineupUpdateGiveup(OnPetLineupUpdateGiveup);
    }

    /// <summary>
    /// Each removal builds a new delegate over the same target and method, which compares equal to
    /// the one added in RegisterDelegate, so the handler is removed.
    /// </summary>
    private void UnregisterDelegate()
    {
        PetLineupManager.Instance.onPetLineupUpdateSuccessed -=
            new PetLineupManager.OnPetLineupUpdateSuccessed(OnPetLineupUpdateSuccessed);
        PetLineupManager.Instance.onPetLineupUpdateFailed -=
            new PetLineupManager.OnPetLineupUpdateFailed(OnPetLineupUpdateFailed);
        PetLineupManager.Instance.onPetLineupUpdateTimeout -=
            new PetLineupManager.OnPetLineupUpdateTimeout(OnPetLineupUpdateTimeout);
        PetLineupManager.Instance.onPetLineupUpdateGiveup -=
            new PetLineupManager.OnPetLineupUpdateGiveup(OnPetLineupUpdateGiveup);
    }

    private void OnDestroy()
    {
        UnregisterDelegate();

        mCellPrefab = null;

        // Pushes the current lineup to the manager one last time while the view is torn down.
        PetLineupManager.Instance.RequestLineupUpdateWithoutCallback(GetLineupString(), true);
    }

    /// <summary>
    /// Returns the three highlight effects to the resource pool and clears the fields.
    /// </summary>
    private void OnResourceDestroy()
    {
        ResourcePoolManager.Instance.Despawn(mPetface1SelectEffect, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
        mPetface1SelectEffect = null;

        ResourcePoolManager.Instance.Despawn(mPetface2SelectEffect, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
        mPetface2SelectEffect = null;

        ResourcePoolManager.Instance.Despawn(mPetface3SelectEffect, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
        mPetface3SelectEffect = null;
    }

    #region Others

    /// <summary>
    /// Loads the three highlight effects one after another: each load callback starts the next
    /// spawn, and the third one enables the component.
    /// </summary>
    private void CreateSelectEffect()
    {
        ResourcePoolManager.Instance.Spawn("ArtResources/Prefabs/Effect/Common/Eff_game/Eff_game_Petface1Select",
            OnPetface1EffectLoadFinished, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
    }

    private void OnPetface1EffectLoadFinished(UnityEngine.Object inst)
    {
        GameObject instance = inst as GameObject;
        // Reparents the spawned effect under this object at the local origin and hides it until a
        // pet is selected.
        mPetface1SelectEffect = Utility.ResetObjectAsChild(gameObject, instance, 0f, 0f, 0f);
        if (mPetface1SelectEffect != null)
            NGUITools.SetActive(mPetface1SelectEffect, false);

        ResourcePoolManager.Instance.Spawn("ArtResources/Prefabs/Effect/Common/Eff_game/Eff_game_Petface2Select",
            OnPetface2EffectLoadFinished, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
    }

    private void OnPetface2EffectLoadFinished(UnityEngine.Object inst)
    {
        GameObject instance = inst as GameObject;
        mPetface2SelectEffect = Utility.ResetObjectAsChild(gameObject, instance, 0f, 0f, 0f);
        if (mPetface2SelectEffect != null)
            NGUITools.SetActive(mPetface2SelectEffect, false);

        ResourcePoolManager.Instance.Spawn("ArtResources/Prefabs/Effect/Common/Eff_game/Eff_game_Petface3Select",
            OnPetface3EffectLoadFinished, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
    }

    private void OnPetface3EffectLoadFinished(UnityEngine.Object inst)
    {
        GameObject instance = inst as GameObject;
        mPetface3SelectEffect = Utility.ResetObjectAsChild(gameObject, instance, 0f, 0f, 0f);
        if (mPetface3SelectEffect != null)
            NGUITools.SetActive(mPetface3SelectEffect, false);

        // All three effects now exist, so enabling the component lets Start run Layout.
        enabled = true;
    }

    /// <summary>
    /// Shows the highlight that matches the selected pet's volume at the cell's world position; any
    /// volume other than 1 to 3, such as the -1 passed by ClearExchangeData, hides all three.
    /// </summary>
    private void ActiveSelect(int volume_, Vector3 position_)
    {
        Transform mSelectTransform = null;

        switch (volume_)
        {
            case 1:
                NGUITools.SetActive(mPetface1SelectEffect, true);
                NGUITools.SetActive(mPetface2SelectEffect, false);
                NGUITools.SetActive(mPetface3SelectEffect, false);
                mSelectTransform = mPetface1SelectEffect.transform;
                break;
            case 2:
                NGUITools.SetActive(mPetface1SelectEffect, false);
                NGUITools.SetActive(mPetface2SelectEffect, true);
                NGUITools.SetActive(mPetface3SelectEffect, false);
                mSelectTransform = mPetface2SelectEffect.transform;
                break;
            case 3:
                NGUITools.SetActive(mPetface1SelectEffect, false);
                NGUITools.SetActive(mPetface2SelectEffect, false);
                NGUITools.SetActive(mPetface3SelectEffect, true);
                mSelectTransform = mPetface3SelectEffect.transform;
                break;
            default:
                NGUITools.SetActive(mPetface1SelectEffect, false);
                NGUITools.SetActive(mPetface2SelectEffect, false);
                NGUITools.SetActive(mPetface3SelectEffect, false);
                break;
        }

        if (mSelectTransform == null)
            return;

        Vector3 pos = position_;
        mSelectTransform.position = pos;
        // After the world position is set, the local z is pulled back by 5 so the highlight draws
        // in front of the cell.
        mSelectTransform.localPosition = new Vector3(mSelectTransform.localPosition.x, mSelectTransform.localPosition.y,
            mSelectTransform.localPosition.z - 5f);
    }

    #endregion


    #region Init

    /// <summary>
    /// Each team gets three slot elements built for the first, middle and last positions;
    /// InitLineupModel then overwrites their contents.
    /// </summary>
    private void CreateLineupModel()
    {
        mFirst = new PetLineupModel();
        mFirst.totalVolume = 0;
        mFirst.elements = new PetLineupElement[]
        {
            new PetLineupElement(PetLineupDef.FirstPosition),
            new PetLineupElement(PetLineupDef.MiddlePosition),
            new PetLineupElement(PetLineupDef.LastPosition)
        };

        mBench = new PetLineupModel();
        mBench.totalVolume = 0;
        mBench.elements = new PetLineupElement[]
        {
            new PetLineupElement(PetLineupDef.FirstPosition),
            new PetLineupElement(PetLineupDef.MiddlePosition),
            new PetLineupElement(PetLineupDef.LastPosition)
        };
    }

    /// <summary>
    /// Creates three cells per team under the team parents, all starting at the row origin with no
    /// data; Layout_Helper moves and fills them later.
    /// </summary>
    private void PreCreateObject()
    {
        firstView = new PetLineupCellParent[PetLineupDef.MAXVOLUME];
        firstView[0] = CreateLineupObject(firstParent, firstPoint);
        firstView[0].SetPetLineupCellData(null);

        firstView[1] = CreateLineupObject(firstParent, firstPoint);
        firstView[1].SetPetLineupCellData(null);

        firstView[2] = CreateLineupObject(firstParent, firstPoint);
        firstView[2].SetPetLineupCellData(null);

        benchView = new PetLineupCellParent[PetLineupDef.MAXVOLUME];
        benchView[0] = CreateLineupObject(benchParent, benchPoint);
        benchView[0].SetPetLineupCellData(null);

        benchView[1] = CreateLineupObject(benchParent, benchPoint);
        benchView[1].SetPetLineupCellData(null);

        benchView[2] = CreateLineupObject(benchParent, benchPoint);
        benchView[2].SetPetLineupCellData(null);
    }

    /// <summary>
    /// Sorts each DTO list before copying it into the slot arrays, then stores the occupied volume
    /// returned through total.
    /// </summary>
    private void InitLineupModel()
    {
        var lineupDto = PlayerModel.Instance.getLineupDto();
        int total = 0;

        PetLineupManager.SortPetLineup(lineupDto.first);
        InitDataForPetLineupModel(lineupDto.first, mFirst.elements, out total);
        mFirst.totalVolume = total;

        PetLineupManager.SortPetLineup(lineupDto.bench);
        InitDataForPetLineupModel(lineupDto.bench, mBench.elements, out total);
        mBench.totalVolume = total;
    }

    #endregion

    #region Update

    /// <summary>
    /// Lays out both teams and refreshes their population labels.
    /// </summary>
    private void Layout()
    {
        LayoutFirst();
        LayoutBench();
    }

    private void LayoutFirst()
    {
        Layout_Helper(firstView, ref mFirst, true, firstPoint);

        // Shows the occupied volume against a fixed capacity of 3, for example "2/3" for one
        // double pet.
        firstPopulationLabel.text = string.Format("{0}/3", mFirst.totalVolume);
    }

    private void LayoutBench()
    {
        Layout_Helper(benchView, ref mBench, false, benchPoint);

        benchPopulationLabel.text = string.Format("{0}/3", mBench.totalVolume);
    }

    /// <summary>
    /// Cell i always shows slot i. page counts volume units already used in the row, so each
    /// visible cell starts where the previous one ended, whatever its slot index.
    /// </summary>
    private void Layout_Helper(PetLineupCellParent[] view_, ref PetLineupModel model_, bool isFirst_,
        Vector3 firstPosition_)
    {
        PetLineupElement[] elements = model_.elements;
        int page = 0;

        for (int i = 0, count = elements.Length; i < count; i++)
        {
            switch (elements[i].status)
            {
                case PetLineupDef.Status.OCCUPIED:
                    NGUITools.SetActive(view_[i].gameObject, true);
                    // The cell receives its slot index and team, which come back through
                    // OnPetLineupCellClicked.
                    view_[i].SetData(PetCageModel.Instance.GetPetDto(elements[i].petId), i, isFirst_,
                        OnPetLineupCellClicked, false);

                    Transform tran = view_[i].transform;
                    // Example: a double pet in slot 0 takes pages 0 and 1, so an empty slot after
                    // it starts at x + 123 * 2 = x + 246.
                    float posX = firstPosition_.x + (EmptyWidth + margin)*page;
                    Vector3 pos = new Vector3(posX, firstPosition_.y, -1f);

                    // Wider pets are pushed right by half their bounds minus half an empty width,
                    // which lines up their left edge with a single cell's left edge.
                    if (elements[i].volume > 1)
                    {
                        pos.x += view_[i].mPetLineupCell.bounds.extents.x - EmptyWidth/2f;
                    }

                    tran.localPosition = pos;

                    NGUITools.AddWidgetCollider(view_[i].mPetLineupCell.gameObject);

                    // Advances by the pet's volume, so a volume-2 pet takes the room of two empty
                    // cells.
                    page += elements[i].volume;

                    break;
                case PetLineupDef.Status.EMPTY:
                    NGUITools.SetActive(view_[i].gameObject, true);
                    view_[i].SetData(null, i, isFirst_, OnPetLineupCellClicked, false);

                    Transform tran1 = view_[i].transform;
                    float x = firstPosition_.x + (EmptyWidth + margin)*page;
                    Vector3 _pos = new Vector3(x, firstPosition_.y, -1f);
                    tran1.localPosition = _pos;

                    NGUITools.AddWidgetCollider(view_[i].mPetLineupCell.gameObject);
                    // An empty slot always takes one unit of width.
                    page++;

                    break;
                // Cannot-place slots are hidden, and their cell index is set to -1, which
                // OnPetLineupCellClicked rejects with an error log.
                case PetLineupDef.Status.CANT_PLACE:
                    NGUITools.SetActive(view_[i].gameObject, false);
                    view_[i].mPetLineupCell.index = -1;
                    break;
                default:
                    break;
            }
        } //end of for
    }

    #endregion


    #region Operater

    /// <summary>
    /// Two-step selection. The first click on a pet stores it as From and shows its highlight; the
    /// second click stores To, and the exchange runs at once. A click on an empty slot with nothing
    /// selected opens the pet chooser instead.
    /// </summary>
    private void OnPetLineupCellClicked(string petId_, int index_, bool isFirst_)
    {
        if (index_ == -1)
        {
            Debug.LogError("index_ == -1 ");
            return;
        }

        //首选框是空的,让玩家进行选择
        if (petId_ == null && mElementFrom == null)
        {
            // Remembers the empty slot and its team for OnPetSelectFromEmpty.
            mSelectIndex = index_;
            isSelectFirst = isFirst_;

            int selectedVolume = 0;

            if (isSelectFirst)
            {
                // Free capacity of the team; when it is 0, no pet fits and a tip is shown instead
                // of the chooser.
                selectedVolume = PetLineupDef.MAXVOLUME - mFirst.totalVolume;
            }
            else
            {
                selectedVolume = PetLineupDef.MAXVOLUME - mBench.totalVolume;
            }

            if (selectedVolume == 0)
            {
                TipManager.AddRedTip(I18nMessagesManager.gettext("人口已满,不能在有妖灵上阵"));
                return;
            }

            string tooltip = I18nMessagesManager.gettext("点击头像上阵");
            List<PetDto> pets = PetCageModel.Instance.getPets();

            //删除已经有的妖灵
            for (int i = pets.Count - 1; i >= 0; i--)
            {
                if (IsExistInPetLineup(pets[i].id))
                {
                    pets.RemoveAt(i);
                }
            }

            ProxyChosePet.Open(pets, OnPetSelectFromEmpty, true, tooltip, 0, false);
            return;
        }

        // Clicking the selected pet again does nothing. Because an empty click with no selection
        // returns above, the From pet is never null here, so a later click on an empty slot
        // becomes the To slot.
        if (petId_ == mPetIdFrom)
            return;


        if (isFirst_)
        {
            if (mElementFrom == null)
            {
                mElementFrom = mFirst.elements;
                mPositionFrom = index_;
                mPetIdFrom = petId_;
                isFirstFrom = true;

                int volume = mElementFrom[mPositionFrom].volume;
                Vector3 position2 = firstView[mPositionFrom].transform.position;
                ActiveSelect(volume, position2);
            }
            else
            {
                mElementTo = mFirst.elements;
                mPositionTo = index_;
                mPetIdTo = petId_;
                isFirstTo = true;
            }
        }
        else if (mElementFrom == null)
        {
            mElementFrom = mBench.elements;
            mPositionFrom = index_;
            mPetIdFrom = petId_;
            isFirstFrom = false;

            int volume = mElementFrom[mPositionFrom].volume;
            Vector3 position2 = benchView[mPositionFrom].transform.position;
            ActiveSelect(volume, position2);
        }
        else
        {
            mElementTo = mBench.elements;
            mPositionTo = index_;
            mPetIdTo = petId_;
            isFirstTo = false;
        }


        // A To target exists only on the second click. The exchange comes first, then the
        // selection is cleared, then the new lineup is sent.
        if (mElementTo != null)
        {
            StartExchangeAndLayout();
            ClearExchangeData();
            PetLineupManager.Instance.RequestLineupUpdateWithoutCallback(GetLineupString(), true);

            //阵容改变，检测技能提示
            JudgeSkillWhenLineupChange();
        }
    }

    private void UpdateAllTotalVolume()
    {
        UpdateTotalVolume(ref mFirst);
        UpdateTotalVolume(ref mBench);
    }

    /// <summary>
    /// Swaps the From and To slots. Inside one team this is a plain swap. Across teams, the swap
    /// depends on the two pets' volumes so that each team still fills its three slots.
    /// </summary>
    private void StartExchangeAndLayout()
    {
        // Reference equality: both selections point at the same team array.
        if (mElementFrom == mElementTo)
        {
            var temp = mElementFrom[mPositionFrom];

            mElementFrom[mPositionFrom] = mElementTo[mPositionTo];
            mElementTo[mPositionTo] = temp;

            // Each slot's position field is reset to its array index after the swap.
            mElementFrom[mPositionFrom].position = mPositionFrom;
            mElementTo[mPositionTo].position = mPositionTo;

            if (isFirstFrom)
            {
                UpdateTotalVolume(ref mFirst);
                LayoutFirst();
            }
            else
            {
                UpdateTotalVolume(ref mBench);
                LayoutBench();
            }
        }
        else
        {
            // existedVolume belongs to the From pet and otherVolume to the To slot, which is 1
            // when that slot is empty.
            int existedVolume = mElementFrom[mPositionFrom].volume;
            int otherVolume = mElementTo[mPositionTo].volume;

            //先阵交换到空的位置
            if (isFirstFrom &&
                mElementTo[mPositionTo].status == PetLineupDef.Status.EMPTY &&
                (mFirst.totalVolume - existedVolume) == 0)
            {
                TipManager.AddRedTip(I18nMessagesManager.gettext("首发不能是空"));
                return;
            }

            // Equal volumes occupy the same room, so the two slots trade places one for one.
            if (existedVolume == otherVolume)
            {
                var temp = mElementFrom[mPositionFrom];

                mElementFrom[mPositionFrom] = mElementTo[mPositionTo];
                mElementTo[mPositionTo] = temp;

                mElementFrom[mPositionFrom].position = mPositionFrom;
                mElementTo[mPositionTo].position = mPositionTo;
            }
            else //数目不同的情况需要另搭讪
            {
                //妖灵 + 空
                if (otherVolume == PetLineupDef.FULLVOLUME || existedVolume == PetLineupDef.FULLVOLUME)
                {
                    // When either side is a volume-3 pet, the two teams trade all three slots, so
                    // the whole team moves across.
                    ExchangeTwoArray(mElementFrom, mElementTo);
                }
                else if (IsPetVolumeIsExistInFirst(PetLineupDef.DOUBLEVOLUME) &&
                         IsPetVolumeIsExistInBench(PetLineupDef.DOUBLEVOLUME))
                {
                    // When both teams already hold a double pet, they also trade all three slots.
                    ExchangeTwoArray(mElementFrom, mElementTo);
                }
                else // 1 + 2, 
                {
                    // Remaining case: a single and a double. A side counts as valid when it has at
                    // least two volume-1 slots, occupied or empty, which together give room for a
                    // double.
                    bool fromValidOne =
                        GetPetCountByVolume(mElementFrom, PetLineupDef.SINGLELVOLUME, true) >= 2 ? true : false;
                    bool toValidOne =
                        GetPetCountByVolume(mElementTo, PetLineupDef.SINGLELVOLUME, true) >= 2 ? true : false;
                    bool fromExistDouble = IsPetVolumeIsExist(mElementFrom, PetLineupDef.DOUBLEVOLUME);
                    bool toExistDouble = IsPetVolumeIsExist(mElementTo, PetLineupDef.DOUBLEVOLUME);

                    if ((fromValidOne && toExistDouble) || (toValidOne && fromExistDouble))
                    {
                        // After this role swap, From is always the side with two or more volume-1
                        // slots and To always holds a double; the two stored pet ids and team
                        // flags are swapped to match.
                        if (toValidOne && fromExistDouble)
                        {
                            //锁定I从含有2数量的开始,必处理;
                            var _tempElement = mElementFrom;
                            mElementFrom = mElementTo;
                            mElementTo = _tempElement;

                            int _tempPos = mPositionFrom;
                            mPositionFrom = mPositionTo;
                            mPositionTo = _tempPos;

                            var _tempPetId = mPetIdFrom;
                            mPetIdFrom = mPetIdTo;
                            mPetIdTo = _tempPetId;

                            bool _temIsFirst = isFirstFrom;
                            isFirstFrom = isFirstTo;
                            isFirstTo = _temIsFirst;
                        }


                        // Picks the pair of adjacent From slots that will make room for the
                        // double. From index 0 gives mPositionFrom 0 and otherPos 1; from 1 it
                        // gives 0 and 1; from 2 it gives 1 and 2.
                        int otherPos = Mathf.Abs(mPositionFrom - 1);
                        if (mPositionFrom > otherPos)
                        {
                            int _temp = otherPos;
                            otherPos = mPositionFrom;
                            mPositionFrom = _temp;
                        }

                        // lastPos only feeds the debug log below.
                        int lastPos = mPositionFrom - 1;
                        if (lastPos < 0)
                        {
                            lastPos = 2;
                        }

                        Debug.Log("otherpos:" + otherPos + ", frompos:" + mPositionFrom + ",lastpos:" + lastPos);

                        // The To slot's position is read before the swaps, because the slot next
                        // to it is the one that receives the second From entry.
                        int frompositionIndex = mElementTo[mPositionTo].position;
                        // The double moves into the first slot of the From pair, and that slot's
                        // previous entry goes to the To side.
                        ExchangeTwoArray(mElementFrom, mElementTo, mPositionFrom, mPositionTo);

                        if (mPositionTo == PetLineupDef.FirstPosition)
                        {
                            // When the double came from the To team's first slot, the two slots
                            // after it are swapped within the To array to set up the next swap.
                            ExchangeTwoArray(mElementTo, mElementTo, frompositionIndex + 1,
                                frompositionIndex + 2);
                        }

                        // The second entry of the From pair fills the To slot next to the one that
                        // held the double.
                        ExchangeTwoArray(mElementFrom, mElementTo, otherPos, frompositionIndex + 1);

                        if (mPositionFrom == PetLineupDef.FirstPosition)
                        {
                            // When the pair starts at the first slot, the middle and last From
                            // slots are swapped within the array.
                            ExchangeTwoArray(mElementFrom, mElementFrom, PetLineupDef.MiddlePosition,
                                PetLineupDef.LastPosition);
                        }
                    }
                    else
                    {
                        //直接交换
                        ExchangeTwoArray(mElementFrom, mElementTo, mPositionFrom, mPositionTo);
                    }
                }
            }

            // Cross-team changes can alter both teams, so both totals are recounted and both rows
            // are laid out again.
            UpdateAllTotalVolume();
            Layout();
        }
    }

    /// <summary>
    /// Drops both selections and hides the highlight; the team flags keep their values but are set
    /// again before the next use.
    /// </summary>
    private void ClearExchangeData()
    {
        mElementFrom = null;
        mPositionFrom = -1;
        mPetIdFrom = null;

        mElementTo = null;
        mPositionTo = -1;
        mPetIdTo = null;

        mSelectIndex = -1;

        ActiveSelect(-1, Vector3.zero);
    }

    /// <summary>
    /// Replaces the selected pet through the chooser. The room offered is the selected pet's volume
    /// plus the team's free capacity, and OnPetReplaceDelegate does the rest.
    /// </summary>
    private void OnClickChangeBtn()
    {
        if (mElementFrom == null)
            return;

        mSelectIndex = mPositionFrom;
        isSelectFirst = isFirstFrom;

        int selectedVolume = 0;

        if (isSelectFirst)
        {
            int restVolume = PetLineupDef.MAXVOLUME - mFirst.totalVolume;
            selectedVolume = mFirst.elements[mSelectIndex].volume + restVolume;
        }
        else
        {
            int restVolume = PetLineupDef.MAXVOLUME - mBench.totalVolume;
            selectedVolume = mBench.elements[mSelectIndex].volume + restVolume;
        }

        if (selectedVolume == 0)
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("人口已满,不能在有妖灵上阵"));
            return;
        }

        string toolTip = I18nMessagesManager.gettext("点击头像上阵");
        List<PetDto> pets = PetCageModel.Instance.getPets();

        //删除已经有的妖灵
        for (int i = pets.Count - 1; i >= 0; i--)
        {
            if (IsExistInPetLineup(pets[i].id))
            {
                pets.RemoveAt(i);
            }
        }

        ProxyChosePet.Open(pets, OnPetReplaceDelegate, true, toolTip, 0, false);
    }

    /// <summary>
    /// Removes the selected pet, leaving empty slots where it stood. The starting team may not end
    /// up with zero volume.
    /// </summary>
    private void OnCancelPetButtonClicked()
    {
        if (mElementFrom == null)
        {
            return;
        }

        int volumeToRemove = mElementFrom[mPositionFrom].volume;

        if (isFirstFrom && (mFirst.totalVolume - volumeToRemove) <= 0)
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("首发不能是空"));
            ClearExchangeData();
            return;
        }

        // The pet's own slot becomes empty; for bigger pets the slots it covered are reopened
        // below.
        MarkAsEmpty(ref mElementFrom[mPositionFrom]);
        mElementFrom[mPositionFrom].position = mPositionFrom;

        // A double pet frees two units. In the first slot, the middle entry moves to the last slot
        // and the middle becomes empty; otherwise the last slot becomes empty.
        if (volumeToRemove == PetLineupDef.DOUBLEVOLUME)
        {
            int indexOfPet = mPositionFrom;

            if (indexOfPet == PetLineupDef.FirstPosition)
            {
                mElementFrom[PetLineupDef.LastPosition] = mElementFrom[PetLineupDef.MiddlePosition];
                mElementFrom[PetLineupDef.LastPosition].position = PetLineupDef.LastPosition;
                MarkAsEmpty(ref mElementFrom[PetLineupDef.MiddlePosition]);
                mElementFrom[PetLineupDef.MiddlePosition].position = PetLineupDef.MiddlePosition;
            }
            else
            {
                MarkAsEmpty(ref mElementFrom[PetLineupDef.LastPosition]);
                mElementFrom[PetLineupDef.LastPosition].position = PetLineupDef.LastPosition;
            }
        }
        else if (volumeToRemove == PetLineupDef.FULLVOLUME)
        {
            // A volume-3 pet covered the middle and last slots, so both become empty, which gives
            // three empty slots.
            MarkAsEmpty(ref mElementFrom[PetLineupDef.MiddlePosition]);
            mElementFrom[PetLineupDef.MiddlePosition].position = PetLineupDef.MiddlePosition;
            MarkAsEmpty(ref mElementFrom[PetLineupDef.LastPosition]);
            mElementFrom[PetLineupDef.LastPosition].position = PetLineupDef.LastPosition;
        }

        // Only the touched team needs its total recounted and its cells laid out again.
        if (isFirstFrom)
        {
            UpdateTotalVolume(ref mFirst);
            LayoutFirst();
        }
        else
        {
            UpdateTotalVolume(ref mBench);
            LayoutBench();
        }

        ClearExchangeData();
        PetLineupManager.Instance.RequestLineupUpdateWithoutCallback(GetLineupString(), true);

        //阵容改变，检测技能提示
        JudgeSkillWhenLineupChange();
    }

    /// <summary>
    /// When the manager accepts a new update request, the AI module opens later from
    /// OnPetLineupUpdateSuccessed; when it does not, the module opens right away.
    /// </summary>
    private void OnChangeSiteClicked()
    {
        if (PetLineupManager.Instance.RequestLineupUpdate(GetLineupString(), true))
            return;


        //阵型没有经过调整
        ProxyBattleAIModule.Open(null);
    }

    private void OnPetLineupUpdateSuccessed()
    {
        ProxyBattleAIModule.Open(null);
    }

    /// <summary>
    /// Failure, timeout and give-up leave the view as it is.
    /// </summary>
    private void OnPetLineupUpdateFailed()
    {
    }

    private void OnPetLineupUpdateTimeout()
    {
    }

    private void OnPetLineupUpdateGiveup()
    {
    }

    /// <summary>
    /// Chooser callback for the change button. It checks the gold-variety rule, then ReplacePet
    /// rewrites the selected slot, and on success the team is recounted, laid out and sent.
    /// </summary>
    private void OnPetReplaceDelegate(PetDto dto, int page)
    {
        if (dto == null)
            return;

        // Looks up the pet being replaced. If it is gold, a different gold pet with the same petId
        // is refused; if it cannot be found, any duplicate gold pet is refused.
        var dtoTo = PetCageModel.Instance.GetPetDto(mPetIdFrom);
        if (dtoTo != null)
        {
            if (dtoTo.pet.variety == PetDef.MONSTER_VARIETY_GOLD)
            {
                if (dtoTo.petId != dto.petId && CheckPetGold(dto))
                {
                    TipManager.AddRedTip(I18nMessagesManager.gettext("已经有一个同名神灵上阵了"));
                    return;
                }
            }
        }
        else
        {
            if (CheckPetGold(dto))
            {
                TipManager.AddRedTip(I18nMessagesManager.gettext("已经有一个同名神灵上阵了"));
                return;
            }
        }

        if (mSelectIndex == -1)
        {
            Debug.LogError("mSelectIndex == -1");
            return;
        }

        if (isSelectFirst)
        {
            if (!ReplacePet(dto, ref mFirst))
            {
                ClearExchangeData();
                return;
            }
            else
            {
                // ClearExchangeData runs after ReplacePet because ReplacePet still needs
                // mSelectIndex.
                ClearExchangeData();
                UpdateTotalVolume(ref mFirst);
                LayoutFirst();
            }
        }
        else
        {
            if (!ReplacePet(dto, ref mBench))
            {
                ClearExchangeData();
                return;
            }
            else
            {
                ClearExchangeData();
                UpdateTotalVolume(ref mBench);
                LayoutBench();
            }
        }

        PetLineupManager.Instance.RequestLineupUpdateWithoutCallback(GetLineupString(), true);

        //阵容改变，检测技能提示
        JudgeSkillWhenLineupChange();
    }

    /// <summary>
    /// Returns true only for a gold-variety pet whose petId already appears on a pet in either
    /// team. Slots without an id and ids that PetCageModel cannot resolve are skipped.
    /// </summary>
    private bool CheckPetGold(PetDto petdto)
    {
        if (petdto.pet.variety == PetDef.MONSTER_VARIETY_GOLD)
        {
            for (int i = 0, count = mFirst.elements.Length; i < count; i++)
            {
                if (mFirst.elements[i].petId == null)
                {
                    continue;
                }

                var dto = PetCageModel.Instance.GetPetDto(mFirst.elements[i].petId);
                if (dto == null)
                {
                    continue;
                }

                // The comparison uses the petId field, not the id stored in the slots, so two
                // different pets that share a petId count as a match.
                if (dto.petId == petdto.petId)
                {
                    return true;
                }
            }

            for (int i = 0, count = mBench.elements.Length; i < count; i++)
            {
                if (mBench.elements[i].petId == null)
                {
                    continue;
                }

                var dto = PetCageModel.Instance.GetPetDto(mBench.elements[i].petId);
                if (dto == null)
                {
                    continue;
                }

                if (dto.petId == petdto.petId)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Chooser callback for an empty slot. It checks the gold rule, places the pet through
    /// PlacePet, then recounts, lays out and sends the lineup.
    /// </summary>
    private void OnPetSelectFromEmpty(PetDto dto, int page)
    {
        if (dto == null)
            return;


        if (CheckPetGold(dto))
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("已经有一个同名神灵上阵了"));
            return;
        }

        if (mSelectIndex == -1)
        {
            Debug.LogError("mSelectIndex == -1");
            return;
        }

        if (isSelectFirst)
        {
            if (!PlacePet(dto, ref mFirst))
            {
                ClearExchangeData();
                return;
            }
            else
            {
                ClearExchangeData();
                UpdateTotalVolume(ref mFirst);
                LayoutFirst();
            }
        }
        else
        {
            if (!PlacePet(dto, ref mBench))
            {
                ClearExchangeData();
                return;
            }
            else
            {
                ClearExchangeData();
                UpdateTotalVolume(ref mBench);
                LayoutBench();
            }
        }

        PetLineupManager.Instance.RequestLineupUpdateWithoutCallback(GetLineupString(), true);

        //阵容改变，检测技能提示
        JudgeSkillWhenLineupChange();
    }

    #endregion

    #region Help Method

    /// <summary>
    /// Writes the picked pet over the selected slot and reshapes the neighbouring slots so the team
    /// still spans three slots. It returns false when the same pet is picked again or the pet does
    /// not fit, and the caller then only clears the selection.
    /// </summary>
    private bool ReplacePet(PetDto dto, ref PetLineupModel model)
    {
        int toPlacedVolume = dto.pet.population;
        PetLineupElement[] elements = model.elements;

        int existedVolume = elements[mSelectIndex].volume;
        int toalVolume = model.totalVolume;

        // upOverflow is true when the picked pet does not fit once the selected pet leaves.
        bool upOverflow = (toalVolume - existedVolume + toPlacedVolume) > PetLineupDef.MAXVOLUME;

        // Picking the pet that already sits in the slot changes nothing.
        if (dto.id == elements[mSelectIndex].petId)
        {
            return false;
        }

        if (upOverflow)
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("人口已满,不能在有妖灵上阵"));
            return false;
        }

        PetLineupElement element = new PetLineupElement();
        element.petId = dto.id;
        element.position = PetLineupDef.FirstPosition;
        element.status = PetLineupDef.Status.OCCUPIED;
        element.volume = toPlacedVolume;

        // A single pet takes the selected slot. If the pet it replaces was bigger, the slots that
        // pet covered become empty, for example a volume-3 pet in slot 0 leaves the single there
        // and two empty slots after it.
        if (toPlacedVolume == PetLineupDef.SINGLELVOLUME)
        {
            if (existedVolume == PetLineupDef.SINGLELVOLUME)
            {
                elements[mSelectIndex] = element;
                elements[mSelectIndex].position = mSelectIndex;
            }
            else if (existedVolume == PetLineupDef.DOUBLEVOLUME)
            {
                elements[mSelectIndex] = element;
                elements[mSelectIndex].position = mSelectIndex;

                // The double was in the first slot, so the middle entry moves to the last slot and
                // the middle becomes empty.
                if (mSelectIndex == PetLineupDef.FirstPosition)
                {
                    elements[PetLineupDef.LastPosition] = elements[PetLineupDef.MiddlePosition];
                    elements[PetLineupDef.LastPosition].position = PetLineupDef.LastPosition;
                    MarkAsEmpty(ref elements[PetLineupDef.MiddlePosition]);
                    elements[PetLineupDef.MiddlePosition].position = PetLineupDef.MiddlePosition;
                }
                else
                {
                    MarkAsEmpty(ref elements[PetLineupDef.LastPosition]);
                    elements[PetLineupDef.LastPosition].position = PetLineupDef.LastPosition;
                }
            }
            else if (existedVolume == PetLineupDef.FULLVOLUME)
            {
                elements[mSelectIndex] = element;
                elements[mSelectIndex].position = mSelectIndex;

                MarkAsEmpty(ref elements[PetLineupDef.MiddlePosition]);
                elements[PetLineupDef.MiddlePosition].position = PetLineupDef.MiddlePosition;

                MarkAsEmpty(ref elements[PetLineupDef.LastPosition]);
                elements[PetLineupDef.LastPosition].position = PetLineupDef.LastPosition;
            }
        }
        else if (toPlacedVolume == PetLineupDef.DOUBLEVOLUME)
        {
            if (existedVolume == PetLineupDef.SINGLELVOLUME)
            {
                // Counts volume-1 slots, occupied or empty; it equals MAXVOLUME only when no slot
                // is cannot-place.
                int curNumberOfOneVolume = GetPetCountByVolume(elements, PetLineupDef.SINGLELVOLUME, true);

                if (curNumberOfOneVolume == PetLineupDef.MAXVOLUME)
                {
                    // When every slot is single, the double takes the slot before the selected
                    // one, or the first slot if the selection is already first, and the last slot
                    // is closed below.
                    int index = mSelectIndex;
                    if (index != PetLineupDef.FirstPosition)
                        index -= 1;

                    elements[index] = element;
                    elements[index].position = index;

                    if (index == PetLineupDef.FirstPosition)
                    {
                        elements[PetLineupDef.MiddlePosition] = elements[PetLineupDef.LastPosition];
                        elements[PetLineupDef.MiddlePosition].position = PetLineupDef.MiddlePosition;
                    }
                }
                else if (mSelectIndex == PetLineupDef.FirstPosition)
                {
                    elements[PetLineupDef.FirstPosition] = element;
                    elements[PetLineupDef.FirstPosition].position = PetLineupDef.FirstPosition;

                    MarkAsEmpty(ref elements[PetLineupDef.MiddlePosition]);
                    elements[PetLineupDef.MiddlePosition].position = PetLineupDef.MiddlePosition;
                }
                else
                {
                    elements[PetLineupDef.MiddlePosition] = element;
                    elements[PetLineupDef.MiddlePosition].position = PetLineupDef.MiddlePosition;

                    MarkAsEmpty(ref elements[PetLineupDef.FirstPosition]);
                    elements[PetLineupDef.FirstPosition].position = PetLineupDef.FirstPosition;
                }

                // A double plus one other slot fills the row, so the last slot becomes
                // cannot-place.
                MarkAsCantPlace(ref elements[PetLineupDef.LastPosition]);
            }
            else if (existedVolume == PetLineupDef.DOUBLEVOLUME)
            {
                // Double for double: only the slot changes hands.
                elements[mSelectIndex] = element;
                elements[mSelectIndex].position = mSelectIndex;
            }
            else if (existedVolume == PetLineupDef.FULLVOLUME)
            {
                // A double replacing a volume-3 pet goes first and leaves the middle slot empty,
                // with the last slot closed.
                elements[PetLineupDef.FirstPosition] = element;
                elements[PetLineupDef.FirstPosition].position = PetLineupDef.FirstPosition;

                MarkAsEmpty(ref elements[PetLineupDef.MiddlePosition]);
                elements[PetLineupDef.MiddlePosition].position = PetLineupDef.MiddlePosition;

                MarkAsCantPlace(ref elements[PetLineupDef.LastPosition]);
            }
        }
        else if (toPlacedVolume == PetLineupDef.FULLVOLUME)
        {
            // A volume-3 pet fills the row by itself, so both other slots become cannot-place.
            elements[PetLineupDef.FirstPosition] = element;
            elements[PetLineupDef.FirstPosition].position = PetLineupDef.FirstPosition;

            MarkAsCantPlace(ref elements[PetLineupDef.MiddlePosition]);
            MarkAsCantPlace(ref elements[PetLineupDef.LastPosition]);
        }

        return true;
    }

    /// <summary>
    /// Puts a new pet into an empty slot. It returns false when the pet does not fit the team's
    /// free capacity.
    /// </summary>
    private bool PlacePet(PetDto dto, ref PetLineupModel model)
    {
        int toPlacedVolume = dto.pet.population;
        PetLineupElement[] elements = model.elements;

        PetLineupElement element = new PetLineupElement();
        element.petId = dto.id;
        element.position = PetLineupDef.FirstPosition;
        element.status = PetLineupDef.Status.OCCUPIED;
        element.volume = toPlacedVolume;

        Debug.Log("toPlacedVolume == " + toPlacedVolume + ",selectIndex = " + mSelectIndex);

        // Free capacity check. Example: with total 2 and a double being placed, 2 > 3 - 2 fails, a
        // tip is shown and nothing changes.
        if (toPlacedVolume > PetLineupDef.MAXVOLUME - model.totalVolume)
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("人口已满,不能在有妖灵上阵"));
            return false;
        }

        // A single pet only needs the empty slot the player clicked.
        if (toPlacedVolume == PetLineupDef.SINGLELVOLUME)
        {
            elements[mSelectIndex] = element;
            elements[mSelectIndex].position = mSelectIndex;
        }
        else if (toPlacedVolume == PetLineupDef.DOUBLEVOLUME)
        {
            int curNumberOfOneVolume = GetPetCountByVolume(elements, PetLineupDef.SINGLELVOLUME, true);
            Debug.Log("curNumberOfOneVolume = " + curNumberOfOneVolume);

            Debug.Log("after Assert");

            // Same rule as in ReplacePet. Example: in an all-empty bench, selecting slot 2 puts
            // the double in slot 1, and slot 2 then becomes cannot-place.
            if (curNumberOfOneVolume == PetLineupDef.MAXVOLUME)
            {
                int index = mSelectIndex;
                if (index != PetLineupDef.FirstPosition)
                    index -= 1;

                elements[index] = element;
                elements[index].position = index;

                if (index == PetLineupDef.FirstPosition)
                {
                    elements[PetLineupDef.MiddlePosition] = elements[PetLineupDef.LastPosition];
                    elements[PetLineupDef.MiddlePosition].position = PetLineupDef.MiddlePosition;
                }
            }
            else if (mSelectIndex == PetLineupDef.FirstPosition)
            {
                Debug.LogError("1+2");
                elements[PetLineupDef.FirstPosition] = element;
                elements[PetLineupDef.FirstPosition].position = PetLineupDef.FirstPosition;

                MarkAsEmpty(ref elements[PetLineupDef.MiddlePosition]);
                elements[PetLineupDef.MiddlePosition].position = PetLineupDef.MiddlePosition;
            }
            else
            {
                Debug.LogError("2+1");
                elements[PetLineupDef.MiddlePosition] = element;
                elements[PetLineupDef.MiddlePosition].position = PetLineupDef.MiddlePosition;

                MarkAsEmpty(ref elements[PetLineupDef.FirstPosition]);
                elements[PetLineupDef.FirstPosition].position = PetLineupDef.FirstPosition;
            }

            // In every double case the last slot ends up cannot-place.
            MarkAsCantPlace(ref elements[PetLineupDef.LastPosition]);
        }
        else if (toPlacedVolume == PetLineupDef.FULLVOLUME)
        {
            elements[PetLineupDef.FirstPosition] = element;
            elements[PetLineupDef.FirstPosition].position = PetLineupDef.FirstPosition;

            MarkAsCantPlace(ref elements[PetLineupDef.MiddlePosition]);
            MarkAsCantPlace(ref elements[PetLineupDef.LastPosition]);
        }

        return true;
    }

    /// <summary>
    /// True when the starting team has an occupied slot of the given volume; empty and cannot-place
    /// slots are ignored.
    /// </summary>
    private bool IsPetVolumeIsExistInFirst(int volume_)
    {
        for (int i = 0, count = mFirst.elements.Length; i < count; i++)
        {
            if (mFirst.elements[i].status == PetLineupDef.Status.OCCUPIED && mFirst.elements[i].volume == volume_)
            {
                return true;
            }
        }

        return false;
    }

    private bool IsPetVolumeIsExistInBench(int volume_)
    {
        for (int i = 0, count = mBench.elements.Length; i < count; i++)
        {
            if (mBench.elements[i].status == PetLineupDef.Status.OCCUPIED && mBench.elements[i].volume == volume_)
            {
                return true;
            }
        }

        return false;
    }

    private bool IsPetVolumeIsExist(PetLineupElement[] elements_, int volume_)
    {
        for (int i = 0, count = elements_.Length; i < count; i++)
        {
            if (elements_[i].status == PetLineupDef.Status.OCCUPIED && elements_[i].volume == volume_)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Counts matching occupied slots, plus matching empty slots when includeEmpty_ is set. Empty
    /// slots have volume 1 and cannot-place slots have volume 0, so only the volume-1 count picks
    /// up empty slots.
    /// </summary>
    private int GetPetCountByVolume(PetLineupElement[] elements_, int volume_, bool includeEmpty_)
    {
        int count = 0;

        for (int i = 0, size = elements_.Length; i < size; i++)
        {
            if (elements_[i].status == PetLineupDef.Status.OCCUPIED ||
                (includeEmpty_ && elements_[i].status == PetLineupDef.Status.EMPTY))
            {
                if (elements_[i].volume == volume_)
                {
                    count++;
                }
            }
        }

        return count;
    }

    /// <summary>
    /// Adds only occupied volumes, so empty slots add nothing even though they carry volume 1.
    /// Example: a double plus an empty slot gives 2.
    /// </summary>
    private void UpdateTotalVolume(ref PetLineupModel model_)
    {
        PetLineupElement[] elements = model_.elements;
        int volume = 0;

        for (int i = 0, count = elements.Length; i < count; i++)
        {
            if (elements[i].status == PetLineupDef.Status.OCCUPIED)
                volume += elements[i].volume;
        }

        model_.totalVolume = volume;
    }

    /// <summary>
    /// Trades every slot of two teams index by index; slot positions stay with their array index.
    /// </summary>
    private void ExchangeTwoArray(PetLineupElement[] array1_, PetLineupElement[] array2_)
    {
        for (int i = 0, elementSize = array1_.Length; i < elementSize; i++)
        {
            ExchangeTwoArray(array1_, array2_, i, i);
        }
    }

    /// <summary>
    /// Swaps two entries while each array index keeps its old position value, so the position
    /// travels with the slot, not the pet. Both arrays may be the same array.
    /// </summary>
    private void ExchangeTwoArray(PetLineupElement[] array1_, PetLineupElement[] array2_, int index1_, int index2_)
    {
        int tempPosition1 = array1_[index1_].position;
        int tempPosition2 = array2_[index2_].position;

        var temp = array1_[index1_];

        array1_[index1_] = array2_[index2_];
        array2_[index2_] = temp;

        array1_[index1_].position = tempPosition1;
        array2_[index2_].position = tempPosition2;
    }

    /// <summary>
    /// Loads the prefab on the first call and caches it, then instantiates it under the parent at
    /// the given local coordinates and returns its cell component, or null if the prefab cannot be
    /// loaded.
    /// </summary>
    private PetLineupCellParent CreateLineupObject(GameObject parent_, Vector3 pos_)
    {
        if (mCellPrefab == null)
        {
            mCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab(LinupCellPrefabPath) as GameObject;
        }

        if (mCellPrefab == null)
        {
            Debug.LogError("mCellPrefab == null ");
            return null;
        }

        GameObject go = Utility.AddChild(parent_, mCellPrefab, pos_.x, pos_.y, pos_.z);
        return go.GetComponent<PetLineupCellParent>();
    }

    /// <summary>
    /// Rebuilds a slot array from server data. Every slot is first reset to cannot-place, occupied
    /// slots come from each DTO's position, and the leftover capacity is then given out as empty
    /// slots.
    /// </summary>
    private void InitDataForPetLineupModel(List<LineupPetDto> lineup_, PetLineupElement[] elements_, out int total_)
    {
        total_ = 0;

        for (int i = 0, count = elements_.Length; i < count; i++)
        {
            elements_[i].petId = null;
            elements_[i].position = -1;
            elements_[i].status = PetLineupDef.Status.CANT_PLACE;
            elements_[i].volume = 0;
        }

        int size = lineup_.Count;
        int volumeCount = 0;

        for (int i = 0; i < size; i++)
        {
            // The DTO position is used directly as the array index.
            int index = lineup_[i].position;
            elements_[index].status = PetLineupDef.Status.OCCUPIED;
            elements_[index].petId = lineup_[i].petDto.id;
            elements_[index].volume = lineup_[i].petDto.pet.population;
            elements_[index].position = index;

            volumeCount += elements_[index].volume;
        }

        // The total counts occupied volume only, taken before empty slots are added.
        total_ = volumeCount;

        // Opens cannot-place slots as empty, in index order, until the volume reaches MAXVOLUME.
        // Example: one double at index 0 gives a count of 2, so index 1 becomes empty and index 2
        // stays cannot-place.
        for (int i = 0; i < PetLineupDef.MAXVOLUME && volumeCount < PetLineupDef.MAXVOLUME; i++)
        {
            if (elements_[i].status == PetLineupDef.Status.CANT_PLACE)
            {
                elements_[i].position = i;
                elements_[i].status = PetLineupDef.Status.EMPTY;
                elements_[i].volume = 1;

                volumeCount++;
            }
        }
    }

    /// <summary>
    /// An empty slot always has volume 1, which Layout_Helper and GetPetCountByVolume rely on; its
    /// position is left for the caller to set.
    /// </summary>
    private void MarkAsEmpty(ref PetLineupElement element)
    {
        element.petId = null;
        element.status = PetLineupDef.Status.EMPTY;
        element.volume = 1;
    }

    /// <summary>
    /// Cannot-place also resets the position to -1, unlike MarkAsEmpty.
    /// </summary>
    private void MarkAsCantPlace(ref PetLineupElement element)
    {
        element.petId = null;
        element.position = -1;
        element.status = PetLineupDef.Status.CANT_PLACE;
        element.volume = 0;
    }

    /// <summary>
    /// A pet counts as present only when it is in an occupied slot of either team.
    /// </summary>
    private bool IsExistInPetLineup(string petId_)
    {
        return IsExistInPetFirst(petId_) || IsExistInPetBench(petId_);
    }

    private bool IsExistInPetFirst(string petId_)
    {
        for (int i = 0, count = mFirst.elements.Length; i < count; i++)
        {
            if (mFirst.elements[i].status == PetLineupDef.Status.OCCUPIED && mFirst.elements[i].petId == petId_)
            {
                return true;
            }
        }

        return false;
    }

    private bool IsExistInPetBench(string petId_)
    {
        for (int i = 0, count = mBench.elements.Length; i < count; i++)
        {
            if (mBench.elements[i].status == PetLineupDef.Status.OCCUPIED && mBench.elements[i].petId == petId_)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Serializes the teams as three ids joined by ':' per team, with the two teams joined by ','.
    /// string.Join writes null ids as empty, so a starting team of x, empty, y gives "x::y".
    /// </summary>
    private string GetLineupString()
    {
        string first = string.Join(":",
            new string[]
            {mFirst.elements[0].petId, mFirst.elements[1].petId, mFirst.elements[2].petId});

        string bench = string.Join(":",
            new string[]
            {mBench.elements[0].petId, mBench.elements[1].petId, mBench.elements[2].petId});

        return string.Join(",", new string[] {first, bench});
    }

    /// <summary>
    /// Maps a null id to an empty string.
    /// </summary>
    private string GetSafePetId(string petId_)
    {
        return petId_ == null ? string.Empty : petId_;
    }

    private void OnShowHelp()
    {
        AppUtils.ShowHelpWindow(15, 0);
    }

    /// <summary>
    /// Sets the skill tip flag when any pet in either team passes JudgeSkillInPet. The starting
    /// team is checked first, and checking stops at the first match; otherwise the flag is cleared.
    /// </summary>
    private void JudgeSkillWhenLineupChange()
    {
        bool bJudge = false;

        //先判断首发
        for (int i = 0; i < mFirst.elements.Length; ++i)
        {
            if (string.IsNullOrEmpty(mFirst.elements[i].petId))
            {
                continue;
            }

            var dto = PetCageModel.Instance.GetPetDto(mFirst.elements[i].petId);
            if (dto == null)
            {
                continue;
            }

            if (PetLineupSkillUIInfoModel.Instance.JudgeSkillInPet(dto))
            {
                bJudge = true;
                break;
            }
        }

        if (bJudge)
        {
            PetLineupSkillUIInfoModel.Instance.showTipMark = true;
            return;
        }

        //再判断后备
        for (int i = 0; i < mBench.elements.Length; ++i)
        {
            if (string.IsNullOrEmpty(mBench.elements[i].petId))
            {
                continue;
            }

            var dto = PetCageModel.Instance.GetPetDto(mBench.elements[i].petId);
            if (dto == null)
            {
                continue;
            }

            if (PetLineupSkillUIInfoModel.Instance.JudgeSkillInPet(dto))
            {
                bJudge = true;
                break;
            }
        }

        if (bJudge)
        {
            PetLineupSkillUIInfoModel.Instance.showTipMark = true;
        }
        else
        {
            PetLineupSkillUIInfoModel.Instance.showTipMark = false;
        }
    }

    #endregion
}

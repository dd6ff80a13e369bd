/*
 * Shows the player's info tab: name, level, title, guild, UID, charm and an experience bar, beside
 * a rotatable 3D hero model wearing the current outfit and a cell for the mount being ridden.
 * Start loads the model asynchronously, and once it arrives fills the labels, the three outfit
 * slots and the mount cell. Clicking a slot opens either the explain panel for the worn piece or a
 * picker of matching bag items. Take-off and wear requests go to the server, and their success
 * callbacks update the slots, the player model's dress data and the hero's look. The hero is
 * hidden while those panels are open. Destroy unsubscribes, restores the dress data if it was
 * changed here, and returns the model to its pool.
 */
using cn.gecko.player.msg;
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.guild.data;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.data.title;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.services;
using System.Collections.Generic;
using UnityEngine;

public class PlayerInfoContent : BaseTabContentView
{
    public UILabel Namelbl;
    public UILabel Lvlbl;
    public UILabel Titlelbl;
    public UILabel Guildlbl;
    public UILabel UIDlbl;
    public UILabel CharmLabel;
    public UISlicedSprite ExpBarSprite;
    public UILabel ExpLal;

    public GameObject mountItemParent;
    private PetMountItem _petMountItem;

    /// <summary>
    /// Slot order matters: index 0 holds the outer garment, 1 the ear piece and 2 the head piece,
    /// in both arrays and in ItemCellList. The take-off and wear callbacks index them by dress part
    /// minus one.
    /// </summary>
    public UISprite[] dressBgSprite = new UISprite[3];
    public GameObject[] dressItemParent = new GameObject[3];
    /// <summary>
    /// Filled in Awake with one cell per dress slot, in the same order as dressItemParent. It stays
    /// empty if the cell prefab fails to load.
    /// </summary>
    private List<ItemCell> ItemCellList = new List<ItemCell>();

    /// <summary>
    /// Dress currently worn in each slot. Null means the slot is empty, so its click opens the
    /// change view instead of the explain panel.
    /// </summary>
    private DressDto hairDressDto;//头饰
    private DressDto faceDressDto;//脸饰
    private DressDto clothDressDto;//外衣

    private GameObject _playerObj = null;
    /// <summary>
    /// Set once a take-off or wear succeeds here; Destroy then calls ResetPlayerDress and clears
    /// it.
    /// </summary>
    private bool needToResetPlayerDress = false;

    void Awake()
    {
        // Three hidden item cells are created under the slot parents; GetPlayerDressAtFirst later
        // shows and fills those whose slot is worn.
        GameObject prefab_ = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPacketContent/ItemCellPrefab") as GameObject;
        for (int i = 0; i < 3; i++)
        {
            SetItemCell(dressItemParent[i], prefab_);
        }

        GameObject petMountPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/PetMountPrefab/PetMountItem") as GameObject;
        if (petMountPrefab != null)
        {
            GameObject item = NGUITools.AddChild(mountItemParent, petMountPrefab);
            _petMountItem = item.GetComponent<PetMountItem>();
            // The mount cell is display-only here: its collider is disabled and the reference
            // dropped. The cell stays hidden until GetPlayerMountAtFirst finds a mount being
            // ridden.
            _petMountItem.mCollider.enabled = false;
            _petMountItem.mCollider = null;
            item.SetActive(false);
        }
    }

    void SetItemCell(GameObject parentObj, GameObject prefab_)
    {
        if (prefab_ != null)
        {
            GameObject obj = NGUITools.AddChild(parentObj, prefab_);
            ItemCell itemcell = obj.GetComponent<ItemCell>();
            obj.SetActive(false);

            ItemCellList.Add(itemcell);
        }
    }

    private GameObject _view, _playerView;
    private Transform playerViewTransfrom;
    /// <summary>
    /// Degrees added around Y each frame by Update. The left and right button handlers set it to 2
    /// or -2 while held; release and UpDateView set it back to 0.
    /// </summary>
    private float _YRotate = 0;
    void Start()
    {
        PlayerModel.Instance.OnPlayerChangeName += OnPlayerChangeName;
        _view = this.gameObject;

        // The hero model loads asynchronously, so everything that needs it runs inside this
        // callback, including the first UpDateView and the dress and mount setup. The model goes
        // into the DONT_DESTROY pool, and Destroy despawns it there.
        ResourcePoolManager.Instance.Spawn(AppUtils.GetHeroPrefabPath(PlayerModel.Instance.GetPlayer().gender), delegate(Object inst)
        {
            GameObject obj = inst as GameObject;
            _playerObj = obj;
            // Dresses the model in the player's current outfit before it is attached under this
            // view.
            AppUtils.PlayerChangeClothAtGameStart(obj, PlayerModel.Instance.GetPlayer().dress, PlayerModel.Instance.GetPlayer().gender);
            _playerView = Utility.AddPoolChild(_view, obj, 0, 0, 0);

            Animation _anim = _playerView.GetComponentInChildren<Animation>();
            // With no Animation component the callback stops here. _playerObj is already set, but
            // the model is not yet placed and the labels, slots and mount are not filled.
            if (_anim == null){
                return;
            }
            AppUtils.PlayAnimation(_anim, "idle", true,null,WrapMode.Loop,false);
            // Sample applies the idle pose at once, so the model is posed before the next
            // animation update.
            _anim.Sample();

            playerViewTransfrom = _playerView.transform;
            // A fixed scale, an offset and a 140 degree turn place the model in the tab's UI
            // space.
            playerViewTransfrom.localScale = new Vector3(150, 150, 150);
            playerViewTransfrom.localPosition = new Vector3(-150, -130, -60);
            playerViewTransfrom.localRotation = Quaternion.Euler(0, 140, 0);
            Utility.SetPetShader(_playerView, true);
            UpDateView();

            SkinnedMeshRenderer[] skinMeshArray = _playerView.GetComponentsInChildren<SkinnedMeshRenderer>();
            foreach (SkinnedMeshRenderer skm in skinMeshArray)
            {
                // Puts every skinned mesh on the Default layer, whatever layer the pooled prefab
                // used.
                skm.gameObject.layer = LayerMask.NameToLayer("Default");
            }

            GetPlayerDressAtFirst();
            GetPlayerMountAtFirst();
        }, ResourcePoolManager.PoolType.DONT_DESTROY);
    }

    void Update()
    {
        // Turns by _YRotate degrees per frame while a view button is held; skipped until the model
        // has been placed.
        if(0 != _YRotate && this.playerViewTransfrom != null)
        {
            this.playerViewTransfrom.Rotate(0f, _YRotate, 0f);
        }
    }

    void OnPlayerChangeName(string _playerId, string _newNickName)
    {
        // The name-change event fires for any player; only a change to the local player updates
        // the label.
        if (_playerId == PlayerModel.Instance.GetPlayerId())
        {
            Namelbl.text = PlayerModel.Instance.GetPlayer().nickname;
        }
    }

    public override void UpDateView()
    {
        // Resetting the rotation means any refresh stops a held spin.
        _YRotate = 0;

        Namelbl.text = PlayerModel.Instance.GetPlayer().nickname;
        Lvlbl.text = "" + PlayerModel.Instance.GetPlayer().grade;

        Title title = PlayerModel.Instance.GetPlayer().title;
        if (title != null)
        {
            // A special-type title is shown as the guild name, a localized suffix and the player's
            // guild position, read from the world's simple player record. With no guild, the title
            // label is left as it was.
            if (title.titleType == (int)EnumTitleType.Spec)
            {
                string strTile = string.Empty;
                if (PlayerModel.Instance.hasGuild())
                {
                    SimpleXYPlayerDto item = WorldManager.Instance.getWorldModel().GetSimpleXYPlayerDto(PlayerModel.Instance.GetPlayer().id);
                    // Without a world record the method returns here, so the guild, UID, charm and
                    // experience labels keep their old text.
                    if (null == item)
                    {
                        return;
                    }

                    strTile += PlayerModel.Instance.getGuildName();
                    strTile += I18nMessagesManager.gettext("帮");
                    GuildPosition pos = DataCache.getDtoByCls<GuildPosition>(item.position);
                    strTile += pos.name;
                    Titlelbl.text = strTile;
                }
            }
            else
            {
                Titlelbl.text = PlayerModel.Instance.GetPlayer().title.name;
            }
        }
        else
        {
            Titlelbl.text = I18nMessagesManager.gettext("无");
        }

        if (PlayerModel.Instance.hasGuild())
        {
            Guildlbl.text = PlayerModel.Instance.getGuildName();
        }
        else
        {
            Guildlbl.text = I18nMessagesManager.gettext("无");
        }

        // UID is the uid followed by the service id padded to three digits: uid 12345 with service
        // id 7 shows as 12345007.
        UIDlbl.text = PlayerModel.Instance.GetPlayer().uid.ToString() + PlayerModel.Instance.GetPlayer().serviceId.ToString().PadLeft(3, '0');
        CharmLabel.text = PlayerModel.Instance.GetPlayer().charm.ToString();
        upDateExp();
    }

    void upDateExp()
    {
        XYPlayerDto playerDto = PlayerModel.Instance.GetPlayer();

        // Bar width in UI units at full experience. At or above the level cap from getBaseFactor,
        // the bar is drawn full and the label shows the localized max-level text.
        float maxWidth_ = 634;
        if (playerDto.grade >= AppUtils.getBaseFactor(1243, 45f))
        {
            ExpLal.text = I18nMessagesManager.gettext("满级");
            ExpBarSprite.transform.localScale = new Vector3(maxWidth_, 22, 1);
        }
        else
        {
            ExpLal.text = AppUtils.toText("{}/{}", new object[] { "" + playerDto.exp, "" + playerDto.expGrade.needExp });
            // Width scales with exp over needExp and is capped at full width: exp 300 of 1000
            // gives 634 * 0.3 = 190.2. A zero width hides the sprite instead of drawing it.
            float wValue = maxWidth_ * (float)playerDto.exp / (float)playerDto.expGrade.needExp;
            if (wValue > maxWidth_)
            {
                wValue = maxWidth_;
            }
            if (wValue == 0)
            {
                ExpBarSprite.gameObject.SetActive(false);
            }
            else
            {
                ExpBarSprite.gameObject.SetActive(true);
                ExpBarSprite.transform.localScale = new Vector3(wValue, 22, 1);
            }
        }

    }

    /// <summary>
    /// The view buttons spin the model: a left press turns it +2 degrees per frame, a right press
    /// -2, and each release stops it.
    /// </summary>
    public void onLeftViewBtnPress()
    {
        _YRotate = 2;
    }

    public void onLeftViewBtnRelease()
    {
        _YRotate = 0;
    }

    public void onRightViewBtnPress()
    {
        _YRotate = -2;
    }

    public void onRightViewBtnRelease()
    {
        _YRotate = 0;
    }

    private void ClickChangeNameBtn()
    {
        ProxyPlayerChangeName.Open();
    }

    private void OnCharmRankBtn()
    {
    }

    public override void Destroy()
    {
        PlayerModel.Instance.OnPlayerChangeName -= OnPlayerChangeName;
        if (needToResetPlayerDress)
        {
            // Restores the player model's dress data only when this view changed it through a
            // take-off or wear.
            PlayerModel.Instance.ResetPlayerDress();
            needToResetPlayerDress = false;
        }

        if (_playerObj != null)
        {
            // Returns the hero to the same pool type it was spawned from.
            ResourcePoolManager.Instance.Despawn(_playerObj, ResourcePoolManager.PoolType.DONT_DESTROY);
        }

        NGUITools.Destroy(this.gameObject);
    }

    #region 当前时装

    void GetPlayerDressAtFirst()
    {
        PackItemDto _packItemDto = new PackItemDto();
        List<DressDto> dressList = PlayerModel.Instance.GetPlayer().dress.dress;
        foreach (DressDto dressDto in dressList)
        {
            _packItemDto.item = null;
            _packItemDto.item = dressDto.dressProp;
            _packItemDto.expireAt = dressDto.expireAt;
            // A dress entry without its prop ends the loop, so later entries in the list are not
            // shown.
            if (dressDto.dressProp == null)
            {
                return;
            }
            // Each known part shows its slot's cell in place of the empty background sprite and
            // remembers the worn dress for the click handlers. Other parts are ignored.
            if (dressDto.dressProp.dress.part == (int)DressPartEnum.YI)
            {
                dressBgSprite[0].gameObject.SetActive(false);
                ItemCellList[0].gameObject.SetActive(true);
                ItemCellList[0].setData(_packItemDto);
                clothDressDto = dressDto;
            }
            else if (dressDto.dressProp.dress.part == (int)DressPartEnum.ER)
            {//耳饰
                dressBgSprite[1].gameObject.SetActive(false);
                ItemCellList[1].gameObject.SetActive(true);
                ItemCellList[1].setData(_packItemDto);
                faceDressDto = dressDto;
            }
            else if (dressDto.dressProp.dress.part == (int)DressPartEnum.TOU)
            {//头饰
                dressBgSprite[2].gameObject.SetActive(false);
                ItemCellList[2].gameObject.SetActive(true);
                ItemCellList[2].setData(_packItemDto);
                hairDressDto = dressDto;
            }

        }
    }

    /// <summary>
    /// Each slot click opens the explain panel for the worn dress. With an empty slot it opens the
    /// change view filtered to that part.
    /// </summary>
    void OnClickHairBtn()
    {
        if (hairDressDto != null)
        {//打开头饰
            OpenClothExplainView(hairDressDto);
        }
        else
        {//打开换上时装界面
            OpenChangeClothView((int)DressPartEnum.TOU);
        }
    }
    void OnClickFaceBtn()
    {
        if (faceDressDto != null)
        {//打开脸饰
            OpenClothExplainView(faceDressDto);
        }
        else
        {//打开换上时装界面
            OpenChangeClothView((int)DressPartEnum.ER);
        }
    }

    //跳转到妖灵模块的坐骑界面
    void OnClickMountBtn()
    {
        // The jump to the mount tab happens only when the player mount function is permitted. The
        // tab bar is found by its instantiated name, and a missing receiver is ignored.
        if (FunctionPermissionConst.playerMount(true))
        {
            GameObject tabbarUI = GameObject.Find("TabBar(Clone)");
            if (tabbarUI != null)
            {
                //调用主界面函数
                tabbarUI.SendMessage("showMountTabFromPlayerInfoTab", SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    void OnClickClothBtn()
    {
        if (clothDressDto != null)
        {//打开外衣
            OpenClothExplainView(clothDressDto);
        }
        else
        {//打开换上时装界面
            OpenChangeClothView((int)DressPartEnum.YI);
        }
    }

    #endregion

    #region 打开当前穿的时装面板


    void OpenClothExplainView(DressDto dressDto_)
    {
        PackItemDto _packItemDto = new PackItemDto();
        _packItemDto.uniqueId = dressDto_.uniqueId;
        _packItemDto.item = dressDto_.dressProp;
        _packItemDto.expireAt = dressDto_.expireAt;
        // The model is hidden while the explain panel is open; CloseExPlainViewCallBack shows it
        // again.
        _playerObj.SetActive(false);
        if (_packItemDto != null)
        {
            // The panel gets TakeOffCallBack and ChangeCallBack for its buttons and
            // CloseExPlainViewCallBack for closing.
            ProxyEquipmentExpainPanel.OpenExplainPanel(_packItemDto, TakeOffCallBack, ChangeCallBack, ProxyEquipmentExpainPanel.defaultLayerDepath, null, CloseExPlainViewCallBack, null, null, null, false);
        }
    }

    void CloseExPlainViewCallBack()
    {
        _playerObj.SetActive(true);
    }

    DressDto _tempNeedToTakeOffDressDto;
    void TakeOffCallBack(PackItemDto packItemDto_)
    {
        // TakeOffSuccess reads the removed dress's part and ids from this field, since its
        // callback receives only the general response.
        _tempNeedToTakeOffDressDto = new DressDto();
        _tempNeedToTakeOffDressDto.dressProp = packItemDto_.item as DressProp;
        _tempNeedToTakeOffDressDto.uniqueId = packItemDto_.uniqueId;
        _tempNeedToTakeOffDressDto.dressPropId = packItemDto_.itemId;
        _tempNeedToTakeOffDressDto.part = (packItemDto_.item as DressProp).dress.part;
        ServiceRequestAction.requestServer(DressService.dressOff(packItemDto_.uniqueId), I18nMessagesManager.gettext("脱掉时装"),
            TakeOffSuccess, TakeOffFail);
    }

    void TakeOffSuccess(cn.gecko.broadcast.GeneralResponse e)
    {
        needToResetPlayerDress = true;
        ClearDressDto(_tempNeedToTakeOffDressDto);
        // The remembered slot is hidden and its background shown, the model's dress data is
        // updated, and then the hero is re-dressed from that updated data.
        ItemCellList[_tempNeedToTakeOffDressDto.part - 1].gameObject.SetActive(false);
        dressBgSprite[_tempNeedToTakeOffDressDto.part - 1].gameObject.SetActive(true);
        PlayerModel.Instance.UpdatePlayerDressDtoWhenDressOff(_tempNeedToTakeOffDressDto);
        AppUtils.PlayerChangeClothAtGameStart(_playerObj, PlayerModel.Instance.GetPlayer().dress, PlayerModel.Instance.GetPlayer().gender);
    }

    private void ClearDressDto(DressDto dressDto_)
    {
        // Parts outside the three known slots leave every slot reference unchanged.
        switch (dressDto_.part)
        {
            case (int)DressPartEnum.YI:
                clothDressDto = null;
                break;
            case (int)DressPartEnum.ER:
                faceDressDto = null;
                break;
            case (int)DressPartEnum.TOU:
                hairDressDto = null;
                break;
        }
    }

    void TakeOffFail(cn.gecko.broadcast.ErrorResponse e)
    {
        TipManager.AddRedTip(e.message);
    }

    void ChangeCallBack(PackItemDto packItemDto_)
    {
        // Switching from the explain panel to the change view closes the panel first and keeps the
        // model hidden.
        ProxyEquipmentExpainPanel.CloseExplainPanel();
        _playerObj.SetActive(false);
        OpenChangeClothView((packItemDto_.item as DressProp).dress.part);
    }
    #endregion

    #region 打开可换上的时装面板

    void OpenChangeClothView(int part_)
    {
        // Candidates are bag items that are dresses for the requested part and the player's
        // gender. An empty list still opens the view, which is given the localized no-item text.
        List<PackItemDto> packItemList = new List<PackItemDto>();
        List<PackItemDto> mList = PacketModel.Instance.getData();
        int i = 0; int size = mList.Count;
        for (; i < size; i++)
        {
            PackItemDto item = mList[i];
            if ((mList[i]).item.itemType == (int)ItemTypeEnums.ItemType_Dress)
            {
                DressProp dressProp = (mList[i]).item as DressProp;
                if (dressProp != null && dressProp.dress.part == part_ && 
                    dressProp.dress.sex == PlayerModel.Instance.GetPlayer().gender)
                {
                    packItemList.Add(mList[i]);
                }
            }
        }

        ProxyChangeEquipModule.Open(packItemList, WearDress, null, I18nMessagesManager.gettext("※时装能更改角色外形"),
            I18nMessagesManager.gettext("变更"), I18nMessagesManager.gettext("暂无此部位：时装"), (int)NotFoundOpenType.TYPE_DRESS, CloseChangeView);
        // The model stays hidden until CloseChangeView runs.
        _playerObj.SetActive(false);
    }

    PackItemDto _packItemDto = null;
    void WearDress(PackItemDto packItemDto_)
    {
        // Kept for WearDressSuccess, which fills the changed slots with this item.
        _packItemDto = null;
        _packItemDto = packItemDto_;
        // The request identifies the item by its bag index as a string.
        ServiceRequestAction.requestServer(DressService.dressOn(packItemDto_.index.ToString()), I18nMessagesManager.gettext("换装中"),
           WearDressSuccess, WearDressFail);
    }

    void WearDressSuccess(cn.gecko.broadcast.GeneralResponse e)
    {
        needToResetPlayerDress = true;
        // The success response is read as a DataList of DressDto. Each entry updates the player
        // model and fills its slot, found by part minus one, with the item chosen in WearDress.
        DataList _dataList = e as DataList;
        for (int i = 0; i < _dataList.items.Count; i++)
        {
            DressDto dressDto = _dataList.items[i] as DressDto;
            PlayerModel.Instance.UpdatePlayerDressDtoWhenDressOn(dressDto);
            dressBgSprite[dressDto.part - 1].gameObject.SetActive(false);
            ItemCellList[dressDto.part - 1].gameObject.SetActive(true);
            ItemCellList[dressDto.part - 1].setData(_packItemDto);
        }
        // Re-reading the whole worn list refreshes the slot references after the model update.
        // Then both panels close and the hero is re-dressed.
        GetPlayerDressAtFirst();
        ProxyChangeEquipModule.Close();
        ProxyEquipmentExpainPanel.CloseExplainPanel();
        AppUtils.PlayerChangeClothAtGameStart(_playerObj, PlayerModel.Instance.GetPlayer().dress, PlayerModel.Instance.GetPlayer().gender);
    }

    void WearDressFail(cn.gecko.broadcast.ErrorResponse e)
    {
        TipManager.AddRedTip(e.message);
        // A failed wear shows the server's message and closes the explain panel, but leaves the
        // change view open.
        ProxyEquipmentExpainPanel.CloseExplainPanel();
    }

    void CloseChangeView()
    {
        _playerObj.SetActive(true);
    }

    #endregion

    #region 坐骑

    void GetPlayerMountAtFirst()
    {
        int _mountId = PetRidingModel.Instance.CurRidingPetID;
        // A riding pet id of 0 is treated as no mount, which leaves the mount cell hidden.
        if (_mountId != 0)
        {
            _petMountItem.PetId = _mountId;
            _petMountItem.HasOwned = true;
            _petMountItem.HasMounted = true;//是否骑乘
            _petMountItem.UpdateView();
            _petMountItem.gameObject.SetActive(true);
        }
    }

    #endregion
}

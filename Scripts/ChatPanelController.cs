/*
 * Drives a chat panel that lists player and system messages, sends text, pets and props to a
 * chosen channel, and offers actions on a clicked player's name. Init wires the panel to the
 * ChatController singleton: the controller pushes new records and trim notices through five
 * callbacks, and the panel reads the ChatModel lists to rebuild its tables. Two separate channel
 * values are kept: mViewChannelType filters what is shown and follows the checkboxes, while
 * mSendToChannelType chooses where sends go and follows _channelHandler. Sends pass rule and
 * per-channel cooldown checks; channel 5 may first resolve a typed name to a player id by server
 * request. OnDestroy writes the send channel and last player back to ChatController statics and
 * detaches every callback.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using com.obrevel.xy.modules.player.dto;
using cn.gecko.broadcast;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.challenge.dto;

public class ChatPanelController : UIViewController {
    
    /// <summary>
    /// Cooldown lengths in seconds per send channel (1, 3 and 5 in that order); StartBusyColdDown
    /// loads one into a counter that the ColdDown methods decrease by 1 every second.
    /// </summary>
    public const float WorldChannelInterval = 5f;
    public const float BanghuiChannelInterval = 2f;
    public const float SiliaoChannelInterval = 1f;

    public delegate void OnChatPanelClose();

    /// <summary>
    /// Static, so it outlives the panel; OnDestroy calls it once and then sets it to null, so a
    /// listener has to register again for each opening.
    /// </summary>
    public static OnChatPanelClose onChatPanelClose;

    /// <summary>
    /// Channel whose records are shown; Init overwrites the starting 1 with Channel_NotInitialized,
    /// so the first checkbox that reports checked always counts as a change and rebuilds the table.
    /// </summary>
    private int mViewChannelType = 1;
    /// <summary>
    /// Channel that sends go to, as reported by _channelHandler; channel 5 also changes the input
    /// layout and requires a target name.
    /// </summary>
    private int mSendToChannelType = 1;

    /// <summary>
    /// -2 matches no checkbox index or record channelType, so until a checkbox reports checked,
    /// OnPlayerMessageReceive drops every record that has a ChannelTalk.
    /// </summary>
    public const int Channel_NotInitialized = -2;
    public const int Channel_All = -1;

    #region channel checkbox
    public ChatChannelCheckbox _allChannel;
    public ChatChannelCheckbox _worldChannel;
    public ChatChannelCheckbox _banghuiChannel;
    public ChatChannelCheckbox _siliaoChannel;
    public UIChannelStatusSwitch _channelHandler;

    #endregion

    public UITable _playerChatTable;
    public UITable _systemMessageTable;

    public UIDraggablePanel _chatTableDragPanel;
    public UIDraggablePanel _chatSystemDragPanel;

    public GameObject parentPanelForChatElementSelector; 
    public ChatButtonActiveStatus petButton;
    public ChatButtonActiveStatus propButton;


    public UIChatInput _input;
    public GameObject _playerOptionObject;

    public UnityEngine.Collider _playerOptionCollider;

    public UITable itemTable;
    GameObject itemPrefab;
    List<GameObject> _itemObjs;

    /// <summary>
    /// Looked up once when the class loads; AddItemInTable compares button labels against these
    /// same instances to pick each button's handler.
    /// </summary>
    private static readonly string talk = I18nMessagesManager.gettext("私聊");
    private static readonly string addFirend = I18nMessagesManager.gettext("添加好友");
    private static readonly string guildInvite = I18nMessagesManager.gettext("邀请入帮");
    private static readonly string pvp = I18nMessagesManager.gettext("切磋");

    public UIInput _privateNameInput;
    public UISprite _privateSeparator;
    
    /// <summary>
    /// Player picked from a clicked name or from a finished id lookup; the private sends reuse the
    /// id without a server lookup while the name input still equals mLastPlayerName.
    /// </summary>
    private string mLastPlayerId;
    private string mLastPlayerName;
    /// <summary>
    /// Name and text held while a name-to-id lookup is pending; the isSiliaoSendingBusy check
    /// before every lookup keeps a second lookup from overwriting them.
    /// </summary>
    private string mTempName;
    private string mPrivateText;

    private GameObject mShowingSelector;

    private Dictionary<string, int> mPopupListNameToIntMap;
    private ChatController mChatController;
    private ChatModel mChatModel;
    private GameObject mChatContentItemPrefab;
    private GameObject mPetSelectorPrefab;
    private GameObject mPropSelectorPrefab;

    /// <summary>
    /// Static flag that is true from Init until OnDestroy, so other code can ask whether a chat
    /// panel is open.
    /// </summary>
    public static bool isOpenning {get; private set;}

    /// <summary>
    /// The order matters: the controller and model must be set before InitSystemContent reads
    /// SystemMessages, the item prefab must be loaded before any row is spawned, and
    /// InitChannelCheckbox must run before InitChannel, so the handler sync finds the checkboxes
    /// already wired.
    /// </summary>
    protected override void Init()
    {
        InitChatButtonListener();
        InitTable();
        InitHandler();
        InitChatPrefab();
        InitChatControllerAndModel();
        InitChannelCheckbox();
        InitSystemContent();
        InitChannel();
        InitOptBtn();

        isOpenning = true;
    }

    /// <summary>
    /// petButton and propButton call back here when clicked; both handlers act only when the button
    /// turns active.
    /// </summary>
    private void InitChatButtonListener()
    {
        petButton.onButtonClicked = OnPetButtonClicked;
        propButton.onButtonClicked = OnPropButtonClicked;
    }

    /// <summary>
    /// Public entry for opening a private chat with a given player: it fills the name input and
    /// switches sending to channel 5, so the next send reuses playerId_ without a lookup.
    /// </summary>
    public void SetPrivatePlayer(string playerName_, string playerId_)
    {
        UnityEngine.Debug.LogWarning("SetPrivatePlayer");
        this.mLastPlayerId = playerId_;
        this.mLastPlayerName = playerName_;
        this._privateNameInput.text = mLastPlayerName;
        this.SwitchToPrivateChannel();
    }

    protected override void ViewWillAppear(bool animated_)
    {
        base.ViewWillAppear(animated_);
    }

    /// <summary>
    /// Restores the send channel from the static that OnDestroy writes, so a reopened panel starts
    /// on the channel that was last used; the layout is applied first and then the handler UI is
    /// moved to match.
    /// </summary>
    private void InitChannel()
    {
        this.mSendToChannelType = ChatController.lastSendChannel_Type;

        this.RelayoutInputWhenChannelChange(this.mSendToChannelType);

        this._channelHandler.SetToSpecifiedChannel(this.mSendToChannelType);
    }

    /// <summary>
    /// Saves the send state to ChatController statics, then breaks every link to callbacks from the
    /// controller, checkboxes and handler, so the long-lived singleton cannot call into this
    /// destroyed panel.
    /// </summary>
    private void OnDestroy()
    {
        ChatController.lastSendChannel_Type = this.mSendToChannelType;
        ChatController.lastPlayerID = this.mLastPlayerId;
        ChatController.lastPlayerName = this.mLastPlayerName;

        // These are the five callbacks set in InitChatControllerAndModel; they are assigned with
        // =, so clearing them here leaves the controller with no handler at all.
        if (this.mChatController != null)
        {
            this.mChatController.onPlayerMessageReceive = null;
            this.mChatController.onSystemMessageReceive = null;
            this.mChatController.onPlayerNameReceive = null;
            this.mChatController.onPlayerNeedRemoveNotify = null;
            this.mChatController.onSystemNeedRemoveNotify = null;
        }

        if (this.mPopupListNameToIntMap != null)
        {
            this.mPopupListNameToIntMap.Clear();
            this.mPopupListNameToIntMap = null;
        }

        if (this._allChannel != null)
        {
            this._allChannel.onChannelChange = null;
            this._allChannel = null;
        }

        if (this._worldChannel != null)
        {
            this._worldChannel.onChannelChange = null;
            this._worldChannel = null;
        }
                   
        if (this._banghuiChannel != null)
        {
            this._banghuiChannel.onChannelChange = null;
            this._banghuiChannel = null;
        }
         
        if (this._siliaoChannel != null)
        {
            this._siliaoChannel.onChannelChange = null;
            this._siliaoChannel = null;
        }

        if (this._chatTableDragPanel != null)
        {
            this._chatTableDragPanel = null;
        }

        if (this._chatSystemDragPanel != null)
        {
            this._chatSystemDragPanel = null;
        }

        if (this.mChatController != null)
        {
            this.mChatController = null;
        }

        if (this.mChatModel != null)
        {
            this.mChatModel = null;
        }

        if (this.mChatContentItemPrefab != null)
        {
            this.mChatContentItemPrefab = null;
        }

        if (this._channelHandler != null)
        {
            this._channelHandler.onStatusChanged = null;
            this._channelHandler = null;
        }

        mPetSelectorPrefab = null;
        mPropSelectorPrefab = null;

        // Runs after the prefab references above are nulled, so the prefabs loaded for this panel
        // can be released if nothing else holds them.
        Resources.UnloadUnusedAssets();

        isOpenning = false;

        // Called after isOpenning is cleared, so a listener already sees the panel as closed.
        if (onChatPanelClose != null)
        {
            onChatPanelClose();
            onChatPanelClose = null;
        }

    }

    private void InitSystemContent()
    {
        this.RefreshSystemTable();
    }

    /// <summary>
    /// The handler reports the selected send channel through onStatusChanged; without it, picking a
    /// channel would not change where messages go.
    /// </summary>
    private void InitHandler()
    {
        if (this._channelHandler != null)
        {
            this._channelHandler.onStatusChanged = onChannelSelectCompleted;
        }
    }

    /// <summary>
    /// Only checks and logs; returning here does not stop Init, so the later steps still run.
    /// </summary>
    private void InitTable()
    {
        if (this._playerChatTable == null || this._systemMessageTable == null)
        {
            Debug.LogError("_chatTable == null || _systemMessageTable == null");
            return;
        }
    }

    /// <summary>
    /// One prefab is shared by every row in both tables; each row differs only by the width and
    /// font size set when it is spawned.
    /// </summary>
    private void InitChatPrefab()
    {
        this.mChatContentItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Chat/ChatContentItem") as GameObject;
    }

    #region chat controller & model & name list
    /// <summary>
    /// If the singleton is missing, the model stays null and the refresh methods log an error and
    /// return without building rows.
    /// </summary>
    private void InitChatControllerAndModel()
    {
        this.mChatController = ChatController.Instance;
        if (this.mChatController == null)
        {
            Debug.LogError("chat controller == null");
            return;
        }

        this.mChatModel = this.mChatController.model;

        // The assignments replace any handlers set before, so only the panel that ran Init last
        // receives messages.
        this.mChatController.onSystemMessageReceive = this.OnSystemMessageReceive;
        this.mChatController.onPlayerMessageReceive = this.OnPlayerMessageReceive;
        this.mChatController.onPlayerNeedRemoveNotify = this.OnPlayerNeedRemoveNotify;
        this.mChatController.onSystemNeedRemoveNotify = this.OnSystemNeedRemoveNotify;
        this.mChatController.onPlayerNameReceive = this.OnPlayerNameReceive;

    }
    #endregion

    /// <summary>
    /// Called by _channelHandler and directly by SwitchToPrivateChannel; the equality check makes a
    /// repeated report of the same channel a no-op.
    /// </summary>
    private void onChannelSelectCompleted(int channel_)
    {
        if (mSendToChannelType != channel_)
        {
            mSendToChannelType = channel_;

            this.RelayoutInputWhenChannelChange(this.mSendToChannelType);
        }
    }

    /// <summary>
    /// Two fixed layouts: channel 5 shows the separator and name input and narrows the text input
    /// to make room, while every other channel hides them and widens the input.
    /// </summary>
    private void RelayoutInputWhenChannelChange(int channel)
    {
        // For example, switching to 5 sets width 263 and local x -10; switching back sets width
        // 375 and x -124; only x changes, y and z are kept.
        if (channel == 5)
        {
            this._privateSeparator.alpha = 1.0f;
            this._input.SetVisibleWidth(263.0f);
            Vector3 localPostiion = this._input.transform.localPosition;
            localPostiion.x = -10.0f;
            this._input.transform.localPosition = localPostiion;

            NGUITools.SetActive(this._privateNameInput.gameObject, true);
        }
        else
        {
            this._privateSeparator.alpha = 0.0f;
            this._input.SetVisibleWidth(375.0f);
            Vector3 localPostiion = this._input.transform.localPosition;
            localPostiion.x = -124.0f;
            this._input.transform.localPosition = localPostiion;
            NGUITools.SetActive(this._privateNameInput.gameObject, false);
        }
    }

    /// <summary>
    /// Gives each checkbox the channel value it reports through OnChannelChange; if any checkbox is
    /// unassigned, none are wired and the view filter stays at Channel_NotInitialized.
    /// </summary>
    private void InitChannelCheckbox()
    {
        mViewChannelType = Channel_NotInitialized;

        if (_allChannel == null || _worldChannel == null || _banghuiChannel == null || _siliaoChannel == null)
        {
            Debug.LogError("_allChannel == null || _worldChannel == null || _banghuiChannel == null || _siliaoChannel == null");
            return;
        }

        // Channel_All (-1) turns off filtering in RefreshPlayerTable and OnPlayerMessageReceive;
        // 1, 3 and 5 must match the channelType values of records.
        _allChannel.onChannelChange = OnChannelChange;
        _allChannel._channelIndex = Channel_All;

        _worldChannel.onChannelChange = OnChannelChange;
        _worldChannel._channelIndex = 1;

        _banghuiChannel.onChannelChange = OnChannelChange;
        _banghuiChannel._channelIndex = 3;

        _siliaoChannel.onChannelChange = OnChannelChange;
        _siliaoChannel._channelIndex = 5;
    }

    /// <summary>
    /// Unchecking is ignored, so only the newly checked box counts; re-checking the current channel
    /// does not rebuild the table.
    /// </summary>
    private void OnChannelChange(int channelType, bool checked_)
    {
        if (!checked_)
        {
            return;
        }

        if (mViewChannelType != channelType)
        {
            mViewChannelType = channelType;

            RefreshPlayerTable();
        }
    }

    /// <summary>
    /// Rebuilds the whole system table from the model: old rows are removed, then one row per
    /// record is added in list order.
    /// </summary>
    private void RefreshSystemTable()
    {
        if (mChatModel == null)
        {
            Debug.LogError("mChatModel == null");
            return;
        }

        this.ClearSystemChatLabelItems();

        List<ChatRecord> systemChats = mChatModel.SystemMessages;
        if (systemChats == null)
        {
            return;
        }

        GameObject tableObject = _systemMessageTable.gameObject;
        int index = 0;
        for (int i = 0, length = systemChats.Count; i < length; i++)
        {
            ChatRecord chatRecord = systemChats[i];

            GameObject go = Utility.AddChild(_systemMessageTable.gameObject, mChatContentItemPrefab);
            // Rows are named by position, zero-padded to ten digits (the first is 0000000001) so
            // the table's name sort matches numeric order; without padding, 10 would sort before
            // 2.
            string sortingOrderString = (index + 1).ToString();
            sortingOrderString = sortingOrderString.PadLeft(10, '0');
            go.name = sortingOrderString;

            UIChatLabel chatLabel = go.GetComponent<UIChatLabel>();
            chatLabel.maxWidth = 650f;
            chatLabel.chatRecord = chatRecord;
            chatLabel.fontSize = 16;
            chatLabel.ForceUpdate();

            ++index;
        }
        // The table sorts by name and lays out again on its next update, rather than at once.
        this._systemMessageTable.sorted = true;
        this._systemMessageTable.repositionNow = true;

        // LateUpdate reads this flag and moves the system scroll bar once, however many changes
        // came in that frame.
        bSystemChatChanged = true;
    }

    /// <summary>
    /// 根据频道类型，刷新聊天表
    /// </summary>
    private void RefreshPlayerTable()
    {
        // The filter is read once into a local, so one rebuild uses one channel from start to end.
        int viewChannelType = this.mViewChannelType;

        if (mChatModel == null)
        {
            Debug.LogError("mChatModel = null");
            return;
        }

        // The old rows go first; the new rows are numbered from 1 again.
        this.ClearAllChatLabelItems();

        List<ChatRecord> playerChats = mChatModel.PlayerChats;
        if (playerChats == null)
        {
            return;
        }

        GameObject tableObject = _playerChatTable.gameObject;
        int index = 0;
        for (int i = 0, length = playerChats.Count; i < length; i++)
        {
            ChatRecord chatRecord = playerChats[i];
            
            com.obrevel.xy.modules.player.dto.ChannelTalk t = chatRecord.ChannelTalk;
            // Records with no ChannelTalk are always shown. For example, with view 3, a record of
            // channelType 1 is skipped; index grows only for shown rows, so three records with the
            // middle one skipped become rows 0000000001 and 0000000002.
            if (t != null && viewChannelType != Channel_All && viewChannelType != t.channelType)
            {
                continue;
            }

            GameObject go = Utility.AddChild(tableObject, mChatContentItemPrefab);
            string sortingOrderString = (index + 1).ToString();
            sortingOrderString = sortingOrderString.PadLeft(10, '0');
            go.name = sortingOrderString;

            UIChatLabel chatLabel = go.GetComponent<UIChatLabel>();
            // Player rows are a little wider than system rows (666 against 650) and use a smaller
            // font (14 against 16); AppendRecord uses the same values, so rebuilt and appended
            // rows look alike.
            chatLabel.maxWidth = 666f;
            chatLabel.fontSize = 14;
            chatLabel.chatRecord = chatRecord;
            chatLabel.ForceUpdate();

            ++index;
        }

        this._playerChatTable.sorted = true;

        this._playerChatTable.repositionNow = true;

        this.bPlayerChatChanged = true;
    }

    /// <summary>
    /// Adds one row without a rebuild; the caller has already checked it against the view filter.
    /// </summary>
    private void AppendRecord(ChatRecord chatRecord)
    {  
        // The row name comes from the controller's PlayerMessages value, padded to ten digits like
        // the rebuilt names, so the name sort places the row by that number.
        int chatCount = mChatController.PlayerMessages;

        string sortingOrderString = chatCount.ToString();
        sortingOrderString = sortingOrderString.PadLeft(10, '0');

        GameObject go = Utility.AddChild(_playerChatTable.gameObject, mChatContentItemPrefab);
        go.name = sortingOrderString;

        UIChatLabel chatLabel = go.GetComponent<UIChatLabel>();
        chatLabel.maxWidth = 666f;
        chatLabel.fontSize = 14;
        chatLabel.chatRecord = chatRecord;
        chatLabel.ForceUpdate();

        _playerChatTable.sorted = true;
        // Reposition lays the table out at once, unlike the repositionNow flag the full rebuild
        // sets.
        _playerChatTable.Reposition();

        this.bPlayerChatChanged = true;
    }

    /// <summary>
    /// System counterpart of AppendRecord: it names the row from the controller's SystemMesssages
    /// value and uses the system row width and font size.
    /// </summary>
    private void AppendSystemRecord(ChatRecord chatRecord)
    {
        int sysMsgCount = mChatController.SystemMesssages;

        string sortingOrderString = sysMsgCount.ToString();
        sortingOrderString = sortingOrderString.PadLeft(10, '0');

        GameObject go = Utility.AddChild(_systemMessageTable.gameObject, mChatContentItemPrefab);
        go.name = sortingOrderString;

        UIChatLabel chatLabel = go.GetComponent<UIChatLabel>();
        chatLabel.maxWidth = 650f;
        chatLabel.fontSize = 16;
        chatLabel.chatRecord = chatRecord;
        chatLabel.ForceUpdate();

        this._systemMessageTable.sorted = true;
        this._systemMessageTable.Reposition();

        this.bSystemChatChanged = true;
    }

    /// <summary>
    /// Set by the append and refresh methods and cleared in LateUpdate, so each table's scroll bar
    /// is moved at most once per frame.
    /// </summary>
    bool bPlayerChatChanged;
    bool bSystemChatChanged;

    private void LateUpdate()
    {
        if (bPlayerChatChanged)
        {
            bPlayerChatChanged = false;

            this.OnChatTableScrollBarReposition();
        }

        if (bSystemChatChanged)
        {
            bSystemChatChanged = false;

            this.OnSystemMessageScrollBarReposition();
        }
    }

    /// <summary>
    /// DestroyImmediate removes the rows at once, and the table's cached children list is emptied
    /// too, so the rebuild in the same call starts from an empty table.
    /// </summary>
    private void ClearAllChatLabelItems()
    {
        UIChatLabel[] uiChatLabelItems = _playerChatTable.GetComponentsInChildren<UIChatLabel>();
        for (int i = 0, length = uiChatLabelItems.Length; i < length; i++)
        {
            GameObject.DestroyImmediate(uiChatLabelItems[i].gameObject);
            uiChatLabelItems[i] = null;
        }

        if (this._playerChatTable.children != null)
        {
            this._playerChatTable.children.Clear();
        }
    }

    /// <summary>
    /// Destroy here is deferred until the end of the frame, unlike the player table's
    /// DestroyImmediate.
    /// </summary>
    private void ClearSystemChatLabelItems()
    {
        UIChatLabel[] uiChatLabelItems = _systemMessageTable.GetComponentsInChildren<UIChatLabel>();
        for (int i = 0, length = uiChatLabelItems.Length; i < length; i++)
        {
            GameObject.Destroy(uiChatLabelItems[i].gameObject);
            uiChatLabelItems[i] = null;
        }
    }

    /// <summary>
    /// Checks run in a fixed order: the channel rule, then empty text, then the cooldown. A failed
    /// check shows a red tip and keeps the typed text, because only Send clears the input.
    /// </summary>
    private void OnSendMessageButtonClicked()
    {
        if (!CheckRule())
        {
            return;
        }

        // OrignalJsonText is what gets sent, not the shown text.
        string str = _input.OrignalJsonText;
        if (string.IsNullOrEmpty(str))
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("消息不能为空"));
            return;
        }

        if (!CheckBusy())
        {
            return;
        }

        Send(str);
    }

    /// <summary>
    /// Channel 5 needs a target id: the cached id is used when the typed name equals
    /// mLastPlayerName; otherwise the name goes to the server, and the text is sent from
    /// OnConvertPlayerIdSuccessed. Other channels send at once with an empty target.
    /// </summary>
    private void Send(string text)
    {
        if (mSendToChannelType == 5)
        {
            // Set while a name lookup is pending; it blocks a second lookup that would overwrite
            // mPrivateText and mTempName.
            if (isSiliaoSendingBusy)
            {
                TipManager.AddRedTip(I18nMessagesManager.gettext("网络繁忙,请重试"));
                return;
            }

            // 不能对自己说话
            if (string.Equals(this._privateNameInput.text, PlayerModel.Instance.GetPlayer().nickname))
            {
                TipManager.AddRedTip(I18nMessagesManager.gettext("不能对自己说话"));
                return;
            }

            string name = _privateNameInput.text;
            if (string.IsNullOrEmpty(name))
            {
                TipManager.AddRedTip(I18nMessagesManager.gettext("姓名为空"));
                return;
            }

            if (string.Equals(name, mLastPlayerName) && !string.IsNullOrEmpty(mLastPlayerId))
            {
                ChatController.Instance.Send(mSendToChannelType, this.mLastPlayerId, text);
                _input.ClearAll();
                StartBusyColdDown(mSendToChannelType);
            }
            else
            {
                // The input is cleared at once, but the cooldown starts only when the lookup
                // succeeds; the text waits in mPrivateText.
                GeneralRequest request = PlayerService.convertPlayerId(name);
                ServiceRequestAction.requestServer(request, "player", this.OnConvertPlayerIdSuccessed, OnConvertPlayerIdError);
                this.mPrivateText = text;
                this.mTempName = name;
                _input.ClearAll();

                this.isSiliaoSendingBusy = true;
            }
        }
        else
        {
            ChatController.Instance.Send(mSendToChannelType, string.Empty, text);

            _input.ClearAll();

            StartBusyColdDown(mSendToChannelType);
        }
    }

    /// <summary>
    /// Shared by the text, prop and pet lookups; it ends the pending state so a new private send
    /// can be tried.
    /// </summary>
    private void OnConvertPlayerIdError(ErrorResponse errorResponse)
    {
        TipManager.AddRedTip(I18nMessagesManager.gettext("发送失败!"));
        this.isSiliaoSendingBusy = false;
        this.mPrivateText = null;
        this.mTempName = null;
    }

    /// <summary>
    /// Clears the pending flag before anything else, so a lookup for an unknown player still
    /// unblocks new sends.
    /// </summary>
    private void OnConvertPlayerIdSuccessed(GeneralResponse e)
    {
        this.isSiliaoSendingBusy = false;

        PlayerIdDto playerIdDto = e as PlayerIdDto;
        if (string.IsNullOrEmpty(playerIdDto.id))
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("玩家不存在"));
            mPrivateText = null;
            mTempName = null;

            return;
        }

        // Always sends on channel 5, whatever the send channel is now, since the lookup only ever
        // starts from a channel 5 send.
        ChatController.Instance.Send(5, playerIdDto.id, this.mPrivateText == null ? string.Empty : this.mPrivateText);
        StartBusyColdDown(5);

        // The name and id are cached only on success, so a second message to the same name skips
        // the lookup.
        mLastPlayerId = playerIdDto.id;
        mLastPlayerName = mTempName;

        mPrivateText = null;
        mTempName = null;
    }

    #region cd操作
    /// <summary>
    /// Returns false with a tip showing the whole seconds left; for example, 3 seconds into the
    /// 5-second channel-1 cooldown, remainWorldBusyTime is 2 and the tip shows 2. Channels with no
    /// case are never blocked.
    /// </summary>
    private bool CheckBusy()
    {
        switch (mSendToChannelType)
        {
            case 1:
                if (isWorldChannelBusy)
                {
                    TipManager.AddRedTip(string.Format(I18nMessagesManager.gettext("请{0}秒之后再发送"), (int)remainWorldBusyTime));
                    return false;
                }
                break;

            case 3:
                if (isBanghuiChannelBusy)
                {
                    TipManager.AddRedTip(string.Format(I18nMessagesManager.gettext("请{0}秒之后再发送"), (int)remainBanghuiBusyTime));
                    return false;
                }
                break;

            case 5:
                if (isSiliaoChannelBusy)
                {
                    TipManager.AddRedTip(string.Format(I18nMessagesManager.gettext("请{0}秒之后再发送"), (int)remainSiliaoBusyTime));
                    return false;
                }
                break;
        }

        return true;
    }

    /// <summary>
    /// Each channel's busy flag and counter change together; isSiliaoSendingBusy is different,
    /// because it follows a pending name lookup, not a timer.
    /// </summary>
    private bool isWorldChannelBusy;
    private bool isBanghuiChannelBusy;
    private bool isSiliaoSendingBusy;
    private bool isSiliaoChannelBusy;
    private float remainWorldBusyTime;
    private float remainBanghuiBusyTime;
    private float remainSiliaoBusyTime;

    /// <summary>
    /// Starts one timer per channel. For channel 1, the counter is set to 5 and
    /// WorldChannelColdDown runs one second later, then every second, going 4, 3, 2, 1, 0; the flag
    /// clears on the fifth call, about five seconds after the send. Other channels do nothing.
    /// </summary>
    private void StartBusyColdDown(int channel_)
    {
        switch (channel_)
        {
            case 1:
                this.isWorldChannelBusy = true;
                this.remainWorldBusyTime = WorldChannelInterval;
                // Invoke finds the method by its name string, so renaming a ColdDown method stops
                // its timer with no compile error.
                this.Invoke("WorldChannelColdDown", 1.0f);
                break;

            case 3:
                this.isBanghuiChannelBusy = true;
                this.remainBanghuiBusyTime = BanghuiChannelInterval;
                this.Invoke("BanghuiChannelColdDown", 1.0f);
                break;

            case 5:
                this.isSiliaoChannelBusy = true;
                this.remainSiliaoBusyTime = SiliaoChannelInterval;
                this.Invoke("SiliaoChannelColdDown", 1.0f);
                break;
        }
    }

    /// <summary>
    /// Counts down one second per call and keeps scheduling itself until the counter reaches zero;
    /// the clamp to zero keeps the tip from showing a negative number.
    /// </summary>
    private void WorldChannelColdDown()
    {
        remainWorldBusyTime--;
        if (remainWorldBusyTime <= 0)
        {
            remainWorldBusyTime = 0;
            isWorldChannelBusy = false;
        }
        else
        {
            this.Invoke("WorldChannelColdDown", 1.0f);
        }
    }

    private void BanghuiChannelColdDown()
    {
        remainBanghuiBusyTime--;
        if (remainBanghuiBusyTime <= 0)
        {
            remainBanghuiBusyTime = 0;
            isBanghuiChannelBusy = false;
        }
        else
        {
            this.Invoke("BanghuiChannelColdDown", 1.0f);
        }
    }

    /// <summary>
    /// With SiliaoChannelInterval at 1, the first call already brings the counter to 0, so channel
    /// 5 is blocked for about one second.
    /// </summary>
    private void SiliaoChannelColdDown()
    {
        remainSiliaoBusyTime--;
        if (remainSiliaoBusyTime <= 0)
        {
            remainSiliaoBusyTime = 0;
            isSiliaoChannelBusy = false;
        }
        else
        {
            this.Invoke("SiliaoChannelColdDown", 1.0f);
        }
    }
    #endregion

    /// <summary>
    /// Per-channel send rules: 3 needs guild membership, 1 needs grade 8 or above (grade 7 is
    /// refused, 8 passes), and any other channel, such as 5, has no rule.
    /// </summary>
    private bool CheckRule()
    {
        switch (mSendToChannelType)
        {
            case 3:
                if (!PlayerModel.Instance.hasGuild())
                {
                    TipManager.AddRedTip(I18nMessagesManager.gettext("加入帮会才能发言"));
                    return false;
                }
                break;

            case 1:
                if (PlayerModel.Instance.GetPlayer().grade < 8)
                {
                    TipManager.AddRedTip(I18nMessagesManager.gettext("8级才能发言"));
                    return false;
                }
                break;
        }
        return true;
    }

    /// <summary>
    /// 关闭按钮点击
    /// </summary>
    private void OnCloseButtonClicked()
    {
        // Closing goes through the module, and OnDestroy does the cleanup once the panel is
        // destroyed.
        ProxyChatPanelModule.Close();
    }

    /// <summary>
    /// The controller reports how many of the oldest system records were removed; the same count of
    /// rows is dropped from the front of the table, and the rest are renumbered from 1.
    /// </summary>
    private void OnSystemNeedRemoveNotify(int num_)
    {
        List<Transform> childs = this._systemMessageTable.children;
        if (childs != null)
        {
            // The count is capped at the rows present; for example, num_ 10 with 3 rows removes 3.
            int realRemoveNum = Mathf.Min(num_, childs.Count);
            for (int i = 0; i < realRemoveNum; i++)
            {
                Transform temp = childs[0];
                childs.RemoveAt(0);
                GameObject.DestroyImmediate(temp.gameObject);
                temp = null;
            }

            // Renumbering keeps names contiguous; for example, 5 rows with num_ 2 leaves three
            // rows named 0000000001 to 0000000003.
            realRemoveNum = childs.Count;
            for (int i = 0; i < realRemoveNum; i++)
            {
                Transform temp = childs[i];
                string sortingOrderString = (i + 1).ToString();
                sortingOrderString = sortingOrderString.PadLeft(10, '0');
                temp.name = sortingOrderString;
            }

            this._systemMessageTable.Reposition();
        }

    }

    /// <summary>
    /// Same trim as OnSystemNeedRemoveNotify for the player table: oldest rows go first (for
    /// example, num_ 2 of 5 rows leaves 3 rows named 0000000001 to 0000000003), and num_ is capped
    /// at the row count.
    /// </summary>
    private void OnPlayerNeedRemoveNotify(int num_)
    {
        List<Transform> childs = this._playerChatTable.children;
        if (childs != null)
        {
            int realRemoveNum = Mathf.Min(num_, childs.Count);
            for (int i = 0; i < realRemoveNum; i++)
            {
                Transform temp = childs[0];
                childs.RemoveAt(0);
                GameObject.DestroyImmediate(temp.gameObject);
                temp = null;
            }

            realRemoveNum = childs.Count;
            for (int i = 0; i < realRemoveNum; i++)
            {
                Transform temp = childs[i];
                string sortingOrderString = (i + 1).ToString();
                sortingOrderString = sortingOrderString.PadLeft(10, '0');
                temp.name = sortingOrderString;
            }

            this._playerChatTable.Reposition();
        }

    }

    /// <summary>
    /// Appended with no filter, because the system table is not split by channel.
    /// </summary>
    private void OnSystemMessageReceive(ChatRecord record_)
    {
        this.AppendSystemRecord(record_);
    }

    private void OnPlayerMessageReceive(ChatRecord record_)
    {
        // Player messages outside the channel being viewed are dropped here rather than appended.
        // A record's ChannelTalk, when present, has a channelType matching the checkbox indices: 1
        // world, 3 guild, 5 private.
        if (record_.ChannelTalk != null && mViewChannelType != Channel_All && mViewChannelType != record_.ChannelTalk.channelType)
        {
            GameDebuger.Log("type != viewType,ignore!");
            return;
        }

        AppendRecord(record_);
    }

    /// <summary>
    /// 私聊按钮点击
    /// </summary>
    private void OnPrivateChatButtonClicked()
    {
        // Fills the name input with the player whose name was clicked last, so the next channel 5
        // send can reuse the cached id.
        HidePlayerOptionPanel();

        if (_privateNameInput != null)
        {
            _privateNameInput.text = mLastPlayerName;
        }

        // SwitchToPrivateChannel runs only when not already on channel 5; the name is refreshed
        // either way.
        if (mSendToChannelType != 5)
        {
            SwitchToPrivateChannel();
        }
    }

    /// <summary>
    /// 添加好友按钮点击
    /// </summary>
    private void OnBecomeFriendButtonClicked()
    {
        // The invite goes by nickname, while OnGuildInvite and OnPvpBtn use mLastPlayerId.
        HidePlayerOptionPanel();

        FriendModel.Instance.inviteByNickname(mLastPlayerName);
    }

    private void OnGuildInvite()
    {
        HidePlayerOptionPanel();

        // The guild invite button exists only when InitOptBtn found the player's own guild
        // position with isInvita equal to 1.
        GuildModel.Instance.Invite(mLastPlayerId);

    }

    /// <summary>
    /// Public, like the other option buttons, and reached through UIButtonMessage by its name; this
    /// one does not hide the option panel.
    /// </summary>
    public void OnPvpBtn()
    {
        // Two local checks run before any request: the escort mark and a battle in progress each
        // stop the invite with a tip.
        if (MissionGuidePathFinder.Instance.InEscortMark)
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("问途中无法切磋"));
            return;
        }

        if(BattleManager.IsBattlePlaying()) {
            TipManager.AddRedTip(I18nMessagesManager.gettext("战斗中无法切磋"));
            return;
        }
        
        // The success callback opens a timer window for the remaining time from the response and
        // stores its id in the listener's static field, where it can be found later.
        ServiceRequestAction.requestServer(com.obrevel.xy.services.PvpService.invite(mLastPlayerId), I18nMessagesManager.gettext("切磋邀请"), delegate(GeneralResponse e)
        {
            PvpInviteResultDto dto = e as PvpInviteResultDto;
            PvpInviteResultDtoListener.TipsWinID = WindowManager.openTimerWindowUserDefault(dto.remainTime,
               AppUtils.toText(I18nMessagesManager.gettext("正在对{}发起切磋请求"), new object[] { mLastPlayerName }), I18nMessagesManager.gettext("对方拒绝了你的切磋请求"), null,
               null,
               I18nMessagesManager.gettext("取消"),
               delegate(int time)
               {
                   // A time above zero from the window makes the client send cancelInvite for the
                   // same player and reset the stored window id.
                   if (time > 0)
                   {
                       ServiceRequestAction.requestServer(com.obrevel.xy.services.PvpService.cancelInvite(mLastPlayerId));
                       PvpInviteResultDtoListener.TipsWinID = 0;
                   }
               }
               );
        }, null, null, null, null);

    }

    /// <summary>
    /// Turning off the collider along with the object keeps the hidden panel from taking clicks.
    /// </summary>
    private void HidePlayerOptionPanel()
    {
        _playerOptionCollider.enabled = false;

        NGUITools.SetActive(_playerOptionObject, false);
    }

    /// <summary>
    /// Builds the option buttons once per panel; if _itemObjs already has entries, it does nothing,
    /// so a change to guild rights after Init is not picked up.
    /// </summary>
    private void InitOptBtn()
    {
        if (itemPrefab == null)
        {
            itemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Chat/ChatItemBtn") as GameObject;
        }
        if (_itemObjs == null)
        {
            _itemObjs = new List<GameObject>();
        }
        // The order is private chat, add friend, guild invite (only with invite rights), then pvp;
        // the first gets the up background and the last the down background.
        if (_itemObjs.Count == 0)
        {
            List<string> list = new List<string>();
            list.Add(talk);
            list.Add(addFirend);
            if (GuildModel.Instance.getSelf() != null &&
                GuildModel.Instance.getSelf().playerPosition.isInvita == 1)
            {
                list.Add(guildInvite);
            }
            list.Add(pvp);

            // For example, with four entries the backgrounds are up, centre, centre, down; with
            // three they are up, centre, down.
            for (int i = 0; i < list.Count; i++)
            {
                if (i == 0)
                {
                    AddItemInTable(list[i], "up");
                }
                else if (i == (list.Count - 1))
                {
                    AddItemInTable(list[i], "down");
                }
                else
                {
                    AddItemInTable(list[i]);
                }
            }

            itemTable.repositionNow = true;

        }
    }

    /// <summary>
    /// Matches the label string to a handler by comparing it with the static strings; a string
    /// matching none gets a button with a background and the prefab's label but no handler set.
    /// </summary>
    private void AddItemInTable(string str, string bgSpriteName = "centre")
    {
        if (itemPrefab == null)
        {
            return;
        }
        GameObject go = NGUITools.AddChild(itemTable.gameObject, itemPrefab);
        _itemObjs.Add(go);

        UIButtonMessage uiBtnMessage = go.GetComponent<UIButtonMessage>();
        UISprite bgSprite = go.transform.Find("BgSprite").GetComponent<UISprite>();

        UILabel label = go.transform.Find("Label").GetComponent<UILabel>();

        bgSprite.spriteName = bgSpriteName;

        if (label == null)
        {
            return;
        }

        // UIButtonMessage calls functionName on this panel's GameObject by name, so the four
        // handler methods must keep the exact names given below.
        uiBtnMessage.target = gameObject;
        if (uiBtnMessage == null)
        {
            return;
        }

        if (go == null)
        {
            return;
        }

        if (str == addFirend)
        {
            label.text = addFirend;
            go.name = "1_AddFriendButton";
            uiBtnMessage.functionName = "OnBecomeFriendButtonClicked";
        }
        else if (str == talk)
        {
            label.text = talk;
            go.name = "2_TalkBtn";
            uiBtnMessage.functionName = "OnPrivateChatButtonClicked";
        }
        else if (str == guildInvite)
        {
            label.text = guildInvite;
            go.name = "3_GuildInvite";
            uiBtnMessage.functionName = "OnGuildInvite";
        }
        else if (str == pvp)
        {
            label.text = pvp;
            go.name = "4_Pvp";
            uiBtnMessage.functionName = "OnPvpBtn";
        }

    }

    /// <summary>
    /// Moves the option panel to the clicked row's world x and y, then shifts it in local space to
    /// the row's right and down by half its height. For example, size (100, 20) adds 70.5 + 50 =
    /// 120.5 to x and takes 10 off y.
    /// </summary>
    private void ShowPlayerOptionPanel(GameObject gameObject_, Vector2 size_)
    {
        Transform itemObject = gameObject_.transform;
        Transform tableObject = _playerOptionObject.transform;

        Vector3 p = tableObject.position;
        p.x = itemObject.position.x;
        p.y = itemObject.position.y;
        tableObject.position = p;

        Vector3 l = tableObject.localPosition;
        l.x += 70.5f + size_.x / 2;
        l.y -= size_.y / 2;
        tableObject.localPosition = l;

        _playerOptionCollider.enabled = true;

        NGUITools.SetActive(_playerOptionObject, true);

    }

    /// <summary>
    /// Called by the controller when a name in a row is clicked; clicking one's own name is
    /// ignored, so the options never target the player themselves.
    /// </summary>
    private void OnPlayerNameReceive(GameObject gameObject_, Vector2 size_,
        string playerName_, string playerId_)
    {
        string myPlayerId = PlayerModel.Instance.GetPlayerId();
        if (myPlayerId == playerId_)
        {
            return;
        }

        // These become the target of every option button and of the next channel 5 send.
        mLastPlayerName = playerName_;
        mLastPlayerId = playerId_;

        ShowPlayerOptionPanel(gameObject_, size_);
    }

    /// <summary>
    /// 切换到私聊频道
    /// </summary>
    private void SwitchToPrivateChannel()
    {
        // Updating the send channel directly applies the channel 5 layout at once; if the handler
        // then reports 5 through onStatusChanged, the equality check makes that report a no-op.
        this.onChannelSelectCompleted(5);
        _channelHandler.SetToSpecifiedChannel(5);
    }

    /// <summary>
    /// Runs once per changed frame from LateUpdate: when the content is taller than the panel, the
    /// scroll bar is set to 1, the end; when it all fits, it is set back to 0.
    /// </summary>
    private void OnChatTableScrollBarReposition()
    {
        if (_chatTableDragPanel != null && _chatTableDragPanel.verticalScrollBar != null)
        {
            if (_chatTableDragPanel.shouldMoveVertically)
            {
                if (_chatTableDragPanel.verticalScrollBar.scrollValue < 1)
                {
                    _chatTableDragPanel.verticalScrollBar.scrollValue = 1;
                }
            }
            else
            {
                if (_chatTableDragPanel.verticalScrollBar.scrollValue > 0)
                {
                    _chatTableDragPanel.verticalScrollBar.scrollValue = 0;
                }
            }
        }
    }

    /// <summary>
    /// Same scroll rule as for the chat table, applied to the system table's drag panel.
    /// </summary>
    private void OnSystemMessageScrollBarReposition()
    {
        if (_chatSystemDragPanel != null && _chatSystemDragPanel.verticalScrollBar != null)
        {
            if (_chatSystemDragPanel.shouldMoveVertically)
            {
                if (_chatSystemDragPanel.verticalScrollBar.scrollValue < 1)
                {
                    _chatSystemDragPanel.verticalScrollBar.scrollValue = 1;
                }
            }
            else
            {
                if (_chatSystemDragPanel.verticalScrollBar.scrollValue > 0)
                {
                    _chatSystemDragPanel.verticalScrollBar.scrollValue = 0;
                }
            }
        }
    }

    /// <summary>
    /// Turns off both selector buttons, whichever selector is open, and destroys it.
    /// </summary>
    private void RestChatElementSelector()
    {
        petButton.IsActived = false;
        propButton.IsActived = false;
        GameObject.Destroy(mShowingSelector);
        mShowingSelector = null;
    }

    #region 道具选择
    private void OnPropButtonClicked(ChatButtonActiveStatus selfComponent)
    {
        // Clicks that turn the button off are ignored; closing is done by the selector's cancel
        // callback or by the next activating click.
        if (selfComponent.IsActived)
        {
            GameObject prefab;
            // The selector prefab is loaded on first use and kept until OnDestroy.
            if (mPropSelectorPrefab != null)
            {
                prefab = mPropSelectorPrefab;
            }
            else
            {
                prefab = mPropSelectorPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Chat/ChatPropSelector") as GameObject;
            }

            // If any selector, pet or prop, is open, this click only closes it; for example,
            // clicking prop while the pet selector is open deactivates both buttons and opens
            // nothing.
            if (mShowingSelector != null)
            {
                RestChatElementSelector();
                return;
            }

            // Spawned under the given parent at x 0, y 0 and z -1.
            mShowingSelector = Utility.AddChild(parentPanelForChatElementSelector, prefab, 0, 0, -1.0f);

            ChatPropSelector propSelector = mShowingSelector.GetComponent<ChatPropSelector>();
            propSelector.onCancel = OnPropSelectorCancel;
            propSelector.onSelect = OnPropSelectorSelected;
        }
    }

    /// <summary>
    /// Follows the same path as sending text, but without the empty-text check: the rule, the
    /// cooldown and, for channel 5, a name lookup unless the typed name matches the cached player.
    /// </summary>
    private void OnPropSelectorSelected(string playerItemId, bool isProp)
    {
        if (!CheckRule())
        {
            return;
        }

        if (!CheckBusy())
        {
            return;
        }

        if (mSendToChannelType == 5)
        {
            if (isSiliaoSendingBusy)
            {
                TipManager.AddRedTip(I18nMessagesManager.gettext("网络繁忙,请重试"));
                return;
            }

            string name = _privateNameInput.text;

            if (string.Equals(name, PlayerModel.Instance.GetPlayer().nickname))
            {
                TipManager.AddRedTip(I18nMessagesManager.gettext("不能对自己说话"));
                return;
            }

            // On the direct path the selector is closed after sending; on the lookup path it is
            // left open while the request runs.
            if (string.Equals(name, mLastPlayerName) && !string.IsNullOrEmpty(mLastPlayerId))
            {
                ChatController.Instance.SendProp(isProp, mSendToChannelType, playerItemId, mLastPlayerId);
                StartBusyColdDown(mSendToChannelType);
                OnPropSelectorCancel();
            }
            else
            {
                GeneralRequest request = PlayerService.convertPlayerId(name);
                ServiceRequestAction.requestServer(request, "player", this.OnPropRequestPlayerIdSuccessed, OnConvertPlayerIdError);
                this.mTempName = name;
                // The item id and the prop flag wait in fields shared with the pet path, until
                // OnPropRequestPlayerIdSuccessed sends them.
                this.mTempPlayerShowId = playerItemId;
                this.mTempIsProp = isProp;

                this.isSiliaoSendingBusy = true;
            }
        }
        else
        {
            mChatController.SendProp(isProp, mSendToChannelType, playerItemId, string.Empty);

            StartBusyColdDown(mSendToChannelType);
            OnPropSelectorCancel();
        }
    }

    private void OnPropSelectorCancel()
    {
        propButton.IsActived = false;
        if (mShowingSelector != null)
        {
            GameObject.Destroy(mShowingSelector);
            mShowingSelector = null;
        }
    }

    private bool mTempIsProp;
    private string mTempPlayerShowId;

    /// <summary>
    /// On success the looked-up name and id become the cached target, then the item is sent on
    /// channel 5 and that channel's cooldown starts.
    /// </summary>
    private void OnPropRequestPlayerIdSuccessed(GeneralResponse e)
    {
        this.isSiliaoSendingBusy = false;

        PlayerIdDto playerIdDto = e as PlayerIdDto;
        // An empty id means no such player; the held name and item id are dropped, and the pending
        // flag was already cleared above.
        if (string.IsNullOrEmpty(playerIdDto.id))
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("玩家不存在"));
            mTempName = null;
            mTempPlayerShowId = null;

            return;
        }

        mLastPlayerId = playerIdDto.id;
        mLastPlayerName = mTempName;

        mChatController.SendProp(mTempIsProp, 5, mTempPlayerShowId, mLastPlayerId);

        StartBusyColdDown(5);

        mTempName = null;
        mTempPlayerShowId = null;
    }

    #endregion

    #region 宠物选择
    /// <summary>
    /// Same flow as OnPropButtonClicked, with the pet selector prefab; since both share
    /// mShowingSelector, only one selector is open at a time.
    /// </summary>
    private void OnPetButtonClicked(ChatButtonActiveStatus selfComponent)
    {
        if (selfComponent.IsActived)
        {
            GameObject prefab;
            if (mPetSelectorPrefab != null)
            {
                prefab = mPetSelectorPrefab;
            }
            else
            {
                prefab = mPetSelectorPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Chat/ChatPetSelector") as GameObject;
            }

            if (mShowingSelector != null)
            {
                RestChatElementSelector();
                return;
            }
     
            mShowingSelector = Utility.AddChild(parentPanelForChatElementSelector, prefab, 0, 0, -1.0f);

            ChatPetSelector petSelector = mShowingSelector.GetComponent<ChatPetSelector>();
            petSelector.onCancel = OnPetSelectorCancel;
            petSelector.onSelect = OnPetSelectorSelected;
        }
    }

    /// <summary>
    /// Pet counterpart of OnPropSelectorSelected, with the same order of checks; on channel 5 it
    /// either sends to the cached player or starts a lookup that holds the pet id in
    /// mTempPlayerShowId.
    /// </summary>
    private void OnPetSelectorSelected(string playerPetId)
    {
        if (!CheckRule())
        {
            return;
        }

        if (!CheckBusy())
        {
            return;
        }

        if (mSendToChannelType == 5)
        {
            if (isSiliaoSendingBusy)
            {
                TipManager.AddRedTip(I18nMessagesManager.gettext("网络繁忙,请重试"));
                return;
            }

            string name = _privateNameInput.text;

            if (string.Equals(name, PlayerModel.Instance.GetPlayer().nickname))
            {
                TipManager.AddRedTip(I18nMessagesManager.gettext("不能对自己说话"));
                return;
            }

            if (string.Equals(name, mLastPlayerName) && !string.IsNullOrEmpty(mLastPlayerId))
            {
                mChatController.SendPet(mSendToChannelType, playerPetId, mLastPlayerId);
                StartBusyColdDown(mSendToChannelType);
                OnPetSelectorCancel();
            }
            else
            {
                GeneralRequest request = PlayerService.convertPlayerId(name);
                ServiceRequestAction.requestServer(request, "player", this.OnPetRequestPlayerIdSuccessed, OnConvertPlayerIdError);
                this.mTempName = name;
                this.mTempPlayerShowId = playerPetId;

                this.isSiliaoSendingBusy = true;
            }
        }
        else
        {
            mChatController.SendPet(mSendToChannelType, playerPetId, string.Empty);

            StartBusyColdDown(mSendToChannelType);
            OnPetSelectorCancel();
        }
    }

    /// <summary>
    /// Closes whichever selector is in mShowingSelector and turns off only the pet button.
    /// </summary>
    private void OnPetSelectorCancel()
    {
        petButton.IsActived = false;
        if (mShowingSelector != null)
        {
            GameObject.Destroy(mShowingSelector);
            mShowingSelector = null;
        }
    }

    #region 宠物私聊

    /// <summary>
    /// Finishes a pet send that waited on a name lookup: the id is cached for later sends, the pet
    /// goes on channel 5 and that channel's cooldown starts.
    /// </summary>
    private void OnPetRequestPlayerIdSuccessed(GeneralResponse e)
    {
        this.isSiliaoSendingBusy = false;

        PlayerIdDto playerIdDto = e as PlayerIdDto;
        if (string.IsNullOrEmpty(playerIdDto.id))
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("玩家不存在"));
            mTempName = null;
            mTempPlayerShowId = null;

            return;
        }

        mLastPlayerId = playerIdDto.id;
        mLastPlayerName = mTempName;

        mChatController.SendPet(5, mTempPlayerShowId, mLastPlayerId);
        StartBusyColdDown(5);

        mTempName = null;
        mTempPlayerShowId = null;
    }

    #endregion

    #endregion
}

/*
 * Shows random online players as FriendCell rows and lets the user invite one. Start requests the
 * players, and each returned ShortXYPlayerDto is wrapped in a new FriendRelationDto so the shared
 * cell can show it. Clicking a row highlights it and copies the nickname into playerNameLabel.
 * OnInviteFriend passes that label text to FriendModel.inviteByNickname.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.friend.dto;
using com.obrevel.xy.services;
using UnityEngine;
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.player.dto;


public class FriendSearchContentPane : BaseTabContentView, IFriendPane {
	public UITable friendPane;
	public UILabel playerNameLabel;
	private List<FriendCell> _cells;
	private GameObject mFriendCellPrefab;
	
	void Awake() {
		mFriendCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabMailContent/FriendCellPrefab") as GameObject;
	}

	// Use this for initialization
	void Start () {
		_cells = new List<FriendCell>();
		ServiceRequestAction.requestServer(FriendService.randomPlayers(), I18nMessagesManager.gettext("随机在线玩家"), onRandomPlayersSuccess);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private void onRandomPlayersSuccess(GeneralResponse e) {
		DataList list = e as DataList;
		
		foreach (ShortXYPlayerDto dto in list.items) {
			FriendRelationDto t = new FriendRelationDto();
			t.player = dto;
			addFriend(t);
		}
	}

	private void addFriend(FriendRelationDto dto) {
		GameObject itemGO = mFriendCellPrefab;
		if (itemGO == null) {
			GameDebuger.Log("prefab == null");
			return;
		}
		GameObject go = NGUITools.AddChild(friendPane.gameObject, itemGO);
		FriendCell script = go.GetComponent<FriendCell>();
		script.setData(dto,this);
		_cells.Add(script);
		friendPane.Reposition();
	}

	public void showFriend(FriendRelationDto friend) {
		foreach (FriendCell c in _cells) {
			c.SetSelect(c.getData().player.id == friend.player.id);
		}
		// The invite reads this label, so selecting a row sets which player gets invited.
		playerNameLabel.text = friend.player.nickname;
	}
	
	public void OnInviteFriend() {
		// The label may hold the localized placeholder text; neither that text nor an empty label
		// sends an invite.
		if (playerNameLabel.text != string.Empty && playerNameLabel.text != I18nMessagesManager.gettext("点击输入玩家名字")) {
			FriendModel.Instance.inviteByNickname(playerNameLabel.text);
		}
	}
}

/*
 * Lists the player's friends as FriendCell rows under a UITable, built from FriendModel's list on
 * Start and whenever the model raises its update event. A remove event deletes the matching row.
 * Clicking a row highlights it and calls ProxyFriendInfoModuel.Open. Destroy unsubscribes both
 * handlers before destroying the object.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.friend.dto;
using UnityEngine;
using com.obrevel.xy.services;
using com.obrevel.xy.modules;


public class FriendContentPane : BaseTabContentView, IFriendPane {
	public UITable friendPane;
	private List<FriendCell> _cells;
	private GameObject mFriendCellPrefab;

	void Awake() {
		mFriendCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabMailContent/FriendCellPrefab") as GameObject;
	}

	// Use this for initialization
	void Start() {
		// Handlers subscribed here stay on the singleton until Destroy removes them.
		FriendModel.Instance.OnFriendUpdate += onFriendUpdate;
		FriendModel.Instance.OnFriendRemove += onFriendRemove;
		_cells = new List<FriendCell>();
		onFriendUpdate ();

	}
	public void onFriendUpdate() {
		List<FriendRelationDto> list = FriendModel.Instance.getFriendList();
		foreach (FriendRelationDto dto in  list) {
			addFriend(dto);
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

	public void onFriendRemove(FriendRelationDto friend) {
		foreach (FriendCell c in _cells) {
			// Rows match by player id, not by reference, and only the first match is removed. The
			// break ends the loop right after the list changes, before foreach would step again.
			if (c.getData().player.id == friend.player.id) {
				NGUITools.Destroy(c.gameObject);
				_cells.Remove(c);
				break;
			}
		}
		friendPane.Reposition();
	}

	public void showFriend(FriendRelationDto friend) {
		foreach (FriendCell c in _cells) {
			// Only rows whose player id matches the clicked friend stay highlighted.
			c.SetSelect(c.getData().player.id == friend.player.id);
		}
		ProxyFriendInfoModuel.Open (friend);

	}


	public override void Destroy() {
		FriendModel.Instance.OnFriendUpdate -= onFriendUpdate;
		FriendModel.Instance.OnFriendRemove -= onFriendRemove;
		NGUITools.Destroy (gameObject);
	}
}

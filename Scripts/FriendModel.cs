/*
 * Fetches the friend list from the server and keeps it for the friend panes, which read it through
 * getFriendList and listen to OnFriendUpdate and OnFriendRemove. SetUp or upDate sends the enter
 * request, and its response replaces the stored list and raises OnFriendUpdate. Agreeing to an
 * invite, or a local add, appends to the list without raising either event. Removal by server
 * request or by id deletes one entry and raises OnFriendRemove. Nickname invites check the local
 * list first.
 */
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.friend.dto;
using com.obrevel.xy.services;
using UnityEngine;
using com.obrevel.xy.modules.mail.dto;

/// <summary>
/// Process-wide singleton holding the friend list from the server. _dtos is null until the first
/// enter response, and getFriendList dereferences it.
/// </summary>
internal class FriendModel {
	public delegate void OnFriendUpdateDelegate();
	public delegate void OnFriendRemoveDelegate(FriendRelationDto friend);
	
	public OnFriendUpdateDelegate OnFriendUpdate;
	public OnFriendRemoveDelegate OnFriendRemove;
	
	
	private static readonly FriendModel instance = new FriendModel();
	
	public static FriendModel Instance
	{
		get{
			return instance;
		}
	}
	
	
	/// <summary>
	/// 好友列表
	/// </summary>
	private PlayerFriendDto _dtos;
	
	public List<FriendRelationDto> getFriendList() {
		return _dtos.friendRelations;
	}
	
	public void SetUp() {
		upDate();
	}
	
	public void upDate() {
		ServiceRequestAction.requestServer(FriendService.enter(), string.Empty, onFriendListSuccess);
	}
	
	
	
	private void onFriendListSuccess(GeneralResponse e) {
		// The as-cast leaves _dtos null when the response is not a PlayerFriendDto.
		_dtos = e as PlayerFriendDto;
		if (OnFriendUpdate != null) {
			OnFriendUpdate();
		}
	}
	
	public void addFriend(FriendRelationDto dto) {
		// Before the first list response the relation is dropped, and no event is raised in either
		// case.
		if (_dtos != null && _dtos.friendRelations != null) {
			_dtos.friendRelations.Add (dto);
		}
	}
	
	public bool isFriend(string id) {
		if (_dtos != null && _dtos.friendRelations != null && _dtos.friendRelations.Count > 0) {
			foreach (FriendRelationDto dto in _dtos.friendRelations) {
				if (id == dto.player.id) {
					return true;
				}
			}
		}
		return false;
	}

	#region 通过昵称邀请好友请求
	public void inviteByNickname(string nickname) {
		// Before the list is loaded an empty list is looped, so the invite goes straight to the
		// server.
		foreach (FriendRelationDto dto in (_dtos != null && _dtos.friendRelations != null ? _dtos.friendRelations : new List<FriendRelationDto>())) {
			if (nickname == dto.player.nickname) {
				TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("{}已经是您的好友"), nickname));
				return ;
			}
		}
		ServiceRequestAction.requestServer(FriendService.inviteByNickname(nickname), string.Empty, e=>{
			TipManager.AddGreenTip(I18nMessagesManager.gettext("成功邀请玩家:") + nickname);
		});
	}
	#endregion

	public void agreeInvite(MailDto dto, Action SetCurrMailNull) {
		// When the server replies, the invite mail is deleted and the returned relation is
		// appended.
		ServiceRequestAction.requestServer(FriendService.agree(dto.id), string.Empty, e=>{
			FriendRelationDto friend = e as FriendRelationDto;
			TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("同意玩家{}的好友邀请"), dto.fromName));
			if (SetCurrMailNull != null) {
				SetCurrMailNull();
			}
			MailModel.Instance.delMail(dto, false);
			addFriend(friend);
		});
	}

	public void removeFriend(FriendRelationDto friend) {
		ServiceRequestAction.requestServer(FriendService.remove(friend.player.id), I18nMessagesManager.gettext("移除好友"), e => {
			TipManager.AddGreenTip(I18nMessagesManager.gettext("移除好友:") + friend.player.nickname);
			// Unlike removeFriend(string), this does not match by id; it removes the passed object
			// from the list.
			_dtos.friendRelations.Remove(friend);
			if (OnFriendRemove != null) {
				OnFriendRemove(friend);
			}
		});
	}
	
	/// <summary>
	/// Local-only removal: no server request is sent, only the first entry with that id is removed,
	/// and OnFriendRemove receives the removed relation.
	/// </summary>
	public void removeFriend(string id) {
		if (_dtos == null || _dtos.friendRelations == null || _dtos.friendRelations.Count == 0) {
			return;
		}
		for (int a=0; a<_dtos.friendRelations.Count; a++) {
			FriendRelationDto dto = _dtos.friendRelations[a];
			if (_dtos.friendRelations [a].player.id == id) {
				_dtos.friendRelations.RemoveAt (a);
				if (OnFriendRemove != null) {
					OnFriendRemove(dto);
				}
				return;
			}
		}
	}

	public void ChangeFriendsNameInLocal(string _playerId, string _newNickName) {
		if (_dtos.friendRelations.Count > 0) {
			for (int i = 0; i < _dtos.friendRelations.Count; i++) {
				if (_dtos.friendRelations[i].player.id == _playerId) {
					_dtos.friendRelations[i].player.nickname = _newNickName;
				}
			}
		}
	}
	
}

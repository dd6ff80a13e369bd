/*
 * Lists system mails and shows the selected one's body and its attachments, and lets the player
 * claim attachments or delete mails. The list flow mirrors the other mail pane: Start subscribes
 * and requests, onMailListUpDate rebuilds the rows, auto-selects the first and marks it read.
 * Attachments fill a fixed pool: itemId below 100 goes to the wealth sprite and label pairs, the
 * rest go to three ItemCells built in Awake. Claiming goes through MailModel.extract, and
 * onExtract redraws the row and the view. Deletion is refused while attachments remain unclaimed.
 */
using UnityEngine; 
using System.Collections.Generic;
using com.obrevel.xy.modules.mail.dto;
using com.obrevel.xy.services;
using cn.gecko.player.msg;

public class MailSystemContentPane : BaseTabContentView, IMailPane
{

	public UIGrid mailContent;
	public UIButton delBtn;
	public UIButton receiveBtn;
	public UILabel mailLabel;
	public UIGrid itemGroup;
	/// <summary>
	/// A fixed pool of item slots, filled in Awake by the parameterless addMail, which adds an
	/// ItemCell rather than a mail row.
	/// </summary>
	private List<ItemCell> itemList;
	/// <summary>
	/// These lists are indexed together, so wealthLblList needs at least as many entries as
	/// wealthSpriteList.
	/// </summary>
	public List<UISprite> wealthSpriteList;
	public List<UILabel> wealthLblList;
	public UIScrollBar scrollBar;
	private List<MailCell> _cells;
	private GameObject mMailItemPrefab;
	private GameObject mItemPrefab;
	private MailDto _currDto;

	void Awake ()
	{
		mMailItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab ("Prefabs/Module/MainView/TabView/TabMailContent/MailItemPrefab") as GameObject;
		mItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab ("Prefabs/Module/MainView/TabView/TabPacketContent/ItemCellPrefab") as GameObject;
		itemList = new List<ItemCell> ();
		
		// Three item slots: item attachments beyond the third are not shown.
		addMail ();
		addMail ();
		addMail ();
	}
	
	void addMail ()
	{
		GameObject prefab = mItemPrefab;
		if (prefab == null) {
			GameDebuger.Log ("prefab == null", true);
			return ;
		}
		GameObject go = NGUITools.AddChild (itemGroup.gameObject, prefab);
		ItemCell cell = go.GetComponent<ItemCell> ();
		itemList.Add (cell);
		itemGroup.Reposition ();
	}
	
	public override void InitView (string tabType)
	{
	}
	
	void Start ()
	{
		_cells = new List<MailCell> ();
		
		MailModel.Instance.OnMailListUpdate += onMailListUpDate;
		MailModel.Instance.OnMailDel += onMailDel;
		MailModel.Instance.OnExtract += onExtract;
		MailModel.Instance.upDate ();
		setMailVisible (false);
	}
	
	void onMailListUpDate ()
	{
		// The list comes unread-first, newest-first, so the auto-selected first row is an unread
		// mail when there is one.
		List<MailDto> list = MailModel.Instance.getMails (MailType.SYSTEM);
		showMailList (list);
	}
	
	void showMailList (List<MailDto> list)
	{
		foreach (MailCell cell in _cells) {
			NGUITools.Destroy (cell.gameObject);
		}
		_cells.Clear ();
		foreach (MailDto dto in list) {
			addMail (dto);
		}
		if (_cells.Count > 0) {
			_cells [0].select (true);
			if (_cells [0].getData ().readStatus == 0) {
				_cells [0].getData ().readStatus = 1;
				_cells [0].setReadStatus ();
				ServiceRequestAction.requestServer (MailService.mark (_cells [0].getData ().id));
			}
			showMail (_cells [0].getData ());
		}
	}
	
	void addMail (MailDto dto)
	{
		GameObject prefab = mMailItemPrefab;
		if (prefab == null) {
			GameDebuger.Log ("prefab == null", true);
			return ;
		}
		GameObject go = NGUITools.AddChild (mailContent.gameObject, prefab);
		MailCell cell = go.GetComponent<MailCell> ();
		cell.setData (dto, this);
		_cells.Add (cell);
		mailContent.Reposition ();
	}
	
	public void showMail (MailDto dto)
	{
		_currDto = dto;
		mailLabel.text = dto.body + "\n                        " + DateUtil.getDate (dto.createTime);
		// setMailVisible(true) empties every slot first, and the loop below refills them, so this
		// call must come before the loop.
		setMailVisible (true);
		int itemIndex = 0;
		int wealthIndex = 0;
		if (dto.attachment != null && dto.attachment.Count > 0) {
			for (int i = 0; i < dto.attachment.Count; i++) {
				// For example, attachments [itemId 2 × 50, itemId 1005 × 1] put sprite "2" with
				// label "50" in wealth slot 0, and item 1005 with count 1 in item slot 0. Extra
				// wealth attachments beyond the number of sprites are skipped.
				if (dto.attachment [i].itemId < 100) {
					if (wealthIndex < wealthSpriteList.Count) {
						
						NGUITools.SetActive (wealthSpriteList [wealthIndex].gameObject, true);
						wealthSpriteList [wealthIndex].spriteName = dto.attachment [i].itemId+"";
						wealthLblList [wealthIndex].text = dto.attachment [i].count.ToString ();
						wealthIndex++;
					}
				} else {
					if (itemIndex < itemList.Count) {
						PackItemDto item = PackItemUtils.getPackitemDto (dto.attachment [i].itemId);
						// An id that PackItemUtils cannot resolve still takes a slot: setData gets
						// null and the index moves on.
						if (item != null)
							item.count = dto.attachment [i].count;
						itemList [itemIndex].setData (item);
						itemIndex++;
					}
				}
			}
		}
		
		// Empties the slots this mail did not use, so no attachment from the previous mail stays
		// visible.
		for (; itemIndex < itemList.Count; itemIndex++) {
			itemList [itemIndex].setData ((PackItemDto)null);
		}
		
		for (; wealthIndex < wealthSpriteList.Count; wealthIndex++) {
			NGUITools.SetActive (wealthSpriteList [wealthIndex].gameObject, false);
			wealthLblList [wealthIndex].text = string.Empty;
		}
		foreach (MailCell cell in _cells) {
			cell.select (cell.getData ().id == dto.id);
		}
	}
	
	void onDelBtn ()
	{
		if (_currDto != null) {
			// The same attachment check exists in MailModel.delMail, but this one returns first
			// with its own tip.
			if (_currDto.attachment != null && _currDto.attachment.Count > 0) {
				TipManager.AddGreenTip (I18nMessagesManager.gettext ("请先领取附件"));
				return ;
			}
			MailModel.Instance.delMail (_currDto);
			_currDto = null;
		}
	}
	
	void OnDelAllBtn ()
	{
		List<MailDto> list = new List<MailDto> ();
		foreach (MailCell cell in _cells) {
			if (cell.getState ()) {
				// Any checked mail with attachments cancels the whole batch.
				if (cell.getData ().attachment != null && cell.getData ().attachment.Count > 0) {
					TipManager.AddGreenTip (I18nMessagesManager.gettext ("请先领取附件"));
					return ;
				}
				list.Add (cell.getData ());
			}
		}
		// With no row checked, only the mail on display is deleted, and the same attachment rule
		// applies to it.
		if (list.Count == 0) {
			if (_currDto != null) {
				if (_currDto.attachment != null && _currDto.attachment.Count > 0) {
					TipManager.AddGreenTip (I18nMessagesManager.gettext ("请先领取附件"));
					return ;
				}
				MailModel.Instance.delMail (_currDto);
				_currDto = null;
			}
			
			
			
		} else {
			_currDto = null;
			MailModel.Instance.delMail (list);
		}
	}
	
	public void onMailDel (string mailIdSet)
	{
		foreach (MailCell cell in _cells) {		
			if (cell.getData ().id == mailIdSet) {
				NGUITools.Destroy (cell.gameObject);
				// The break is needed because Remove changes _cells inside the foreach.
				_cells.Remove (cell);
				
				scrollBar.scrollValue -= 0.001f;
				mailContent.Reposition ();
				break;
			}
		}
		setMailVisible (false);
	}
	
	/// <summary>
	/// Checked mails with attachments are claimed in the loop, except the one on display, which is
	/// claimed after it. With no row checked, only the displayed mail is claimed. If checked mails
	/// A and B both have attachments and B is on display, A is claimed in the loop and B
	/// afterwards. If the displayed mail is not checked while others are, it is not claimed.
	/// </summary>
	void onReceiveBtn ()
	{
		bool isShow = false;
		bool isOk = true;
		foreach (MailCell cell in _cells) {
			if (cell.getState ()) {
				isOk = false;
				if (cell.getData ().attachment != null && cell.getData ().attachment.Count > 0) {
					if (_currDto != null) {
						if (cell.getData ().id != _currDto.id) {
							MailModel.Instance.extract (cell.getData ());
						} else {
							isShow = true;	
						}
					} else {
						MailModel.Instance.extract (cell.getData ());
					}
				}
			}
		}
		if (isOk) {
			isShow = true;
		}
		
		if (isShow) {
			if (_currDto != null && _currDto.attachment != null && _currDto.attachment.Count > 0) {
				MailModel.Instance.extract (_currDto);
			}
		}
	}
	
	public void onExtract (MailDto dto)
	{
		foreach (MailCell cell in _cells) {
			if (cell.getData ().id == dto.id) {
				cell.setData (dto);
				break;
			}
		}
		handleSelect ();
		// The view is redrawn only when the claimed mail is the one on display, which empties its
		// slots.
		if (_currDto != null && dto.id == _currDto.id) {
			showMail (dto);
		}
	}
	
	private void setMailVisible (bool b)
	{
		mailLabel.gameObject.SetActive (b);
		handleSelect ();
		// The slots are emptied whether b is true or false.
		for (int i = 0; i < itemList.Count; i++) {
			itemList [i].setData ((PackItemDto)null);
		}
		
		for (int i = 0; i < wealthSpriteList.Count; i++) {
			NGUITools.SetActive (wealthSpriteList [i].gameObject, false);
			wealthLblList [i].text = string.Empty;
		}
	}
	
	public void handleSelect ()
	{
		int num = 0;
		bool hasAttachment = false;
		foreach (MailCell cell in _cells) {
			if (cell.getState ()) {
				num++;
				if (cell.getData ().attachment != null && cell.getData ().attachment.Count > 0) {
					hasAttachment = true;
				}
			}
		}
		// With two or more rows checked, exactly one of receive or delete is shown: receive when
		// any checked mail still has attachments.
		if (num > 1) {
			if (hasAttachment) {
				receiveBtn.gameObject.SetActive (true);
				delBtn.gameObject.SetActive (false);
			} else {
				receiveBtn.gameObject.SetActive (false);
				delBtn.gameObject.SetActive (true);
			}
		} else {
			delBtn.gameObject.SetActive (_currDto != null);
			// With one row or none checked, receive needs the displayed mail to have attachments,
			// and delete needs only a displayed mail.
			receiveBtn.gameObject.SetActive (_currDto != null && _currDto.attachment != null && _currDto.attachment.Count > 0);
		}
	}
	
	public override void Destroy ()
	{
		MailModel.Instance.OnMailListUpdate -= onMailListUpDate;
		MailModel.Instance.OnMailDel -= onMailDel;
		MailModel.Instance.OnExtract -= onExtract;
		MailModel.Instance.handleAllRead();
		NGUITools.Destroy (gameObject);
	}
}

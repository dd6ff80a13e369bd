/*
 * Lists every mail that is not a system mail, shows the selected one's body, and offers delete and
 * reply, or reject and agree for friend requests. Start subscribes to MailModel and requests the
 * list. The list arrives later through onMailListUpDate, which rebuilds every row, selects the
 * first one and marks it read. Deletes go through MailModel, whose OnMailDel callback removes the
 * row. Destroy must unsubscribe, because the model is a long-lived singleton. Destroy also
 * refreshes the new-mail guide.
 */
using UnityEngine; 
using System.Collections.Generic;
using com.obrevel.xy.modules.mail.dto;
using com.obrevel.xy.services;

public class MailContentPane : BaseTabContentView,IMailPane {

	public UIGrid mailContent;
	public UIButton delBtn;
	public UIButton replyBtn;
	public UILabel mailLabel;
	public UIPanel replyPane;
	public UILabel replyLabel;
	public UIInput sendInput;
	public UILabel delBtnLabel;
	public UILabel replyBtnLabel;
	public UIScrollBar scrollBar;
	
	private List<MailCell> _cells;
	private MailDto _currDto;
	
	/// <summary>
	/// Loaded once in Awake. addMail logs and adds no row when it is null.
	/// </summary>
	private GameObject mMailItemPrefab;
	
	void Awake()
	{
		mMailItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabMailContent/MailItemPrefab") as GameObject;
	}
	
	public override void InitView (string tabType)
	{
		
	}
	
	void Start ()
	{
		_cells = new List<MailCell> ();
		
		// Rejects any character the input font has no glyph for.
		sendInput.validator += cnValidator;
		MailModel.Instance.OnMailListUpdate += onMailListUpDate;
		MailModel.Instance.OnMailDel += onMailDel;
		// The reply is handled asynchronously by onMailListUpDate, so the body stays hidden until
		// a mail is shown.
		MailModel.Instance.upDate();
		setMailVisible(false);
		replyPane.gameObject.SetActive(false);
	}
	
	void onMailListUpDate()
	{
		// The list comes unread-first, newest-first, so the auto-selected first row is an unread
		// mail whenever one exists.
		List<MailDto> list = MailModel.Instance.getAllMails();
		showMailList(list);
	}
	
	void showMailList(List<MailDto> list)
	{
		// Each update destroys and rebuilds all rows, so no row survives from the previous list.
		foreach(MailCell cell in _cells)
		{
			NGUITools.Destroy(cell.gameObject);
		}
		_cells.Clear();
		foreach(MailDto dto in list)
		{
			addMail(dto);
		}
		if(_cells.Count >0)
		{
			_cells[0].select(true);
			if(_cells[0].getData().readStatus ==0)
			{
				_cells[0].getData().readStatus = 1;
				_cells[0].setReadStatus();
				ServiceRequestAction.requestServer(MailService.mark(_cells[0].getData().id));
			}
			showMail(_cells[0].getData());
		}
	}
	
	void addMail(MailDto dto)
	{
		GameObject prefab = mMailItemPrefab;
		if(prefab== null){GameDebuger.Log("prefab == null",true);return ;}
		GameObject go = NGUITools.AddChild(mailContent.gameObject,prefab);
		MailCell cell = go.GetComponent<MailCell>();
		cell.setData(dto,this);
		_cells.Add(cell);
		mailContent.Reposition();
	}
	
	public void showMail(MailDto dto)
	{
		_currDto = dto;
		mailLabel.text = dto.body +"\n                        " +DateUtil.getDate(dto.createTime);
		foreach(MailCell cell in _cells)
		{
			cell.select(cell.getData().id == dto.id);
		}
		// onReplyBtn branches on the same ADD_FRIEND check, so the relabelled reply button acts as
		// agree.
		if(_currDto.type == MailType.ADD_FRIEND)
		{
			replyBtnLabel.text = I18nMessagesManager.gettext("同意");
			delBtnLabel.text = I18nMessagesManager.gettext("拒绝");
		}
		else
		{
			replyBtnLabel.text = I18nMessagesManager.gettext("回复");
			delBtnLabel.text = I18nMessagesManager.gettext("删除");
		}
		setMailVisible(true);
	}
	
	void onDelBtn()
	{
		if(_currDto != null)
		{
			
			// _currDto is cleared before the request, so the handleSelect that follows OnMailDel
			// hides both buttons.
			MailDto _dto = _currDto;
			_currDto = null;
			MailModel.Instance.delMail(_dto);
		}
	}
	
	void OnDelAllBtn()
	{
		List<MailDto> list = new List<MailDto>();
		foreach(MailCell cell in _cells)
		{
			if(cell.getState())
			{
				list.Add(cell.getData());
			}
		}
		// When no row is checked, only the mail on display is deleted.
		if(list.Count == 0)
		{
				list.Add(_currDto);
		}
		_currDto = null;
		MailModel.Instance.delMail(list);
	}
	
	public void onMailDel(string mailIdSet)
	{
		foreach(MailCell cell in _cells)
		{		
			// The break is needed: Remove changes _cells inside the foreach, and going on would
			// throw. Only the first row with a matching id is removed.
			if(cell.getData().id == mailIdSet )
			{
				NGUITools.Destroy(cell.gameObject);
				_cells.Remove(cell);
				scrollBar.scrollValue -= 0.001f;
				mailContent.Reposition();
				break;
			}
		}
		setMailVisible(false);
	}
	
	void onReplyBtn()
	{
		if(_currDto.type == MailType.ADD_FRIEND)
		{
			MailDto dto = _currDto;
			// agreeInvite is handed SetCurrMailNull as its callback to clear the current mail.
			FriendModel.Instance.agreeInvite(dto,SetCurrMailNull);
		}
		else
		{
			replyPane.gameObject.SetActive(true);
			replyLabel.text = I18nMessagesManager.gettext("亲爱的朋友,我在召唤你!");
		}
	}
	
	private void SetCurrMailNull()
	{
		_currDto = null;
	}
	
	void onReply()
	{
		replyPane.gameObject.SetActive(false);
		// A subject containing the localized friend-mail marker gets a fixed reply subject. Any
		// other subject gets the reply prefix put in front of it.
		if(_currDto.subject.IndexOf(I18nMessagesManager.gettext("好友信件"),0) != -1)
		{
			MailModel.Instance.sendMail(_currDto.fromName,I18nMessagesManager.gettext("回复:好友信件"),replyLabel.text);
		}
		else
		{
			MailModel.Instance.sendMail(_currDto.fromName,I18nMessagesManager.gettext("回复:") +_currDto.subject,replyLabel.text);
		}
	}
	
	void onExitReply()
	{
		replyPane.gameObject.SetActive(false);
	}
	
	private void setMailVisible(bool b)
	{
		mailLabel.gameObject.SetActive(b);
		handleSelect();
	}
	
	public void handleSelect()
	{
		int num = 0;
		foreach(MailCell cell in _cells)
		{
			if(cell.getState())
			{
				num ++;
			}
		}
		// With two or more rows checked, only delete is offered. Otherwise both buttons follow
		// whether a mail is on display.
		if(num >1)
		{
			replyBtn.gameObject.SetActive(false);
			delBtn.gameObject.SetActive(true);
		}
		else
		{
			delBtn.gameObject.SetActive(_currDto!=null);
			replyBtn.gameObject.SetActive(_currDto!=null);
		}
	}
	
	private char cnValidator(string curText,char nextChar)
	{
		BMGlyph bmg = sendInput.label.font.bmFont.GetGlyph(nextChar);
		if(bmg== null)
		{
			TipManager.AddRedTip(I18nMessagesManager.gettext("请输入简体中文,字母,数字"));
			// Returning '\0' drops the typed character.
			return '\0';
		}
		else return nextChar;
	}
	
	public override void Destroy ()
	{
		MailModel.Instance.OnMailListUpdate -= onMailListUpDate;
		MailModel.Instance.OnMailDel -= onMailDel;
		sendInput.validator -= cnValidator;
		MailModel.Instance.handleAllRead();
		NGUITools.Destroy(gameObject);
	}
}

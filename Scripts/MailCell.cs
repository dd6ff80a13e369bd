/*
 * Draws one mail as a list row and passes clicks and check-box changes on to the owning IMailPane.
 * setData picks the label colour and the icon from readStatus, the attachment list and the type.
 * The two-argument setData must be called first, because OnClick and OnActivate call through
 * _parent. Clicking an unread mail shows it, sets readStatus to 1, redraws the row and sends a
 * mark request.
 */
using UnityEngine; 
using com.obrevel.xy.modules.mail.dto;
using com.obrevel.xy.services;

public class MailCell : MonoBehaviour {
	
	public UILabel mailNameLabel;
	public UISprite bgSprite;
	public UISprite iconSprite;
	
	private MailDto _dto;
	private IMailPane _parent;
	private bool _state;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void setData(MailDto dto,IMailPane parent)
	{
		_parent = parent;
		setData(dto);
	}
	
	public void setData(MailDto dto)
	{
		_dto = dto;
		// The icon is hidden at the start of each call, and only the branches with an attachment
		// show it again. A readStatus other than 0 or 1 matches no branch, so the label keeps its
		// old text.
		iconSprite.gameObject.SetActive(false);
		if(dto.readStatus == 1 && (dto.attachment ==null ||dto.attachment.Count == 0))
		{
			mailNameLabel.text = AppUtils.createColorText(dto.subject +"\n" +dto.fromName,"656364");
		}
		else if(dto.readStatus == 1 && dto.attachment !=null && dto.attachment.Count >0)
		{
			mailNameLabel.text = AppUtils.createColorText(dto.subject +"\n" +dto.fromName,"5b422c");
			iconSprite.gameObject.SetActive(true);
			iconSprite.spriteName = "ReadAttachment";
		}
		else if(dto.readStatus == 0)
		{
			if(dto.type == MailType.SYSTEM)
			{
				mailNameLabel.text = AppUtils.createColorText(dto.subject +"\n" +dto.fromName,"efb748");
				if(dto.attachment !=null && dto.attachment.Count >0)
				{
					iconSprite.gameObject.SetActive(true);
					iconSprite.spriteName = "UnreadAttachment";
				}
				else 
				{
					iconSprite.spriteName = "Unread";
				}
			}
			else
			{
				mailNameLabel.text = AppUtils.createColorText(dto.subject +"\n" +dto.fromName,"FFFFFF");
				iconSprite.spriteName = "Unread";
			}
		}
	}
	
	public MailDto getData()
	{
		return _dto;
	}
	
	public void select(bool b)
	{
		bgSprite.gameObject.SetActive(b);
	}
	
	public void OnActivate(bool state)
	{
		// The pane counts rows whose stored state is true in its handleSelect.
		_state = state;
		_parent.handleSelect();
	}
	
	public bool getState()
	{
		return _state;
	}
	
	public void setReadStatus()
	{
		setData(_dto);
	}
	
	void OnClick()
	{
		_parent.showMail(_dto);
		// Only the first click on an unread mail sends the mark request, because readStatus is set
		// to 1 right after.
		if(_dto.readStatus == 0)
		{
			_dto.readStatus = 1;
			setData(_dto);
			ServiceRequestAction.requestServer(MailService.mark(_dto.id));
		}
	}
}

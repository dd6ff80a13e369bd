using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.mail.dto;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.services;
using cn.gecko.player.msg;




/// <summary>
/// Holds the player's mail list as a singleton cache shared by the mail panes. upDate requests the
/// list from the server. The success callback replaces and sorts _list, then fires
/// OnMailListUpdate, and panes read filtered copies through getMails or getAllMails. The delete and
/// extract methods send requests and only change the cache and raise OnMailDel or OnExtract in
/// their success callbacks. The delMail overload with isTip changes only the local list.
/// </summary>
class MailModel {
	
	public delegate void OnMailListUpdateDelegate();
	public delegate void OnMailDelDelegate(string mailIdSet);
	public delegate void OnExtractDelegate(MailDto dto);
	
	/// <summary>
	/// These are plain delegate fields: panes attach with += and must detach with -=. Each one is
	/// invoked only when it is not null.
	/// </summary>
	public OnMailListUpdateDelegate OnMailListUpdate;
	public OnMailDelDelegate OnMailDel;
	public OnExtractDelegate OnExtract;
	
	private List<MailDto> _list;
	
	public MailModel ()
	{
		_list = new List<MailDto>();
	}
	
	private static readonly MailModel instance = new MailModel();
    
    public static MailModel Instance
    {
        get {return instance;}
    }

    public void upDate()
    {
    	ServiceRequestAction.requestServer(MailService.mine(),"",onMailListSuccess);
    }
    
    private void onMailListSuccess(GeneralResponse e)
    {
    	DataList re = e as DataList;
    	_list.Clear();
    	foreach(MailDto dto in re.items)
    	{
    		_list.Add(dto);
    	}
    	// The sort puts read mails before unread ones, and within each group older before newer.
    	// For example, read mails at times 5 and 2 and an unread mail at 3 sort to [read 2, read
    	// 5, unread 3].
    	_list.Sort(MailCompare);
    	if(OnMailListUpdate != null)
    	{
    		OnMailListUpdate();
    	}
    }
    
    public static int MailCompare (MailDto lhs, MailDto rhs)
    {
    	// Any readStatus pair other than 1/0 or 0/1, including values outside 0 and 1, falls
    	// through to the createTime comparison.
    	if(lhs.readStatus == 1 && rhs.readStatus == 0)
    	{
    		return -1;
    	}
    	else if(lhs.readStatus == 0 && rhs.readStatus == 1)
    	{
    		return 1;
    	}
    	else
    	{
    		if(lhs.createTime > rhs.createTime) return 1;
    		if(lhs.createTime < rhs.createTime) return -1;
    		else return 0;
    	}
    }

    public List<MailDto> getMails(int type)
    {
    	List<MailDto> list = new List<MailDto>();
    	// Walking backwards reverses the sorted order into unread-first, newest-first. The sorted
    	// [read 2, read 5, unread 3] becomes [unread 3, read 5, read 2].
    	for(int i = _list.Count-1;i >=0;i--)
    	{
    		if(_list[i].type == type)
    		{
    			list.Add(_list[i]);
    		}
    	}
    	return list;
    }
    
    public List<MailDto> getAllMails()
    {
    	List<MailDto> list = new List<MailDto>();
    	for(int i = _list.Count-1;i >=0;i--)
    	{
    		// Leaves out SYSTEM mails, which getMails(MailType.SYSTEM) serves instead.
    		if(_list[i].type !=  MailType.SYSTEM)
    		{
    			list.Add(_list[i]);
    		}
    	}
    	return list;
    }

    public void sendMail(string toName,string subject ,string body)
    {
    	// A null or empty body shows a tip and sends nothing.
    	if(string.IsNullOrEmpty(body))
    	{
    		TipManager.AddRedTip(I18nMessagesManager.gettext("内容不能为空"));
    		return ;
    	}
    	
    	ServiceRequestAction.requestServer(MailService.send(toName,subject,body), string.Empty,
                delegate(GeneralResponse e) {
                	TipManager.AddGreenTip(I18nMessagesManager.gettext("发送邮件成功"));
                });
    }
    
    public void delMail(List<MailDto> mailList)
    {
    	string ids = string.Empty;
    	foreach(MailDto dto in mailList)
    	{
    		// A single mail with an unclaimed attachment cancels the whole batch before any
    		// request is sent.
    		if(dto.attachment !=null && dto.attachment.Count >0)
    		{
    			TipManager.AddRedTip(I18nMessagesManager.gettext("您有附件未领取不能删除邮件"));
    			return;
    		}
    		// The ids are joined with commas and the trailing comma is trimmed, so ids a and b
    		// give "a,b". An empty list sends an empty string.
    		ids +=dto.id +",";
    	}
    	if( ids.Length>0)
    	{
    		ids = ids.Substring(0,ids.Length -1);
    	}
    	ServiceRequestAction.requestServer(MailService.remove(ids), string.Empty,
                delegate(GeneralResponse e) {
                	TipManager.AddGreenTip(I18nMessagesManager.gettext("删除邮件成功"));
                	// OnMailDel fires once per mail, so each pane removes one row per call.
                	foreach(MailDto mail in mailList)
                	{
                		_list.Remove(mail);
                		if(OnMailDel != null)
                		{
                			OnMailDel(mail.id);
                		}
                	}
                });
    }
    
    public void delMail(MailDto dto)
    {
    	if(dto.attachment !=null && dto.attachment.Count >0)
    	{
    		TipManager.AddRedTip(I18nMessagesManager.gettext("您有附件未领取不能删除邮件"));
    		return;
    	}
    	ServiceRequestAction.requestServer(MailService.remove(dto.id), string.Empty,
                delegate(GeneralResponse e) {
                	TipManager.AddGreenTip(I18nMessagesManager.gettext("删除邮件成功"));
                	_list.Remove(dto);
                	if(OnMailDel != null)
                	{
                		OnMailDel(dto.id);
                	}
                });
    }
    
    public void delMail(MailDto dto , bool isTip)
    {
    	if(isTip)
        {
        	TipManager.AddGreenTip( I18nMessagesManager.gettext("删除邮件成功"));
        }
	    // Removes only the first entry with a matching id and sends no request. OnMailDel still
	    // fires when no id matched.
	    for(int i=0;i<_list.Count;i++)
	    {
	       if(_list[i].id == dto.id)
	       {
	        _list.RemoveAt(i);
	        break;
	       }
	    }
       
        if(OnMailDel != null)
	    {
		  OnMailDel(dto.id);
	    }
    	
    }
    
      
    public void extract(MailDto dto)
    {
    	ServiceRequestAction.requestServer(MailService.extract(dto.id), string.Empty,
                delegate(GeneralResponse e) {
                	TipManager.AddGreenTip(I18nMessagesManager.gettext("领取邮件附件成功"));
                	// Clearing the attachment list makes the rows and panes treat the mail as
                	// having none once OnExtract redraws them.
                	dto.attachment = null;
                	if(OnExtract != null)
                	{
                		OnExtract(dto);
                	}
                });
    }
    
    /// <summary>
    /// 处理所有阅读过的邮件
    /// </summary>
    public void handleAllRead()
    {
		// The first unread mail's type turns the guide on. With no unread mail the guide is turned
		// off with type 0.
		for(int i=0;i<_list.Count;i++)
		{
			if(_list[i].readStatus == 0)
			{
				GuideManager.Instance.ActiveGuideNewMail(true,_list[i].type);
				return;
			}
		}
		GuideManager.Instance.ActiveGuideNewMail(false,0);
    }
}

/*
 * Adds every journal id from a JournalNotify to JournalInfoModel one at a time, in list order,
 * with no de-duplication here.
 */
using System;
using com.obrevel.xy.modules.journal.dto;
public class JournalNotifyListener : BaseDtoListener
{
		
	public JournalNotifyListener ()
	{
	}
	
	protected override Type getDtoClass ()
	{
		return	typeof(JournalNotify);
	}
	
	public override void process (object dto)
	{
		JournalNotify notify = dto as JournalNotify;
		foreach(int t in notify.journalId){
			JournalInfoModel.Instance.AddJournal(t);	
		}
	}
}

/*
 * Notification holding one integer type.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.mail.dto
{
	public class MailNotify
	{
		
		public int type;
	}
}

/*
 * Notification with the number of seconds for which talk is disabled.
 */
namespace com.obrevel.xy.modules.config.dto
{
    public class DisableTalkNotify
   {
	    public int seconds;

	    public DisableTalkNotify()
	    {
    }
    }
}

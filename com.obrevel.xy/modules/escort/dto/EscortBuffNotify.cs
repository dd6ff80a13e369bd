/*
 * Notification with a playerId and an opType value for an escort buff.
 */
namespace com.obrevel.xy.modules.escort.dto
{
    public class EscortBuffNotify
   {
	    public string playerId;
	    public int opType;

	    public EscortBuffNotify()
	    {
        }
    }
}

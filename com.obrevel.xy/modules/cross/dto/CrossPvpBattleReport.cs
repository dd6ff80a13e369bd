/*
 * Plain report for a cross PvP battle: service and player ids, score, overTime, waitTime, copper
 * and gameId.
 */
namespace com.obrevel.xy.modules.cross.dto
{

    public class CrossPvpBattleReport
   {
	    public int serviceId;
	    public long playerId;
	    public int score;
	    public long overTime;
	    public int waitTime;
	    public int copper;
	    public long gameId;

	    public CrossPvpBattleReport()
	    {
        }
    }
}

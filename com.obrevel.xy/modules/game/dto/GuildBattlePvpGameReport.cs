/*
 * Subclass of PlayerGameReport for guild battle PvP that adds no fields.
 */
namespace com.obrevel.xy.modules.game.dto
{
    public class GuildBattlePvpGameReport : PlayerGameReport
   {
	    public GuildBattlePvpGameReport()
	    {
        }
    }
}

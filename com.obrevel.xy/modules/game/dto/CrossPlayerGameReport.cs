/*
 * Subclass of PlayerGameReport for cross battles that adds no fields.
 */
namespace com.obrevel.xy.modules.game.dto
{
    public class CrossPlayerGameReport : PlayerGameReport
   {
	    public CrossPlayerGameReport()
	    {
        }
    }
}

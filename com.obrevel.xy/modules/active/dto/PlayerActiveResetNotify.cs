/*
 * Declares PlayerActiveResetNotify with no members, so instances carry no data.
 */
namespace com.obrevel.xy.modules.active.dto
{
    public class PlayerActiveResetNotify
    {
    }
}


/*
 * Response holding the current AnnouncementDto entries; the list is never initialized here, so it
 * starts null.
 */
namespace com.obrevel.xy.modules.receive.dto
{
	/// <summary>
	/// All current announcements.
	/// </summary>
	public class AnnouncementList : cn.gecko.broadcast.GeneralResponse
	{
		public System.Collections.Generic.List<com.obrevel.xy.modules.receive.dto.AnnouncementDto> announcements;
	}
}

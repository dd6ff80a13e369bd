/// <summary>
/// One game notice of the notice board (read from JSON by JsonNoticeVOListParser).
/// </summary>
public class NoticeVO
{
	public int id;
	public string subject;
	public string body;
}

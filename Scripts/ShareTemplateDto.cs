/// <summary>
/// One share template; SNSShare fills in the {N} and {V} placeholders in summaryTemplate.
/// </summary>
public class ShareTemplateDto
{
	public int id;
	public string title;
	public string summaryTemplate;
	public string hardURL;
	public string imageURL;
	public string clientIden;
	public string clientParams;
}

/// <summary>
/// One entry of SocialFileDto.channelQQGroups, filled and read by JsonSocialFileDtoParser.
/// </summary>
public class QQGroupDto
{
	public string groupNumber;
	public string name;
	public string joinCode;
	public string channelIden;
}

/*
 * Holds the social settings that JsonSocialFileDtoParser fills and SocialFileModel caches,
 * including the deny lists and templates used by the share classes.
 */
using System.Collections.Generic;
public class SocialFileDto
{
	public string qqGroupJoinURL;
	public string shareGoURL;
	public List<QQGroupDto> channelQQGroups;
	public List<string> disableSocialChannels;
	public List<string> disableSocialOrigins;
	public List<ShareTemplateDto> shareTemplates;
}

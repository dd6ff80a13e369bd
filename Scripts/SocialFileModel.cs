/*
 * Setup asks ServiceProviderManager for the social file and caches the reply in the static
 * SocialFile, which stays null until the reply arrives.
 */
using System;
public class SocialFileModel
{
	public static SocialFileDto SocialFile;
	public static void Setup()
	{
		ServiceProviderManager.RequestSocial(new Action<SocialFileDto>(SocialFileModel.OnSocialFileGot));
	}
	private static void OnSocialFileGot(SocialFileDto dto)
	{
		SocialFileModel.SocialFile = dto;
	}
}

/*
 * Shared settings for this platform: the init keys, plus the last login's username and time.
 * configInit creates one instance on its first call and returns that same instance afterwards, so
 * every holder shares its fields.
 */
using UnityEngine;

public class PipawConfig:PlatformCommonInfo
{
		public static PipawConfig pipawConfig;

		public string merchantId = "YOUR_PIPAW_MERCHANT_ID";
		public string merchantAppId = "YOUR_PIPAW_MERCHANT_APP_ID";
		public string appId = "YOUR_PIPAW_APP_ID";
		public string privateKey = "YOUR_PIPAW_PRIVATE_KEY";
		public string username = string.Empty;
		public string time = string.Empty;
		public PipawConfig ()
		{
				comefrom = "pipaw";

		}
		
		public static PipawConfig configInit ()
		{
				if (pipawConfig == null) {
						pipawConfig = new PipawConfig ();
				}

				return pipawConfig;
		}
}

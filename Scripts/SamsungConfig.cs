/*
 * Shared singleton holding the game id and channel sent at init, plus the virtual currency rate
 * and name used to label purchases. The name is translated once, when the instance is first built.
 */
using UnityEngine;

public class SamsungConfig:PlatformCommonInfo
{
		public static SamsungConfig samsungConfig;
		
		public string gameId = "YOUR_SAMSUNG_GAME_ID";
		public string channel = "samsung";
		public int virtualMoneyAmount = 10;
		public string virtualMoneyName = I18nMessagesManager.gettext("元宝");
		
		public SamsungConfig ()
		{
				comefrom = "samsung";
				accountManagement = true;
				logoutOperating = true;
		}
		
		public static SamsungConfig configInit ()
		{
				if (samsungConfig == null) {
						samsungConfig = new SamsungConfig ();
				}
				
				return samsungConfig;
		}
}

/*
 * Holds static game configuration: a localized display name, a service type string, and service
 * and channel URLs, each built by appending a path to one of two root strings.
 */
using UnityEngine;

public class GameInfo{
	public static string GameName{
		get{
			return I18nMessagesManager.gettext("口袋仙剑");
		}

	}
		
	public static string HA_SERVICE_MAIN_TYPE = "com/obrevel/xy";
	
	
	/////////////////////////////官方服务器/////////////////////
	public static string SERVICE_ROOT = "http://s.gameservice.example/gsc"; 
	public static string CHANNEL_ROOT = "http://play.gamechannel.example/ts/channel"; 

	
	/// <summary>
	/// Static initializers run in textual order, so this concatenation uses SERVICE_ROOT's value at
	/// type load; reassigning a root later leaves every derived URL unchanged.
	/// </summary>
	public static string GET_PLAYERS_URL = SERVICE_ROOT + "/player/players.json"; 
	
	public static string CHANNEL_global_announcements = CHANNEL_ROOT+ "/global_announcements";
	public static string CHANNEL_social = CHANNEL_ROOT+ "/social";
	public static string CHANNEL_gameservers = CHANNEL_ROOT+ "/inner/gameservers";
	
	public static string CHANNEL_BACKGROUND_PIC = CHANNEL_ROOT+ "/progress_background";
	public static string CHANNEL_BACKGROUND_PIC_ROOT = CHANNEL_ROOT+ "/progress_image/";
	
	public static string CHANNEL_ACTIVITYTIPS_PIC_ROOT = CHANNEL_ROOT + "/promotion_image/";
	
}

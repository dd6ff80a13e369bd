using System;
using System.Collections.Generic;
using System.Text;
using MiniJSON;

/// <summary>
/// The channel SDK registry: the build's channel provider (an IServiceProvider) is set up at
/// start, and sign-in, accounts and payment go through it. A build without a channel provider has
/// no channel sign-in and no payment: Charge then pays nothing. Also fetches the operation data
/// of the channel server (activity labels, notices, pay configuration, version, social links,
/// announcements, loading picture, activity tips) as JSON.
/// </summary>
public class ServiceProviderManager
{
	private static IServiceProvider _sp = null;

	public static void Setup(IServiceProvider sp)
	{
		_sp = sp;
	}

	public static bool HasSP()
	{
		return _sp != null;
	}

	public static void Init(IServiceProviderCallback callback)
	{
		if (_sp != null)
		{
			_sp.Init(callback);
		}
	}

	public static void Login(int itemID = -1)
	{
		if (_sp == null)
		{
			return;
		}
		if (itemID < 0 || !(_sp is BaseIServiceProvider))
		{
			_sp.Login();
		}
		else
		{
			((BaseIServiceProvider)_sp).Login_new(itemID);
		}
	}

	public static void Logout()
	{
		if (_sp != null)
		{
			_sp.Logout();
		}
	}

	public static void AccountManager()
	{
		if (_sp != null)
		{
			_sp.AccountManager();
		}
	}

	public static void ShowWidget()
	{
		if (_sp != null)
		{
			_sp.ShowWidget();
		}
	}

	public static bool IsLoginBtnRemains()
	{
		return _sp != null && _sp.IsLoginBtnRemains();
	}

	public static bool IsAccountManagement()
	{
		return _sp != null && _sp.IsAccountManagement();
	}

	public static bool IsSuspendedWizard()
	{
		return _sp != null && _sp.IsSuspendedWizard();
	}

	public static bool IsLogoutOnServerReturnList()
	{
		return _sp != null && _sp.IsLogoutOnServerReturnList();
	}

	public static bool IsGameUpgrade()
	{
		return _sp != null && _sp.IsGameUpgrade();
	}

	/// <summary>The channel's origin (its meta-data); empty without a channel.</summary>
	public static string GetOrigin()
	{
		return _sp == null ? string.Empty : _sp.GetMetaData();
	}

	/// <summary>Pays through the channel. Without a channel nothing is paid.</summary>
	public static void Charge(float rmb, string commodityId)
	{
		if (_sp == null)
		{
			TipManager.AddRedTip(I18nMessagesManager.gettext("当前版本不支持充值"));
			return;
		}
		ChargeInfo info = new ChargeInfo();
		info.amount = rmb;
		info.commodityId = commodityId;
		info.orderId = GetRoleId() + "_" + DateTime.UtcNow.Ticks;
		_sp.Charge(info);
	}

	public static int GetServerId()
	{
		ServerInfo info = ServerManager.Instance.GetServerInfo();
		return info == null ? 0 : info.serviceId;
	}

	public static string GetServerName()
	{
		ServerInfo info = ServerManager.Instance.GetServerInfo();
		return info == null ? string.Empty : info.name;
	}

	public static string GetRoleId()
	{
		com.obrevel.xy.modules.player.dto.XYPlayerDto player = PlayerModel.Instance.GetPlayer();
		return player == null ? string.Empty : player.id;
	}

	public static string GetRoleName()
	{
		com.obrevel.xy.modules.player.dto.XYPlayerDto player = PlayerModel.Instance.GetPlayer();
		return player == null ? string.Empty : player.nickname;
	}

	public static int GetRoleGrade()
	{
		com.obrevel.xy.modules.player.dto.XYPlayerDto player = PlayerModel.Instance.GetPlayer();
		return player == null ? 0 : player.grade;
	}

	//======================================================
	// operation data of the channel server
	//------------------------------------------------------

	private static string ChannelUrl(string name)
	{
		return GameInfo.CHANNEL_ROOT + "/" + name + "?comefrom=" + Version.GetComeFrom() + "&origin=" + GetOrigin();
	}

	/// <summary>Downloads a JSON object; the callback is not called when it cannot be read.</summary>
	private static void RequestJson(string url, Action<Dictionary<string, object>> callBack)
	{
		HttpController.Instance.DownLoad(url, delegate(byte[] bytes)
		{
			Dictionary<string, object> json = Json.Deserialize(Encoding.UTF8.GetString(bytes)) as Dictionary<string, object>;
			if (json != null)
			{
				callBack(json);
			}
		}, null, null, false, SimpleWWW.ConnectionType.Short_Connect);
	}

	public static void RequestActivitylabels(Action<ActivityLogicTypeVOList> callBack)
	{
		RequestJson(ChannelUrl("activitylabels"), json => callBack(new JsonActivityLogicTypeVOListParser().DeserializeJson_ActivityLogicTypeVOList(json)));
	}

	public static void RequestNotices(Action<NoticeVOList> callBack)
	{
		RequestJson(ChannelUrl("notices"), json => callBack(new JsonNoticeVOListParser().DeserializeJson_NoticeVOList(json)));
	}

	public static void RequestPayconfig(Action<PayInfoVO> callBack)
	{
		RequestJson(ChannelUrl("payconfig"), json => callBack(new JsonPayInfoVOParser().DeserializeJson_PayInfoVO(json)));
	}

	public static void RequestClientversion(Action<VersionCheckData> callBack)
	{
		RequestJson(ChannelUrl("clientversion"), json => callBack(new JsonVersionCheckDataParser().DeserializeJson_VersionCheckData(json)));
	}

	public static void RequestSocial(Action<SocialFileDto> callBack)
	{
		RequestJson(GameInfo.CHANNEL_social, json => callBack(new JsonSocialFileDtoParser().DeserializeJson_SocialFileDto(json)));
	}

	public static void RequestActivityTipsMessageList(Action<ActivityTipsMessageList> callBack)
	{
		RequestJson(ChannelUrl("activitytips"), json => callBack(new JsonActivityTipsMessageListParser().DeserializeJson_ActivityTipsMessageList(json)));
	}

	public static void RequestAnnouncements(Action<AnnouncementData> callBack)
	{
		RequestJson(GameInfo.CHANNEL_global_announcements, json => callBack(new JsonAnnouncementDataParser().DeserializeJson_AnnouncementData(json)));
	}

	/// <summary>The file name of the current loading picture (field "filename").</summary>
	public static void RequestGameLoadingPic(Action<string> callBack)
	{
		RequestJson(GameInfo.CHANNEL_BACKGROUND_PIC, json =>
		{
			object name;
			callBack(json.TryGetValue("filename", out name) && name != null ? name.ToString() : null);
		});
	}
}

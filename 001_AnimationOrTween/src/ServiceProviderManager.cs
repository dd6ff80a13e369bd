using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using MiniJSON;

/// <summary>
/// The channel SDK registry: the build's channel provider (a BaseIServiceProvider) is set up at
/// start, and sign-in, accounts and payment go through it. A build without a channel provider has
/// no channel sign-in and no payment: Charge then pays nothing. Also fetches the operation data
/// of the channel server (activity labels, notices, pay configuration, version, social links,
/// announcements, loading picture, activity tips) as JSON.
/// </summary>
public class ServiceProviderManager
{
	private static BaseIServiceProvider _sp = null;

	public static void Setup(BaseIServiceProvider sp)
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
		if (itemID < 0)
		{
			_sp.Login();
		}
		else
		{
			_sp.Login_new(itemID);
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

	private static void RequestObject<T>(string url, Action<T> callBack) where T : class
	{
		RequestJson(url, json => callBack(FromJson(json, typeof(T)) as T));
	}

	/// <summary>Fills an object of the type from JSON by field name (lists and nested objects included).</summary>
	private static object FromJson(object json, Type type)
	{
		if (json == null)
		{
			return null;
		}
		if (type == typeof(string))
		{
			return json.ToString();
		}
		if (type.IsPrimitive)
		{
			return Convert.ChangeType(json, type, System.Globalization.CultureInfo.InvariantCulture);
		}
		if (typeof(IList).IsAssignableFrom(type) && type.IsGenericType)
		{
			IList list = (IList)Activator.CreateInstance(type);
			List<object> items = json as List<object>;
			if (items != null)
			{
				foreach (object item in items)
				{
					list.Add(FromJson(item, type.GetGenericArguments()[0]));
				}
			}
			return list;
		}
		Dictionary<string, object> dict = json as Dictionary<string, object>;
		if (dict == null)
		{
			return null;
		}
		object result = Activator.CreateInstance(type);
		foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			object value;
			if (dict.TryGetValue(field.Name, out value) && value != null)
			{
				field.SetValue(result, FromJson(value, field.FieldType));
			}
		}
		return result;
	}

	public static void RequestActivitylabels(Action<ActivityLogicTypeVOList> callBack)
	{
		RequestObject(ChannelUrl("activitylabels"), callBack);
	}

	public static void RequestNotices(Action<NoticeVOList> callBack)
	{
		RequestObject(ChannelUrl("notices"), callBack);
	}

	public static void RequestPayconfig(Action<PayInfoVO> callBack)
	{
		RequestObject(ChannelUrl("payconfig"), callBack);
	}

	public static void RequestClientversion(Action<VersionCheckData> callBack)
	{
		RequestObject(ChannelUrl("clientversion"), callBack);
	}

	public static void RequestSocial(Action<SocialFileDto> callBack)
	{
		RequestObject(GameInfo.CHANNEL_social, callBack);
	}

	public static void RequestActivityTipsMessageList(Action<ActivityTipsMessageList> callBack)
	{
		RequestObject(ChannelUrl("activitytips"), callBack);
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

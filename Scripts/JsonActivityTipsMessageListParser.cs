/*
 * Builds an ActivityTipsMessageList from a decoded JSON dictionary, turning each entry of
 * "promotion_info" into an ActivityTipsVO. A missing key leaves its field null, and a value of the
 * wrong type also becomes null through the as cast.
 */
using System.Collections.Generic;

public class JsonActivityTipsMessageListParser
{
	public ActivityTipsMessageList DeserializeJson_ActivityTipsMessageList(Dictionary<string, object> jsonData_)
	{
		if (jsonData_ == null)
		{
			return null;
		}

		ActivityTipsMessageList messageList = new ActivityTipsMessageList();
		// Without this key the list field stays null rather than empty.
		if (jsonData_.ContainsKey("promotion_info"))
		{
			List<object> unfinishMissionGroup = jsonData_["promotion_info"] as List<object>;
			messageList.list = new List<ActivityTipsVO>();
			for (int i = 0,iMax = unfinishMissionGroup.Count; i < iMax; i ++ )
			{
				// Entries that are not dictionaries become null and are skipped.
				ActivityTipsVO vo = DeserializeJson_ActivityTipsVO(unfinishMissionGroup[i] as Dictionary<string, object>);
				if (vo != null)
				{
					messageList.list.Add(vo);
				}
			}
		}
		return messageList;
	}

	private ActivityTipsVO DeserializeJson_ActivityTipsVO(Dictionary<string, object> jsonData_)
	{
		if (jsonData_ == null)
		{
			return null;
		}

		ActivityTipsVO vo = new ActivityTipsVO();
		string startTime = string.Empty;
		string endTime = string.Empty;
		if (jsonData_.ContainsKey("title"))
		{
			vo.contentTitle = jsonData_["title"] as string;
		}
		if (jsonData_.ContainsKey("content"))
		{
			vo.contentDes = jsonData_["content"] as string;
		}
		if (jsonData_.ContainsKey("icon"))
		{
			vo.iconImg = jsonData_["icon"] as string;
		}
		if (jsonData_.ContainsKey("image"))
		{
			vo.contentImg = jsonData_["image"] as string;
		}
		if (jsonData_.ContainsKey("servers"))
		{
			vo.servers = jsonData_["servers"] as string;
		}
		if (jsonData_.ContainsKey("startDate"))
		{
			startTime = jsonData_["startDate"] as string;
		}
		if (jsonData_.ContainsKey("endDate"))
		{
			endTime = jsonData_["endDate"] as string;
		}

		// Missing dates give empty parts. For example, only startDate "a" yields "a--", and a
		// non-string date becomes null, which concatenates as empty.
		vo.activityDate = startTime + "--" + endTime;

		return vo;
	}
}

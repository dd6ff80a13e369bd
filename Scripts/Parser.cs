/*
 * Holds announcement data and converts it to and from a loose JSON tree of string-keyed
 * dictionaries, lists and boxed values. The reader copies only the keys that are present, unboxes
 * numbers as long, reads strings with as, and skips list entries that are not objects. The writer
 * omits null strings and a null list.
 */
using UnityEngine;
using System.Collections.Generic;

///------------------------------------------------------------------
/// Announcement Parser
///------------------------------------------------------------------
public class AnnouncementData
{
	public List<AnnouncementItem> list;
}

public class AnnouncementItem
{
	public int id;
	/// <summary>
	/// A present key whose value is not a string sets this field to null, replacing the empty
	/// default. The writer then omits the field, and a later read restores the empty string.
	/// </summary>
	public string subject = string.Empty;
	public string body = string.Empty;
	public string signature = string.Empty;
	public string remark = string.Empty;
	public long startTime;
	public long endTime;
}

public class JsonAnnouncementDataParser 
{
	/// <summary>
	/// 反序列化公告数据
	/// </summary>
	/// <returns>The json_ announcement data.</returns>
	/// <param name="jsonData_">Json data_.</param>
	public AnnouncementData DeserializeJson_AnnouncementData(Dictionary<string, object> jsonData_)
	{
		if (jsonData_ == null) 
		{			
			return null;		
		}
		
		AnnouncementData objectData_ = new AnnouncementData();
		if (jsonData_.ContainsKey("list"))
		{
			// When present, list must hold a list, because Count is read on the cast result.
			List<object> jsonListValue = jsonData_["list"] as List<object>;
			objectData_.list = new List<AnnouncementItem>();
			for (int iCounter = 0, count = jsonListValue.Count; iCounter < count; iCounter++)
			{
				AnnouncementItem itemData = this.DeserializeJson_AnnouncementItem(jsonListValue[iCounter] as Dictionary<string, object>);
				if (itemData != null)
				{
					objectData_.list.Add(itemData);
				}
			}
		}

		return objectData_;
	}
	
	/// <summary>
	/// 反序列化公告数据 单条数据
	/// </summary>
	/// <returns>The json_ announcement data.</returns>
	/// <param name="jsonData_">Json data_.</param>
	private AnnouncementItem DeserializeJson_AnnouncementItem(Dictionary<string, object> jsonData_)
	{
		if(jsonData_ == null)
		{
			return null;
		}
		
		AnnouncementItem temp = new AnnouncementItem();
		if(jsonData_.ContainsKey("id"))
		{
			// The value is unboxed as long and then narrowed. In the default unchecked context, an
			// id above int.MaxValue wraps; for example, 4294967297 becomes 1.
			temp.id = (int)((long)jsonData_["id"]);
		}
		if(jsonData_.ContainsKey("subject"))
		{
			temp.subject = jsonData_["subject"] as string;
		}
		if(jsonData_.ContainsKey("body"))
		{
			temp.body = jsonData_["body"] as string;
		}
		if(jsonData_.ContainsKey("signature"))
		{
			temp.signature = jsonData_["signature"] as string;
		}
		if(jsonData_.ContainsKey("remark"))
		{
			temp.remark = jsonData_["remark"] as string;
		}
		if(jsonData_.ContainsKey("startTime"))
		{
			temp.startTime = (long)jsonData_["startTime"];
		}
		if(jsonData_.ContainsKey("endTime"))
		{
			temp.endTime = (long)jsonData_["endTime"];
		}
		return temp;
	}
	
	
	/// <summary>
	/// 序列化公告数据
	/// </summary>
	/// <param name="objectData_">Object data_.</param>
	public Dictionary<string, object> SerializeJson_AnnouncementData(AnnouncementData objectData_)
	{
		if (objectData_ == null) 		
		{
			return null;		
		}
		
		Dictionary<string, object> jsonData = new Dictionary<string, object>();
		// A null list is omitted, so reading the result back leaves list null rather than empty.
		object temp = this.SerializeJson_List_AnnouncementItem(objectData_.list);
		if(temp != null)
		{
		jsonData.Add("list", temp);	
		}
		return jsonData;
	}
	
	private List<object> SerializeJson_List_AnnouncementItem(List<AnnouncementItem> list_)
	{
		if(list_ == null)
		{
			return null;
		}
		List<object> list = new List<object>();
		for (int iCounter = 0, count = list_.Count; iCounter < count; iCounter++)
		{
			object temp = this.SerializeJson_AnnouncementItem(list_[iCounter]);
			if (temp != null)
			{
				list.Add(temp);
			}
		}
		return list;
	}
	
	/// <summary>
	/// 序列化公告数据 单条数据
	/// </summary>
	/// <returns>The json_ announcement item.</returns>
	/// <param name="objectData_">Object data_.</param>
	private Dictionary<string, object> SerializeJson_AnnouncementItem(AnnouncementItem objectData_)
	{
		if(objectData_ == null)
		{
			return null;
		}
		
		Dictionary<string, object> a = new Dictionary<string, object>();
		
		// id is boxed as int, while the reader unboxes id as long; the two match only when the
		// value reaches the reader as a long.
		a.Add("id", objectData_.id);
		if(objectData_.subject != null)
		{
			a.Add("subject", objectData_.subject);
		}
		if(objectData_.body != null)
		{
			a.Add("body", objectData_.body);
		}
		if(objectData_.signature != null)
		{
			a.Add("signature", objectData_.signature);
		}
		if(objectData_.remark != null)
		{
			a.Add("remark", objectData_.remark);
		}
		a.Add("startTime", objectData_.startTime);
		a.Add("endTime", objectData_.endTime);
		return a;
	}
}

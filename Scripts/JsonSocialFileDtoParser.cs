/*
 * Converts between SocialFileDto objects and the Dictionary and List trees that MiniJSON reads and
 * writes. Deserializing copies only the keys present in the input and goes into QQGroupDto and
 * ShareTemplateDto entries through private helpers. Serializing mirrors this and writes a key only
 * when its field is non-null; the share template id is the one field always written. Null entries
 * inside lists are dropped in both directions, so a round trip keeps the fields but loses null
 * list items.
 */
using System.Collections.Generic;
public class JsonSocialFileDtoParser
{
	public JsonSocialFileDtoParser()
	{
	}
	/// <summary>
	/// Returns null for null input. Otherwise it returns a new SocialFileDto in which absent keys
	/// leave their fields at defaults, so a missing list stays null rather than empty.
	/// </summary>
	public SocialFileDto DeserializeJson_SocialFileDto(Dictionary<string, object> jsonData_)
	{
		if (jsonData_ == null)
		{
			return null;
		}
		SocialFileDto socialFileDto = new SocialFileDto();
		if (jsonData_.ContainsKey("qqGroupJoinURL"))
		{
			// as string gives null when the value is not a string, such as a number, instead of
			// throwing.
			socialFileDto.qqGroupJoinURL = (jsonData_["qqGroupJoinURL"] as string);
		}
		if (jsonData_.ContainsKey("shareGoURL"))
		{
			socialFileDto.shareGoURL = (jsonData_["shareGoURL"] as string);
		}
		if (jsonData_.ContainsKey("channelQQGroups"))
		{
			// If the key is present but its value is not a JSON array, list is null and list.Count
			// throws NullReferenceException.
			List<object> list = jsonData_["channelQQGroups"] as List<object>;
			socialFileDto.channelQQGroups = new List<QQGroupDto>();
			for (int i = 0; i < list.Count; i++)
			{
				// Entries that are not objects cast to null, the helper returns null for them, and
				// they are skipped.
				QQGroupDto qQGroupDto = this.DeserializeJson_QQGroupDto(list[i] as Dictionary<string, object>);
				if (qQGroupDto != null)
				{
					socialFileDto.channelQQGroups.Add(qQGroupDto);
				}
			}
		}
		if (jsonData_.ContainsKey("disableSocialChannels"))
		{
			List<object> list2 = jsonData_["disableSocialChannels"] as List<object>;
			socialFileDto.disableSocialChannels = new List<string>();
			for (int j = 0; j < list2.Count; j++)
			{
				// Items that are not strings, such as numbers, are skipped rather than converted.
				string text = list2[j] as string;
				if (text != null)
				{
					socialFileDto.disableSocialChannels.Add(text);
				}
			}
		}
		if (jsonData_.ContainsKey("disableSocialOrigins"))
		{
			List<object> list3 = jsonData_["disableSocialOrigins"] as List<object>;
			socialFileDto.disableSocialOrigins = new List<string>();
			for (int k = 0; k < list3.Count; k++)
			{
				string text2 = list3[k] as string;
				if (text2 != null)
				{
					socialFileDto.disableSocialOrigins.Add(text2);
				}
			}
		}
		if (jsonData_.ContainsKey("shareTemplates"))
		{
			List<object> list4 = jsonData_["shareTemplates"] as List<object>;
			socialFileDto.shareTemplates = new List<ShareTemplateDto>();
			for (int l = 0; l < list4.Count; l++)
			{
				ShareTemplateDto shareTemplateDto = this.DeserializeJson_ShareTemplateDto(list4[l] as Dictionary<string, object>);
				if (shareTemplateDto != null)
				{
					socialFileDto.shareTemplates.Add(shareTemplateDto);
				}
			}
		}
		return socialFileDto;
	}
	/// <summary>
	/// Copies only the string keys that are present; null input returns null.
	/// </summary>
	private QQGroupDto DeserializeJson_QQGroupDto(Dictionary<string, object> jsonData_)
	{
		if (jsonData_ == null)
		{
			return null;
		}
		QQGroupDto qQGroupDto = new QQGroupDto();
		if (jsonData_.ContainsKey("groupNumber"))
		{
			qQGroupDto.groupNumber = (jsonData_["groupNumber"] as string);
		}
		if (jsonData_.ContainsKey("name"))
		{
			qQGroupDto.name = (jsonData_["name"] as string);
		}
		if (jsonData_.ContainsKey("joinCode"))
		{
			qQGroupDto.joinCode = (jsonData_["joinCode"] as string);
		}
		if (jsonData_.ContainsKey("channelIden"))
		{
			qQGroupDto.channelIden = (jsonData_["channelIden"] as string);
		}
		return qQGroupDto;
	}
	/// <summary>
	/// Copies id and the six string fields when they are present; null input returns null.
	/// </summary>
	private ShareTemplateDto DeserializeJson_ShareTemplateDto(Dictionary<string, object> jsonData_)
	{
		if (jsonData_ == null)
		{
			return null;
		}
		ShareTemplateDto shareTemplateDto = new ShareTemplateDto();
		if (jsonData_.ContainsKey("id"))
		{
			// Integral JSON numbers arrive as long. A value such as 1.5 arrives as double, and
			// this unboxing cast then throws InvalidCastException.
			shareTemplateDto.id = (int)((long)jsonData_["id"]);
		}
		if (jsonData_.ContainsKey("title"))
		{
			shareTemplateDto.title = (jsonData_["title"] as string);
		}
		if (jsonData_.ContainsKey("summaryTemplate"))
		{
			shareTemplateDto.summaryTemplate = (jsonData_["summaryTemplate"] as string);
		}
		if (jsonData_.ContainsKey("hardURL"))
		{
			shareTemplateDto.hardURL = (jsonData_["hardURL"] as string);
		}
		if (jsonData_.ContainsKey("imageURL"))
		{
			shareTemplateDto.imageURL = (jsonData_["imageURL"] as string);
		}
		if (jsonData_.ContainsKey("clientIden"))
		{
			shareTemplateDto.clientIden = (jsonData_["clientIden"] as string);
		}
		if (jsonData_.ContainsKey("clientParams"))
		{
			shareTemplateDto.clientParams = (jsonData_["clientParams"] as string);
		}
		return shareTemplateDto;
	}
	/// <summary>
	/// Builds a dictionary ready for MiniJSON serialization. It returns null for null input and an
	/// empty dictionary when every field is null.
	/// </summary>
	public Dictionary<string, object> SerializeJson_SocialFileDto(SocialFileDto objectData_)
	{
		if (objectData_ == null)
		{
			return null;
		}
		Dictionary<string, object> dictionary = new Dictionary<string, object>();
		if (objectData_.qqGroupJoinURL != null)
		{
			dictionary.Add("qqGroupJoinURL", objectData_.qqGroupJoinURL);
		}
		if (objectData_.shareGoURL != null)
		{
			dictionary.Add("shareGoURL", objectData_.shareGoURL);
		}
		// The list helpers return null for a null list, so the key is left out. An empty list
		// still writes an empty array.
		object obj = this.SerializeJson_List_QQGroupDto(objectData_.channelQQGroups);
		if (obj != null)
		{
			dictionary.Add("channelQQGroups", obj);
		}
		object obj2 = this.SerializeJson_List(objectData_.disableSocialChannels);
		if (obj2 != null)
		{
			dictionary.Add("disableSocialChannels", obj2);
		}
		object obj3 = this.SerializeJson_List(objectData_.disableSocialOrigins);
		if (obj3 != null)
		{
			dictionary.Add("disableSocialOrigins", obj3);
		}
		object obj4 = this.SerializeJson_List_ShareTemplateDto(objectData_.shareTemplates);
		if (obj4 != null)
		{
			dictionary.Add("shareTemplates", obj4);
		}
		return dictionary;
	}
	/// <summary>
	/// Converts each group through SerializeJson_QQGroupDto, keeping list order and leaving out
	/// null groups.
	/// </summary>
	private List<object> SerializeJson_List_QQGroupDto(List<QQGroupDto> list_)
	{
		if (list_ == null)
		{
			return null;
		}
		List<object> list = new List<object>();
		for (int i = 0; i < list_.Count; i++)
		{
			object obj = this.SerializeJson_QQGroupDto(list_[i]);
			if (obj != null)
			{
				list.Add(obj);
			}
		}
		return list;
	}
	/// <summary>
	/// Writes only the non-null fields, so a group whose fields are all null becomes an empty
	/// object.
	/// </summary>
	private Dictionary<string, object> SerializeJson_QQGroupDto(QQGroupDto objectData_)
	{
		if (objectData_ == null)
		{
			return null;
		}
		Dictionary<string, object> dictionary = new Dictionary<string, object>();
		if (objectData_.groupNumber != null)
		{
			dictionary.Add("groupNumber", objectData_.groupNumber);
		}
		if (objectData_.name != null)
		{
			dictionary.Add("name", objectData_.name);
		}
		if (objectData_.joinCode != null)
		{
			dictionary.Add("joinCode", objectData_.joinCode);
		}
		if (objectData_.channelIden != null)
		{
			dictionary.Add("channelIden", objectData_.channelIden);
		}
		return dictionary;
	}
	/// <summary>
	/// Used by both string-list fields; null strings are dropped, so ["a", null] becomes ["a"].
	/// </summary>
	private List<object> SerializeJson_List(List<string> list_)
	{
		if (list_ == null)
		{
			return null;
		}
		List<object> list = new List<object>();
		for (int i = 0; i < list_.Count; i++)
		{
			object obj = list_[i];
			if (obj != null)
			{
				list.Add(obj);
			}
		}
		return list;
	}
	/// <summary>
	/// Works the same way for share templates: list order is kept and null entries are dropped.
	/// </summary>
	private List<object> SerializeJson_List_ShareTemplateDto(List<ShareTemplateDto> list_)
	{
		if (list_ == null)
		{
			return null;
		}
		List<object> list = new List<object>();
		for (int i = 0; i < list_.Count; i++)
		{
			object obj = this.SerializeJson_ShareTemplateDto(list_[i]);
			if (obj != null)
			{
				list.Add(obj);
			}
		}
		return list;
	}
	private Dictionary<string, object> SerializeJson_ShareTemplateDto(ShareTemplateDto objectData_)
	{
		if (objectData_ == null)
		{
			return null;
		}
		Dictionary<string, object> dictionary = new Dictionary<string, object>();
		// id is a value type and is always written, so an unset template serializes with id 0.
		dictionary.Add("id", objectData_.id);
		if (objectData_.title != null)
		{
			dictionary.Add("title", objectData_.title);
		}
		if (objectData_.summaryTemplate != null)
		{
			dictionary.Add("summaryTemplate", objectData_.summaryTemplate);
		}
		if (objectData_.hardURL != null)
		{
			dictionary.Add("hardURL", objectData_.hardURL);
		}
		if (objectData_.imageURL != null)
		{
			dictionary.Add("imageURL", objectData_.imageURL);
		}
		if (objectData_.clientIden != null)
		{
			dictionary.Add("clientIden", objectData_.clientIden);
		}
		if (objectData_.clientParams != null)
		{
			dictionary.Add("clientParams", objectData_.clientParams);
		}
		return dictionary;
	}
}

/*
 * Converts notice lists between NoticeVO objects and the generic dictionary-and-list form used for
 * JSON, reading and writing id, subject and body for each entry of the "list" array.
 */
using UnityEngine;
using System.Collections.Generic;

public class JsonNoticeVOListParser
{
	// NOTE: json utf-8编码约定：所有中文字串必需使用转义字串，非中文字串直接转码输出

	public NoticeVOList DeserializeJson_NoticeVOList (Dictionary<string, System.Object> jsonData_) 
	{
		if (jsonData_ == null) {
			return null;
		}
		NoticeVOList objectData_ = new NoticeVOList();

		// A missing "list" key leaves the list null, and entries that are not dictionaries become
		// null and are skipped.
		if (jsonData_.ContainsKey ("list")) {
			List<System.Object> list_ = (jsonData_["list"]) as List<System.Object>;
			objectData_.list = new List<NoticeVO>();
			for (int i_= 0; i_ < list_.Count; i_++) {
				NoticeVO item_ = DeserializeJson_NoticeVO((list_[i_]) as Dictionary<string, System.Object>);
				if (item_ != null) {
					objectData_.list.Add(item_);
				}
			}
		}

		return objectData_;
	}
	
	private NoticeVO DeserializeJson_NoticeVO (Dictionary<string, System.Object> jsonData_) 
	{
		if (jsonData_ == null) {
			return null;
		}
		NoticeVO objectData_ = new NoticeVO();

		if (jsonData_.ContainsKey ("id")) {
			// id must arrive boxed as Int64 to be narrowed to int; any other boxed type makes the
			// cast throw.
			objectData_.id = (int)(System.Int64)jsonData_["id"];
		}

		if (jsonData_.ContainsKey ("subject")) {
			objectData_.subject = jsonData_["subject"] as string;
		}

		if (jsonData_.ContainsKey ("body")) {
			objectData_.body = jsonData_["body"] as string;
		}

		return objectData_;
	}
	
	public Dictionary<string, System.Object> SerializeJson_NoticeVOList (NoticeVOList objectData_) 
	{
		if (objectData_ == null) {
			return null;
		}

		Dictionary<string, System.Object> jsonData_ = new Dictionary<string, System.Object>();
		System.Object o1_ = SerializeJson_List_NoticeVO (objectData_.list);
		if (o1_ != null) {
			jsonData_.Add ("list", o1_);
		}

		return jsonData_;
	}
	
	private List<System.Object> SerializeJson_List_NoticeVO (List<NoticeVO> list_) 
	{
		// A null list returns null, so SerializeJson_NoticeVOList leaves the "list" key out rather
		// than writing an empty array.
		if (list_ == null) {
			return null;
		}
		List<System.Object> jsonList_ = new List<System.Object>();
		for (int i_= 0, count_ = list_.Count; i_ < count_; i_++) {
			System.Object item_ = SerializeJson_NoticeVO(list_[i_]);
			if (item_ != null) {
				jsonList_.Add(item_);
			}
		}
		return jsonList_;
	}
	
	private Dictionary<string, System.Object> SerializeJson_NoticeVO (NoticeVO objectData_) 
	{
		if (objectData_ == null) {
			return null;
		}

		Dictionary<string, System.Object> jsonData_ = new Dictionary<string, System.Object>();
		// id is always written; subject and body are written only when non-null.
		jsonData_.Add ("id", objectData_.id);

		if (objectData_.subject != null) {
			jsonData_.Add ("subject", objectData_.subject);
		}


		if (objectData_.body != null) {
			jsonData_.Add ("body", objectData_.body);
		}

		return jsonData_;
	}
}

/*
 * Converts activity type lists between typed objects and the generic dictionaries and lists used
 * for JSON. Deserializing walks the "list" array and builds one ActivityLogicTypeVO per object
 * entry. Serializing mirrors this, writing each object's fields under the same keys.
 */
using UnityEngine;
using System.Collections.Generic;

internal class JsonActivityLogicTypeVOListParser
{
	// NOTE: json utf-8编码约定：所有中文字串必需使用转义字串，非中文字串直接转码输出
	
	public ActivityLogicTypeVOList DeserializeJson_ActivityLogicTypeVOList (Dictionary<string, System.Object> jsonData_) 
	{
		if (jsonData_ == null) {
			return null;
		}
		ActivityLogicTypeVOList objectData_ = new ActivityLogicTypeVOList();

		// Without a "list" key the result keeps a null list. With one, entries that are not
		// dictionaries become null and are dropped, so the result can be shorter than the input.
		if (jsonData_.ContainsKey ("list")) {
			List<System.Object> list_ = (jsonData_["list"]) as List<System.Object>;
			objectData_.list = new List<ActivityLogicTypeVO>();
			for (int i_= 0; i_ < list_.Count; i_++) {
				ActivityLogicTypeVO item_ = DeserializeJson_ActivityLogicTypeVO((list_[i_]) as Dictionary<string, System.Object>);
				if (item_ != null) {
					objectData_.list.Add(item_);
				}
			}
		}

		return objectData_;
	}
	
	private ActivityLogicTypeVO DeserializeJson_ActivityLogicTypeVO (Dictionary<string, System.Object> jsonData_) 
	{
		if (jsonData_ == null) {
			return null;
		}
		ActivityLogicTypeVO objectData_ = new ActivityLogicTypeVO();

		if (jsonData_.ContainsKey ("id")) {
			// The value is unboxed as Int64 before narrowing to int, so the JSON reader must
			// supply integers as long; any other boxed type makes the cast throw
			// InvalidCastException.
			objectData_.id = (int)(System.Int64)jsonData_["id"];
		}

		if (jsonData_.ContainsKey ("activityTypeId")) {
			objectData_.activityTypeId = (int)(System.Int64)jsonData_["activityTypeId"];
		}

		if (jsonData_.ContainsKey ("name")) {
			// "as string" yields null, rather than throwing, when the key is present but the value
			// is not a string.
			objectData_.name = jsonData_["name"] as string;
		}

		if (jsonData_.ContainsKey ("lable")) {
			objectData_.lable = jsonData_["lable"] as string;
		}

		if (jsonData_.ContainsKey ("subject")) {
			objectData_.subject = jsonData_["subject"] as string;
		}

		if (jsonData_.ContainsKey ("summary")) {
			objectData_.summary = jsonData_["summary"] as string;
		}

		if (jsonData_.ContainsKey ("prefabPath")) {
			objectData_.prefabPath = jsonData_["prefabPath"] as string;
		}

		return objectData_;
	}
	
	public Dictionary<string, System.Object> SerializeJson_ActivityLogicTypeVOList (ActivityLogicTypeVOList objectData_) 
	{
		if (objectData_ == null) {
			return null;
		}

		Dictionary<string, System.Object> jsonData_ = new Dictionary<string, System.Object>();
		// The "list" key is written only when the helper returns a value.
		System.Object o1_ = SerializeJson_List_ActivityLogicTypeVO (objectData_.list);
		if (o1_ != null) {
			jsonData_.Add ("list", o1_);
		}

		return jsonData_;
	}
	
	private List<System.Object> SerializeJson_List_ActivityLogicTypeVO (List<ActivityLogicTypeVO> list_) 
	{
		List<System.Object> jsonList_ = new List<System.Object>();
		// Null entries in the list are left out of the output.
		for (int i_= 0, count_ = list_.Count; i_ < count_; i_++) {
			System.Object item_ = SerializeJson_ActivityLogicTypeVO(list_[i_]);
			if (item_ != null) {
				jsonList_.Add(item_);
			}
		}
		return jsonList_;
	}
	
	private Dictionary<string, System.Object> SerializeJson_ActivityLogicTypeVO (ActivityLogicTypeVO objectData_) 
	{
		if (objectData_ == null) {
			return null;
		}

		Dictionary<string, System.Object> jsonData_ = new Dictionary<string, System.Object>();
		// id and activityTypeId are always written, even when zero. String fields are written only
		// when non-null, so null strings stay absent after a round trip.
		jsonData_.Add ("id", objectData_.id);

		jsonData_.Add ("activityTypeId", objectData_.activityTypeId);

		if (objectData_.name != null) {
			jsonData_.Add ("name", objectData_.name);
		}


		if (objectData_.lable != null) {
			jsonData_.Add ("lable", objectData_.lable);
		}


		if (objectData_.subject != null) {
			jsonData_.Add ("subject", objectData_.subject);
		}


		if (objectData_.summary != null) {
			jsonData_.Add ("summary", objectData_.summary);
		}


		if (objectData_.prefabPath != null) {
			jsonData_.Add ("prefabPath", objectData_.prefabPath);
		}

		return jsonData_;
	}
}

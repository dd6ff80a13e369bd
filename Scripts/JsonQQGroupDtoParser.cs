/*
 * Converts a QQGroupDto to and from a string-keyed object dictionary, field by field under fixed
 * key names; null input on either side returns null.
 */
using UnityEngine;
using System.Collections.Generic;

public class JsonQQGroupDtoParser {
	public JsonQQGroupDtoParser() {
	}

	public QQGroupDto DeserializeJson_QQGroupDto(Dictionary<string,object> jsonData_) {
		if (null == jsonData_) { return null; }
		var objectData = new QQGroupDto ();
		// A missing key leaves the field at its default, and a value that is not a string becomes
		// null through the as cast.
		if (jsonData_.ContainsKey("groupNumber")) { objectData.groupNumber = jsonData_["groupNumber"] as string; }
		if (jsonData_.ContainsKey("name")) { objectData.name = jsonData_["name"] as string; }
		if (jsonData_.ContainsKey("joinCode")) { objectData.joinCode = jsonData_["joinCode"] as string; }
		if (jsonData_.ContainsKey("channelIden")) { objectData.channelIden = jsonData_["channelIden"] as string; }
		return objectData;
	}

	public Dictionary<string,object> SerializeJson_QQGroupDto(QQGroupDto objectData_) {
		if (null == objectData_) { return null; }
		var objectData = new Dictionary<string,object>();
		// Null fields are left out instead of written as null, so deserializing the result gives
		// them back as null.
		if (null != objectData_.groupNumber) { objectData.Add("groupNumber", objectData_.groupNumber); }
		if (null != objectData_.name) { objectData.Add("name", objectData_.name); }
		if (null != objectData_.joinCode) { objectData.Add("joinCode", objectData_.joinCode); }
		if (null != objectData_.channelIden) { objectData.Add("channelIden", objectData_.channelIden); }
		return objectData;
	}
}

/*
 * Converts VersionCheckData to and from the loosely typed dictionary that parsed JSON is held in,
 * matching each field by its key name. Decoding starts from a fresh object, so any missing key
 * leaves that field at its default (0, or "" for the strings). Encoding writes every numeric field
 * but leaves out null strings.
 */
using System.Collections.Generic;

public class JsonVersionCheckDataParser {
	public JsonVersionCheckDataParser() {}
	
	// <summary>
	// 解码一个VersionCheckData
	// </summary>
	// <returns>VersionCheckData</returns>
	// <param name="jsonData_">Json数据</param>
	public VersionCheckData DeserializeJson_VersionCheckData(Dictionary<string, object> jsonData_) {
		if(jsonData_ == null) {
			return null;
		}
		
		VersionCheckData objectData_ = new VersionCheckData();
		
		if(jsonData_.ContainsKey("id")) {
			// The (int)(long) cast first unboxes a long and then narrows it to int, so an integer
			// stored as a boxed int or double throws InvalidCastException here; the same holds for
			// the other integer fields.
			objectData_.id = (int)(long)jsonData_["id"];
		}
		
		if(jsonData_.ContainsKey("channelId")) {
			objectData_.channelId = (int)(long)jsonData_["channelId"];
		}
		
		if(jsonData_.ContainsKey("ver")) {
			objectData_.ver = (int)(long)jsonData_["ver"];
		}

		if(jsonData_.ContainsKey("limitVer")) {
			objectData_.limitVer = (int)(long)jsonData_["limitVer"];
		}
		
		if(jsonData_.ContainsKey("showVer")) {
			// Using "as string" gives null instead of throwing when the value is not a string, and
			// that null replaces the "" default.
			objectData_.showVer = jsonData_["showVer"] as string;
		}
		
		if(jsonData_.ContainsKey("type")) {
			objectData_.type = (int)(long)jsonData_["type"];
		}
		
		if(jsonData_.ContainsKey("sizes")) {
			// sizes accepts either a boxed long or a boxed double. For example, 12 arrives as a
			// long and becomes 12f, while 3.5 arrives as a double and becomes 3.5f. Any other type
			// throws.
			objectData_.sizes = (float)(jsonData_["sizes"] is long ? (long)jsonData_["sizes"] : (double)jsonData_["sizes"]);
		}
		
		if(jsonData_.ContainsKey("appPath")) {
			objectData_.appPath = jsonData_["appPath"] as string;
		}
		
		if(jsonData_.ContainsKey("resDataVer")) {
			// resDataVer stays a long and is not narrowed, unlike the other integer fields.
			objectData_.resDataVer = (long)jsonData_["resDataVer"];
		}

		return objectData_;
	}
	// <summary>
	// 把一个VersionCheckData编码成Json数据
	// </summary>
	// <returns>Json数据</returns>
	// <param name="VersionCheckData">VersionCheckData</param>
	public Dictionary<string, object> SerializeJson_VersionCheckData(VersionCheckData objectData_) {
		if(objectData_ == null) {
			return null;
		}

		Dictionary<string, object> jsonData_ = new Dictionary<string, object>();
		
		jsonData_.Add("id", objectData_.id);
		jsonData_.Add("channelId", objectData_.channelId);
		jsonData_.Add("ver", objectData_.ver);
		jsonData_.Add("limitVer", objectData_.limitVer);
		// Null strings are left out, so decoding this output leaves showVer at its "" default.
		if(objectData_.showVer != null) {
			jsonData_.Add("showVer", objectData_.showVer);
		}
		jsonData_.Add("type", objectData_.type);
		jsonData_.Add("sizes", objectData_.sizes);
		if(objectData_.appPath != null) {
			jsonData_.Add("appPath", objectData_.appPath);
		}
		jsonData_.Add("resDataVer", objectData_.resDataVer);

		return jsonData_;
	}
}

/*
 * Maps a ShareTemplateDto to and from a string-keyed object dictionary, one field per fixed key.
 * Null input on either side returns null, and missing keys keep field defaults.
 */
using UnityEngine;
using System.Collections.Generic;

public class JsonShareTemplateDtoParser {
	public JsonShareTemplateDtoParser() {
	}

	public ShareTemplateDto DeserializeJson_ShareTemplateDto(Dictionary<string,object> jsonData_) {
		if (null == jsonData_) { return null; }
		var objectData = new ShareTemplateDto ();
		// The value is unboxed as long and then narrowed to int, so it must be a boxed long; a
		// boxed int or double throws InvalidCastException.
		if (jsonData_.ContainsKey("id")) { objectData.id = (int)(long)jsonData_["id"]; }
		// Non-string values become null through the as cast.
		if (jsonData_.ContainsKey("title")) { objectData.title = jsonData_["title"] as string; }
		if (jsonData_.ContainsKey("summaryTemplate")) { objectData.summaryTemplate = jsonData_["summaryTemplate"] as string; }
		if (jsonData_.ContainsKey("hardURL")) { objectData.hardURL = jsonData_["hardURL"] as string; }
		if (jsonData_.ContainsKey("imageURL")) { objectData.imageURL = jsonData_["imageURL"] as string; }
		if (jsonData_.ContainsKey("clientIden")) { objectData.clientIden = jsonData_["clientIden"] as string; }
		if (jsonData_.ContainsKey("clientParams")) { objectData.clientParams = jsonData_["clientParams"] as string; }
		return objectData;
	}

	public Dictionary<string,object> SerializeJson_ShareTemplateDto(ShareTemplateDto objectData_) {
		if (null == objectData_) { return null; }
		var objectData = new Dictionary<string,object>();
		// id is a value type, so it is always written, even when 0, as a boxed int. String fields
		// are added only when non-null.
		objectData.Add("id", objectData_.id);
		if (null != objectData_.title) { objectData.Add("title", objectData_.title); }
		if (null != objectData_.summaryTemplate) { objectData.Add("summaryTemplate", objectData_.summaryTemplate); }
		if (null != objectData_.hardURL) { objectData.Add("hardURL", objectData_.hardURL); }
		if (null != objectData_.imageURL) { objectData.Add("imageURL", objectData_.imageURL); }
		if (null != objectData_.clientIden) { objectData.Add("clientIden", objectData_.clientIden); }
		if (null != objectData_.clientParams) { objectData.Add("clientParams", objectData_.clientParams); }
		return objectData;
	}
}

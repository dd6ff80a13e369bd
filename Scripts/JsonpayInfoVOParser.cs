/*
 * Converts PayInfoVO to and from the dictionary form of parsed JSON. Deserializing copies only the
 * keys that are present, so missing keys keep the field defaults. Serializing always writes id and
 * returnRate but skips null strings, so those fields come back as defaults after a round trip.
 */
using System;
using System.Collections.Generic;


class JsonPayInfoVOParser {
    public JsonPayInfoVOParser() {
    }
    
    public PayInfoVO DeserializeJson_PayInfoVO(System.Collections.Generic.Dictionary<string, object> jsonData_) 
    {
        // Null input gives null rather than an empty object.
        if (jsonData_ == null) return null;
        PayInfoVO objectData;
        objectData = new PayInfoVO();
        if (jsonData_.ContainsKey("id"))
        {
            // Numbers must arrive boxed as long: unboxing to Int64 throws InvalidCastException for
            // any other boxed type, such as int or double. The cast to int then keeps only the low
            // 32 bits in an unchecked context.
            objectData.id = ((System.Int32)(System.Int64)jsonData_["id"]);
        }
        if (jsonData_.ContainsKey("channelId"))
        {
            // as gives null when the value is not a string, so a wrongly typed value is dropped
            // rather than throwing.
            objectData.channelId = jsonData_["channelId"] as System.String ;
        }
        if (jsonData_.ContainsKey("adContent"))
        {
            objectData.adContent = jsonData_["adContent"] as System.String;
        }
        if (jsonData_.ContainsKey("floorContent"))
        {
            objectData.floorContent = jsonData_["floorContent"] as System.String;
        }
        if (jsonData_.ContainsKey("returnRate"))
        {
            objectData.returnRate = ((System.Int32)(System.Int64)jsonData_["returnRate"]);
        }
        if (jsonData_.ContainsKey("body"))
        {
            objectData.body = jsonData_["body"] as System.String;
        }

        return objectData;
    }
    
    public System.Collections.Generic.Dictionary<System.String ,System.Object> SerializeJson_PayInfoVO(PayInfoVO objectData_) {
        if (objectData_ == null) return null;
        Dictionary<System.String ,System.Object> jsonData_ = new Dictionary<System.String ,System.Object>();
        // id and returnRate are value types, so they are always written, even when 0.
        jsonData_.Add("id",objectData_.id);
        if (objectData_.channelId != null)
        {
            jsonData_.Add("channelId",objectData_.channelId);
        }
        if (objectData_.adContent != null)
        {
            jsonData_.Add("adContent",objectData_.adContent);
        }
        if (objectData_.floorContent != null)
        {
            jsonData_.Add("floorContent",objectData_.floorContent);
        }
        jsonData_.Add("returnRate",objectData_.returnRate);
        if (objectData_.body != null)
        {
            jsonData_.Add("body",objectData_.body);
        }
        return jsonData_;
    }
}

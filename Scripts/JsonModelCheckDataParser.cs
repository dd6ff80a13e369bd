/*
 * Converts ModelCheckData to and from the Dictionary<string, object> shape used for JSON, with one
 * method per level: the model dictionary keyed by id, then each OneModelCheckInfo. Deserializing
 * skips entries whose value is not an object and leaves fields at their defaults when a key is
 * absent. Serializing leaves out null values.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 模块三个端的匹配检查数据Json解析器
/// </summary>
public class JsonModelCheckDataParser
{
    public JsonModelCheckDataParser()
    {

    }

    public ModelCheckData DeserializeJson_ModelCheckData(Dictionary<string, object> jsonData_)
    {
        if (null == jsonData_) 
        {
            return null;
        }
        ModelCheckData objectData_ = new ModelCheckData();
        // Without the key, or with a value that is not an object, modelCheckDataDic stays null
        // rather than empty.
        if (jsonData_.ContainsKey("modelCheckDataDic"))
        {
            Dictionary<string, object> tmpJsonData_ = jsonData_["modelCheckDataDic"] as Dictionary<string, object>;
            if (null != tmpJsonData_)
            {
                objectData_.modelCheckDataDic = new Dictionary<string, OneModelCheckInfo>();
                foreach(KeyValuePair<string, object> item in tmpJsonData_)
                {
                    OneModelCheckInfo tempOneModelCheckInfo_ = DeserializeJson_OneModelCheckInfo(item.Value as Dictionary<string, object>);
                    if(null != tempOneModelCheckInfo_)
                    {
                        objectData_.modelCheckDataDic.Add(item.Key, tempOneModelCheckInfo_);
                    }

                }
            }
        }

        return objectData_;
    }

    private OneModelCheckInfo DeserializeJson_OneModelCheckInfo(Dictionary<string, object> jsonData_)
    {
        if (null == jsonData_) 
        {
            return null;
        }
        OneModelCheckInfo objectData_ = new OneModelCheckInfo();
        if (jsonData_.ContainsKey("modelName"))
        {
            // A present key holding a non-string sets modelName to null, replacing the
            // string.Empty default.
            objectData_.modelName = jsonData_["modelName"] as string;
        }
        if (jsonData_.ContainsKey("isCheck"))
        {
            // Unboxing needs an actual bool; a number, string or null stored under isCheck throws
            // here.
            objectData_.isCheck = (bool)jsonData_["isCheck"] ;
        }

        return objectData_;
    }

    public Dictionary<string, object> SerializeJson_ModelCheckData(ModelCheckData objectData_)
    {
        if (null == objectData_) 
        {
            return null;
        }
        Dictionary<string, object> jsonData_ = new Dictionary<string, object>();
        // A null modelCheckDataDic comes back as null, so the key is left out and deserializing
        // yields a null dictionary again.
        object tmpObject_ = SerializeJson_Dict_OneModelCheckInfo(objectData_.modelCheckDataDic);
        if (null != tmpObject_)
        {
            jsonData_.Add("modelCheckDataDic", tmpObject_);
        }
        return jsonData_;

    }

    private Dictionary<string, object> SerializeJson_Dict_OneModelCheckInfo(Dictionary<string, OneModelCheckInfo> dict_)
    {
        if (null == dict_) 
        {
            return null;
        }
        Dictionary<string, object> jsonData_ = new Dictionary<string, object>();
        foreach(KeyValuePair<string, OneModelCheckInfo> kvp in dict_)
        {
            object tempData_ = SerializeJson_OneModelCheckInfo(kvp.Value);
            if (null != tempData_)
            {
                jsonData_.Add(kvp.Key, tempData_);
            }
        }
        return jsonData_;
    }

    private Dictionary<string, object> SerializeJson_OneModelCheckInfo(OneModelCheckInfo objectData_)
    {
        if (null == objectData_) 
        {
            return null;
        }
        Dictionary<string, object> jsonData_ = new Dictionary<string, object>();
        // A null name is left out, and reading it back yields string.Empty from the field
        // initializer, not null.
        if (null != objectData_.modelName)
        {
            jsonData_.Add("modelName", objectData_.modelName);
        }
        // isCheck is always written because a bool cannot be null.
        jsonData_.Add("isCheck", objectData_.isCheck);
        return jsonData_;
    }
    
}

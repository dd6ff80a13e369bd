/*
 * Plain data holders for model check results: a dictionary from model id to each model's name and
 * check flag.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 模块三个端的匹配检查数据
/// </summary>
public class ModelCheckData
{
    // key是modelId
    public Dictionary<string, OneModelCheckInfo> modelCheckDataDic;
}

/// <summary>
/// 校验数据
/// </summary>
public class OneModelCheckInfo
{
    public string modelName = string.Empty;
    public bool isCheck;

    public OneModelCheckInfo()
    {

    }

    /// <summary>
    /// This constructor marks the model as checked; the parameterless one leaves isCheck false.
    /// </summary>
    public OneModelCheckInfo(string modelName)
    {
        this.modelName = modelName;
        this.isCheck = true;
    }
}

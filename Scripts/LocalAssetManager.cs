using UnityEngine;
using System.Collections.Generic;

///<summary>
/// 本地资源Asset 版本文件
/// version 版本号
/// localAssetDic 本地资源列表
/// scenes 场景对应的资源名称
/// commonObjs 预存的公共模型
///</summary>
public class LocalAssetsVersionData
{
	public long version;
	/// <summary>
	/// Kept as true when the JSON has no "firstDownLoadFinish" key.
	/// </summary>
	public bool firstDownLoadFinish = true;
	public Dictionary<string, LocalAssetPrefab> localAssetDic;
	public Dictionary<string, string> scenes;
	public List<string> commonObjs;
	
	public LocalAssetsVersionData(){}
	
	/// <summary>
	/// The argument is unused. This overload creates empty collections, while the parameterless one
	/// leaves them null.
	/// </summary>
	public LocalAssetsVersionData(int newOne)
	{
		this.scenes = new Dictionary<string, string>();
		this.commonObjs = new List<string>();
		this.localAssetDic = new Dictionary<string, LocalAssetPrefab>();
	}
}	
	
///<summary>
/// version 资源版本
/// needDecompress 是否需要解压
/// isLocalPack 是否强制下载资源
///</summary>
public class LocalAssetPrefab
{
	public long version;
	public bool needDecompress;
	public bool isLocalPack;
	
	public LocalAssetPrefab(){}	
	public LocalAssetPrefab(long version, bool needDecompress, bool isLocalPack)
	{
		this.version = version;
		this.needDecompress = needDecompress;
		this.isLocalPack = isLocalPack;
	}
}	

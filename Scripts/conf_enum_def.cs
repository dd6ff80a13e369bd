/*
 * Shared enumerations: asset and bundle kinds, download state, guide-tip placement, model view
 * kinds, map attribute flags, effect placement, update error codes and opening-animation choices.
 */
using UnityEngine;

//资源类型
public enum ASSIGN_ASSET_TYPE{
    TYPE_MODEL,
    TYPE_EFFECT,
    TYPE_AUDIO,
	/// <summary>
	/// Implicitly 3, which equals the count of asset types before it.
	/// </summary>
	TOTAL_TYPE
}

public enum AssetbundleType
{
    ASSETBUNDLE_TYPE_PREFAB,
    ASSETBUNDLE_TYPE_AUDIO,
    ASSETBUNDLE_TYPE_SCENE,
    ASSETBUNDLE_TYPE_DATA,
    ASSETBUNDLE_TYPE_TEXTURE,
    ASSETBUNDLE_TYPE_MATERIAL,
    ASSETBUNDLE_TYPE_UI,
    ASSETBUNDLE_TYPE_ATLAS,
    ASSETBUNDLE_TYPE_OTHER,
}

//资源下载状态
public enum DownLoadState
{
	TYPE_START  = 0,
	TYPE_STOP  =  1,
	TYPE_OK  =  2,
}

// 指引动画方向

public enum GuideTipDirection
{
    /// <summary>
    /// Auto sits at -1, outside the 0 to 3 range used by the four corners.
    /// </summary>
    Auto = -1,
    LeftTop = 0,
    LeftBottom = 1,
    RightTop = 2,
    RightBottom = 3,
}

public enum ModelViewType
{

    Monster = 0,

    Npc = 1,
    NpcPlot = 2,
}

// map
public enum SAttributeState : byte
{
    /// <summary>
    /// Each member is a distinct bit, so states combine with OR: NotMove | NoSay is 0x14.
    /// </summary>
    Normal = 0x01,

    Wrong = 0x02,

    NotMove = 0x04,

    Still = 0x08,

    NoSay = 0x10,
}

public enum EffectType
{
    SCENE_EFFECT = 1,                //背景特效
    BATTLE_EFFECT = 2,               //普通人物上挂特效
    BATTLE_DUMMY_EFFECT = 3,         //点上挂特效
}



public enum EffectTarget
{
    NONE = 0,

    SPECIFIC_POSITION = 1,

    SKELETON = 2,
}



/// <summary>
/// Codes start at 1, so 0 matches no member.
/// </summary>
public enum ErrorType : int
{
    //原因是配置表数据加载错误          
    AssetsVerDataLoadError = 1,                            
	//热更新资源下载错误
    AssetsDownLoadError = 2,                               
	//所下资源SD卡空间不足
    AssetsFullDiskError = 3,                               
	//解压错误
    AssetsDecompressError = 4,                             
	//下载内容写入SD卡错误
    AssetIOError = 5,
	//获取服务器列表错误
    SeverListError = 6,
	//安装包更新资源下载错误
    ApplicationDownLoadError = 7                            
};

///<summary>
///开场动画动画播放类型
/// </summary>
public enum AniNameFlag
    {
        DefaultAni = 0,

        jingli = 1,

        libi = 2,

        /// <summary>
        /// MaxAni is 3, one past the last playable animation value.
        /// </summary>
        MaxAni = 3
    }


/*
 * Result of a one-click gem merge: the resulting items, success and failure counts, silver spent
 * and an error message string.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.pet.dto
{
    /// <summary>
    /// 宝石一键融合结果
    /// </summary>
    public class GemAutoMixResultDto : GeneralResponse
    {
        public List<ItemDto> items;//道具列表
        public int successTimes;//成功次数
        public int failTimes;//失败次数
        public int silverConsume;//消耗银币
        public string errorMsg;//返回错误消息
    }
}

/*
 * Result of a single gem merge, reduced to one success flag.
 */
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.pet.dto
{
    /// <summary>
    /// 宝石合成结果数据
    /// </summary>
    public class GemMixResultDto : GeneralResponse
    {
        public bool success;    //标志
    }
}

using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.pet.dto
{
    /// <summary>
    /// 宠物打造信息返回
    /// </summary>
    public class PetDrawDto : GeneralResponse
    {
        /// <summary>
        /// Given in seconds.
        /// </summary>
        public int remainTime; // 剩余时间-秒
        /// <summary>
        /// 如果首领打造内控能够产出，则productionList为空，否则随机生产5个（超过首领打造库存的产出称为产出池为空）
        /// 1 珍稀出品的时候， 显示珍稀产出池的信息。 普通产出池的信息自动生成（
        /// productionList是个数组。在一个产出池内，产品的概率值是根据 可获得宠物种类  X  属性 求出来的。
        /// 特性种类固定，其各自属性比例要作为一个内控值存储。在显示的时候需要保证与实际产出概率相同。但要保证每条都是不同宠物。
        /// 比如 普通产出池，需要生成5只宠物：
        /// 1   库存 + 高级内控（2只不同的产出）
        /// 2   无有效库存 + 高级内控（2只不同的产出）
        /// 3   无有效库存 + 无高级内控  （5只不同的产出）
        /// 
        /// 模板显示逻辑
        /// 1   稀有（从打造卡中获得）
        /// 2   优质 （隔5分钟刷新）
        /// 3   普通（隔5分钟刷新）
        /// </summary>
        public List<PetPrizeDto> grandPrizes; // 首领产出
        /// <summary>
        /// The advanced pool; secondPrizes holds the normal pool.
        /// </summary>
        public List<PetPrizeDto> firstPrizes; // 高级产出
        public List<PetPrizeDto> secondPrizes; // 普通产出

	}
}

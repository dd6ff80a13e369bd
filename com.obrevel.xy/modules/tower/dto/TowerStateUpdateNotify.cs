using cn.gecko.broadcast;


namespace com.obrevel.xy.modules.tower.dto
{
    /// <summary>
    /// 镇妖塔自动挂机开启状态推送
    /// </summary>
    public class TowerStateUpdateNotify
    {
        #region property
        /// <summary>
        /// 是否为元宝执行
        /// </summary>
        public bool goldExec;

        /// <summary>
        /// 当前的关卡
        /// </summary>
        public int towerId;
        #endregion

    }
}

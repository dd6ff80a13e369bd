namespace com.obrevel.xy.modules.tower.dto
{
    /// <summary>
    /// 镇妖塔等级更新推送
    /// </summary>
    public class TowerLevelUpdateNotify
    {
        #region property
        /// <summary>
        /// 当前新关卡
        /// </summary>
        public int newLevel;
        #endregion

    }
}

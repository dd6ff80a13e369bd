using com.obrevel.xy.modules.scene.data;

namespace com.obrevel.xy.modules.scene.dto
{
    /// <summary>
    /// 昼夜转变通知
    /// </summary>
    public class DayNightNotify
    {
        /// <summary>
        /// 是否为夜晚
        /// </summary>
        public bool night;
    }
}

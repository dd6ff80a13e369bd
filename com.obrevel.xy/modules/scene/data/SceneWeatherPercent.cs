using System.Collections.Generic;

namespace com.obrevel.xy.modules.scene.data
{
    /// <summary>
    /// Weights for rain picked per scene through SceneMap.weatherPercentId; the list is indexed by
    /// the caller.
    /// </summary>
    public class SceneWeatherPercent
    {
        //昼夜类型-未知
        public const int DayNight_Unknown = 0;
        //昼夜类型-白天
        public const int DayNight_Day = 1;
        //昼夜类型-黑夜
        public const int DayNight_Night = 2;
        /// <summary>
        /// ID
        /// </summary>
        public int id;
        /// <summary>
        /// 描述
        /// </summary>
        public string description;
        /// <summary>
        /// 下雨权重
        /// </summary>
        public List<int> percent;
    }
}

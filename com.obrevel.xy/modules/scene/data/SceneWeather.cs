using cn.gecko.player.data;

namespace com.obrevel.xy.modules.scene.data
{
    /// <summary>
    /// Weather kind; the unit of time is not defined here.
    /// </summary>
    public class SceneWeather
    {
        /// <summary>
        /// id
        /// </summary>
        public int id;

        /// <summary>
        /// 名称
        /// </summary>
        public string name;

        /// <summary>
        /// Duration value; its unit is left to the code that consumes it.
        /// </summary>
        public long time;
    }
}

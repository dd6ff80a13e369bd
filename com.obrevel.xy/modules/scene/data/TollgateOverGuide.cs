/*
 * End-of-tollgate guide record: an id and the tip text shown on failure.
 */
namespace com.obrevel.xy.modules.scene.data
{
    public class TollgateOverGuide
    {
        public int id;


        /// <summary>
        /// 失败提示
        /// </summary>
        public string failTip;
    }
}

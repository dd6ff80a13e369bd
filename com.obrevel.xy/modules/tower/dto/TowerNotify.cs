/*
 * Tower notice that carries only the remaining attempt count.
 */
namespace com.obrevel.xy.modules.tower.dto
{
    public class TowerNotify
    {
        /// <summary>
        /// 剩余次数
        /// </summary>
        public int remainCount;
    }
}

namespace com.obrevel.xy.modules.scene.dto
{
    /// <summary>
    /// 描述场景的一个最简单的方式
    /// </summary>
    public class ShortSceneDto
    {
        /// <summary>
        /// 编号
        /// </summary>
        public int id;

        /// <summary>
        /// 名称
        /// </summary>
        public string name;
    }
}

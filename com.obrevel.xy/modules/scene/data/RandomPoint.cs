namespace com.obrevel.xy.modules.scene.data
{
    /// <summary>
    /// 随机移动点
    /// </summary>
    public class RandomPoint
    {
        //编号
        public int id;
        //场景编号
        public int sceneId;
        //X坐标
        public float x;
        //Y坐标
        public float y;
        //半径
        public float radius;
        //最小等级
        public int minGrade;
        //最大等级
        public int maxGrade;

    }
}

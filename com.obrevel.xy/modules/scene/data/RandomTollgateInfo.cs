/*
 * Random tollgate entry for a scene; SceneMap.randomTollgateInfo holds a list of these. Each entry
 * carries a circle, weights, a distance, an interval and mission-based monster lists.
 */
using cn.gecko.player.data;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.scene.data
{
    public class RandomTollgateInfo
    {
        //x坐标
        public float x;

        //y坐标
        public float y;

        //半径
        public float radius;
        public int radmonTollgateId;

        //权重
        public int rate;

        //增加的权重
        public int addRate;

        //距离
        public float distance;

        //间隔
        public int interval;

        //导入任务情况记录
        public List<RandomTollgateMissionInfo> randomTollgateMissionInfos;
    }
}

/*
 * Random tollgate record that pairs an id with a list of random-monster ids.
 */
using cn.gecko.player.data;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.scene.data
{
    public class RandomTollgate
    {
        public int id;

        public List<int> tollgateRandomMonsterId;
    }
}

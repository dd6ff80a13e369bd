/*
 * GeneralResponse with the riding pet id and a list of pet ids that have been ridden.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.mount.dto
{
    public class PlayerMountDto : GeneralResponse
    {

        public int ridingPetId;

        public List<int> riddenPetIds;

        public PlayerMountDto()
        {
        }
    }
}

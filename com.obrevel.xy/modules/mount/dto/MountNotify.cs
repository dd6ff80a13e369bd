/*
 * Mount notification that holds a riding pet id, an operation type and a string playerId.
 */
namespace com.obrevel.xy.modules.mount.dto
{

    public class MountNotify
    {

        public int ridingPetId;

        public int opType;

        public string playerId;

        public MountNotify()
        {
        }
    }
}

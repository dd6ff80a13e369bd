/*
 * A PlayerMissionDto extended with a reward level and an order id.
 */
namespace com.obrevel.xy.modules.mission.dto
{

    public class PlayerCycleRefreshMissonDto : PlayerMissionDto
    {

        public int rewardLevel;

        public int orderId;

        public PlayerCycleRefreshMissonDto()
        {
        }
    }
}

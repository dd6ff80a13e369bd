/*
 * Mount grade table row: experience needed, the gains, costs and crit rates for feeding and
 * teaching, a move speed bonus and five attribute values, all as ints.
 */
namespace com.obrevel.xy.modules.mount.data
{

    public class MountUpGrade
    {

        public int id;

        public int needExp;

        public int feedIncreaseExp;

        public int feedDecreaseSilver;

        public int feedOccurCritRate;

        public int teachIncreaseExp;

        public int teachDecreaseGold;

        public int teachDecreasePropId;

        public int teachOccurCritRate;

        public int addMoveSpeed;

        public int power;

        public int agility;

        public int intelligence;

        public int endurance;

        public int spirit;

        public MountUpGrade()
        {
        }
    }
}

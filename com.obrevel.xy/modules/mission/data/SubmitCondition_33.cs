namespace com.obrevel.xy.modules.mission.data
{
    /// <summary>
    /// Condition to use a prop inside a circular area of a scene a given number of times.
    /// </summary>
    public class SubmitCondition_33 : SubmitCondition
    {
        /// <summary>
        /// The condition kind: SubmitCondition.id of a condition of this class.
        /// </summary>
        public const int ID = 33;

        public float x = 0;

        public float y = 0;

        public float radius = 0;

        public int sceneId = 0;

        public string description = null;

        public int propsId = 0;

        public int applyCount = 0;

        public SubmitCondition_33()
        {
        }
    }
}

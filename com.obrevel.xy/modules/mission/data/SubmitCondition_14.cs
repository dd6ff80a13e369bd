namespace com.obrevel.xy.modules.mission.data
{
    /// <summary>
    /// Condition on a circular area, given by x, y and radius, inside a scene.
    /// </summary>
    public class SubmitCondition_14 : SubmitCondition
    {
        /// <summary>
        /// The condition kind: SubmitCondition.id of a condition of this class.
        /// </summary>
        public const int ID = 14;

        public float x = 0;

        public float y = 0;

        public float radius = 0;

        public int sceneId = 0;

        public string description = null;

        public SubmitCondition_14()
        {
        }
    }
}

namespace com.obrevel.xy.modules.mission.data
{
    /// <summary>
    /// Condition on a tollgate by id, with a required count and a display name.
    /// </summary>
    public class SubmitCondition_11 : SubmitCondition
    {
        /// <summary>
        /// The condition kind: SubmitCondition.id of a condition of this class.
        /// </summary>
        public const int ID = 11;

        public int tollgateId = 0;

        public int tollgateCount = 0;

        public string tollgateName = null;

        public bool autoGuide = false;

        public SubmitCondition_11()
        {
        }
    }
}

/*
 * Submit condition of kind 17 that names a question type by id and turns it into a QuestionType
 * through DataCache on first read.
 */
using com.obrevel.xy.modules.player.data.question;

namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_17 : SubmitCondition
    {
        /// <summary>
        /// The condition kind: SubmitCondition.id of a condition of this class.
        /// </summary>
        public const int ID = 17;

        public int questionTypeId = 0;

        private QuestionType _questionType;

        public SubmitCondition_17()
        {
        }

        /// <summary>
        /// The getter returns the value that was set or cached. Otherwise it looks up
        /// questionTypeId and stores the result. A null result is not kept, so the next read looks
        /// it up again.
        /// </summary>
        public QuestionType questionType
        {
            set
            {
                this._questionType = value;
            }
            get
            {
                if (this._questionType != null)
                {
                    return (this._questionType);
                }
                this._questionType = DataCache.getDtoByCls<QuestionType>(this.questionTypeId);
                return (this._questionType);
            }
        }
    }
}

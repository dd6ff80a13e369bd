/*
 * Submit condition that names a trick by id. The trick property resolves trickId through DataCache
 * and caches it.
 */
using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_31 : SubmitCondition
    {

        public int trickId = 0;

        private Trick _trick;

        public SubmitCondition_31()
        {
        }

        /// <summary>
        /// A value that was set or cached comes first. A null lookup result is not stored, so the
        /// next read tries again.
        /// </summary>
        public Trick trick
        {
            set
            {
                this._trick = value;
            }
            get
            {
                if (this._trick != null)
                {
                    return (this._trick);
                }
                this._trick = DataCache.getDtoByCls<Trick>(this.trickId);
                return (this._trick);
            }
        }
    }
}

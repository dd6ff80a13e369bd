/*
 * Timed notice record with an integer id and a description string.
 */
namespace com.obrevel.xy.modules.notice.data
{

    public class TimingSystemNotice
    {

        public int id;

        public string desc = null;

        public TimingSystemNotice()
        {
        }
    }
}

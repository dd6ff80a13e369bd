/*
 * Configuration record for a system notice: an id, a description, a channel type, display content,
 * a remark and an integer parameter list. The id constants give NONE as 0 and notices 1 to 29. The
 * type constants give NULL, TOP and UNDER as 0, 1 and 2. The class only stores values and holds no
 * logic.
 */
using System.Collections.Generic;

namespace com.obrevel.xy.modules.notice.data
{

    public class SystemNotice
    {

        /// <summary>
        /// Each SystemNotice_N constant equals N, from 1 to 29. An id that was never set reads 0,
        /// the same as SystemNoticeIdEnum_NONE.
        /// </summary>
        public const int SystemNoticeIdEnum_NONE = 0;

        public const int SystemNoticeIdEnum_SystemNotice_1 = 1;

        public const int SystemNoticeIdEnum_SystemNotice_2 = 2;

        public const int SystemNoticeIdEnum_SystemNotice_3 = 3;

        public const int SystemNoticeIdEnum_SystemNotice_4 = 4;

        public const int SystemNoticeIdEnum_SystemNotice_5 = 5;

        public const int SystemNoticeIdEnum_SystemNotice_6 = 6;

        public const int SystemNoticeIdEnum_SystemNotice_7 = 7;

        public const int SystemNoticeIdEnum_SystemNotice_8 = 8;

        public const int SystemNoticeIdEnum_SystemNotice_9 = 9;

        public const int SystemNoticeIdEnum_SystemNotice_10 = 10;

        public const int SystemNoticeIdEnum_SystemNotice_11 = 11;

        public const int SystemNoticeIdEnum_SystemNotice_12 = 12;

        public const int SystemNoticeIdEnum_SystemNotice_13 = 13;

        public const int SystemNoticeIdEnum_SystemNotice_14 = 14;

        public const int SystemNoticeIdEnum_SystemNotice_15 = 15;

        public const int SystemNoticeIdEnum_SystemNotice_16 = 16;

        public const int SystemNoticeIdEnum_SystemNotice_17 = 17;

        public const int SystemNoticeIdEnum_SystemNotice_18 = 18;

        public const int SystemNoticeIdEnum_SystemNotice_19 = 19;

        public const int SystemNoticeIdEnum_SystemNotice_20 = 20;

        public const int SystemNoticeIdEnum_SystemNotice_21 = 21;

        public const int SystemNoticeIdEnum_SystemNotice_22 = 22;

        public const int SystemNoticeIdEnum_SystemNotice_23 = 23;

        public const int SystemNoticeIdEnum_SystemNotice_24 = 24;

        public const int SystemNoticeIdEnum_SystemNotice_25 = 25;

        public const int SystemNoticeIdEnum_SystemNotice_26 = 26;

        public const int SystemNoticeIdEnum_SystemNotice_27 = 27;

        public const int SystemNoticeIdEnum_SystemNotice_28 = 28;

        public const int SystemNoticeIdEnum_SystemNotice_29 = 29;

        /// <summary>
        /// Notice type values: 0 for NULL, 1 for TOP, 2 for UNDER. An unset int field reads 0,
        /// which is SystemNoticeType_NULL.
        /// </summary>
        public const int SystemNoticeType_NULL = 0;

        public const int SystemNoticeType_TOP = 1;

        public const int SystemNoticeType_UNDER = 2;

        public int id;

        public string desc = null;

        public int channelType;

        public string showContent = null;

        /// <summary>
        /// remark has no initializer, but like desc and showContent it still starts as null.
        /// </summary>
        public string remark;

        /// <summary>
        /// param starts null, so a list must be assigned before items can be added.
        /// </summary>
        public List<int> param;

        public SystemNotice()
        {
        }
    }
}

using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules
{
    /// <summary>
    /// A whole static data table as the server answers it: the rows in table order, each of its
    /// own data class.
    /// </summary>
    public class DataList : GeneralResponse
    {
        public List<object> items = new List<object>();
    }
}

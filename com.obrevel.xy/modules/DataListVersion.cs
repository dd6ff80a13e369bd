namespace com.obrevel.xy.modules
{
    /// <summary>
    /// One row of the table version list: type is the short class name of a table, ver its
    /// version, service the request that loads it.
    /// </summary>
    public class DataListVersion
    {
        public int id;
        public string type;
        public string ver;
        public string service;
    }
}

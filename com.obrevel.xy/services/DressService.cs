/*
 * Builds /dress requests for putting equipment on and taking it off.
 */
using System.Collections.Generic ;
using cn.gecko.broadcast ;

namespace com.obrevel.xy.services
{
    public class DressService
    {
        public DressService()
        {
        }

        /*
        穿上装备
        参数:
            1. index - 所处包中的index
        */
        public static GeneralRequest dressOn(
            string index 
        )
        {
            var r = new GeneralRequest();
            // dressOn takes the bag index as a string, not an int, so callers convert it before
            // the call.
            r.action = "/dress/dressOn";
            r.xparams = new List<object>() 
            {
                index ,
            };
            return r;
        }

        /*
        卸下装备
        参数:
            1. uniqueIds - 那些装备的Id,用“,“分割
        */
        public static GeneralRequest dressOff(
            string uniqueIds 
        )
        {
            var r = new GeneralRequest();
            // dressOff sends several ids in one comma-joined string, such as "id1,id2", rather
            // than as a list.
            r.action = "/dress/dressOff";
            r.xparams = new List<object>() 
            {
                uniqueIds ,
            };
            return r;
        }
    }
}

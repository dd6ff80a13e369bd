/*
 * Declares ActiveEvent as public fields only. ActiveEventNotify loads instances of it from
 * DataCache by id.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.active.data
{

    public class ActiveEvent
    {
        public int id;
        public int orderNo;
        public String name;
        public int minGrade;
        public int count;
        public int point;
        public List<int> param;
        public int logicId;

        public int maxGrade;
    }

}

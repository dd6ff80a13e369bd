/*
 * Per-grade configuration row; PetDto looks it up by grade and treats it as current only while id
 * equals that grade.
 */
using System.Collections.Generic;

namespace com.obrevel.xy.modules.pet.data
{
    public class PetGrade
    {
        public int id;
        //需要经验
        public List<long> needExp;
        //技能点
        public List<int> skillPoint;
        //宠物成长加成经验（经验猪使用）
        public int petGrowBaseExp;
        //开启部件
        public List<int> openEquipmentPart;


        public PetGrade()
        {
        }
    }
}

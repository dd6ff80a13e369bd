/*
 * Riding configuration row: action, bonus, speed and scale. It also holds lists of main property
 * ids and values, two float factor lists and formula entries used to raise character properties.
 */
using System.Collections.Generic;

namespace com.obrevel.xy.modules.pet.data
{
    public class PetMount
	{
        public int id;
        public int rideAction; // 骑乘动作
        public int ridePrice; //骑乘加成
        public int rideSpeed; // 骑乘时速度属性增益
        public float rideScale; //骑乘放大比例
        public List<int> mainPropertyId; // 主属性ID
        public List<int> mainPropertyValue; // 增加值属性
        public List<float> factor1; // 运算系数1，可增加角色属性
        public List<float> factor2; // 运算系数2，可增加角色属性
        public List<int> formula; // 计算

        public PetMount ()
		{
		}
	}
}

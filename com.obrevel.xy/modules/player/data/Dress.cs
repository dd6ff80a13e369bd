/*
 * Describes a dress by sex, part, model and texture. It also holds lists of main property ids,
 * property values, factor1, factor2 and formula entries.
 */
using System;
using System.Collections.Generic;


namespace com.obrevel.xy.modules.player.data
{
	public class Dress
	{
		public int id;
        public int sex;
        public int part;
        public String model;
        public String texture;
        public List<int> mainPropertyId;
        public List<int> mainPropertyValue;
        public List<float> factor1;
        public List<float> factor2;
        public List<int> formula;
	}
}

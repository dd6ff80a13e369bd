/*
 * Definition of one escort tool: success and fail-add rates, escort time, silver and exp factors,
 * and rob percentages. It also carries buff and debuff times, copper, point values and an order.
 */
using System;

namespace com.obrevel.xy.modules.escort.data
{
	public class EscortTools
	{
		/// <summary>
		/// Six named tool kinds, numbered 0 for NULL through 5 for PEARL.
		/// </summary>
		public const int EscortToolsEnum_NULL = 0;
		public const int EscortToolsEnum_FORAGE = 1;
		public const int EscortToolsEnum_WOOD = 2;
		public const int EscortToolsEnum_STONE = 3;
		public const int EscortToolsEnum_CLOTH = 4;
		public const int EscortToolsEnum_PEARL = 5;
		public int id;
		public String name;
		public String icon;
		public String model;
		public int successRate;
		public int failAddRate;
		public int excortTime;
		public int sliverFactor1;
		public int sliverFactor2;
		public int expFactor1;
		public int expFactor2;
		public int rewardItemsId;
		public int specialAddRate;
		public int order;
		public int robSilverRate;
		public int robExpRate;
		public int beRobSilverRate;
		public int beRobExpRate;
		public int deBuffTime;
		public int buffTime;
		public int copper;
		public int robPoint;
		public int point;

		public EscortTools()
		{
		}
	}
}

/*
 * Defines an equipment item as an XYItem with part, suit, hole ranges, property and collection
 * lists, and five attribute values. It also defines int constants for part, shape, star adding and
 * rank types. suit resolves suitId through DataCache on first read and caches a non-null result.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.player.data
{
	public class Equipment : XYItem
	{
		public int partType;
		public int extraCount;
		public int suitId;
		public List<int> mainPropertyId;
		public List<int> mainPropertyEffect;
		public List<int> shapeType;
		public int fallItemId;
		public List<double> factor1;
		public List<int> factor2;
		public List<double> factor3;
		public int minQualityHole;
		public int maxQualityHole;
		public int minPartHole;
		public int maxPartHole;
		public int type;
		public List<int> ignoreStarId;
		public List<string> raceCollection;
		public List<string> petCollection;
		public List<string> skillCollection;
		public List<int> increaseGrade;
		public int rankType;
		public int maxNimbus;
		public String collectionRace;
		public String collectionPet;
		public int power;
		public int agility;
		public int intelligence;
		public int endurance;
		public int spirit;


		/// <summary>
		/// Stays null until a lookup succeeds or the setter runs.
		/// </summary>
		private Suit _suit;

		/// <summary>
		/// Returns the cached Suit, otherwise looks up suitId. Changing suitId after a successful
		/// read does not refresh the cached Suit.
		/// </summary>
		public Suit suit
		{
			get
			{
				if (_suit != null)
				{
					return _suit;
				}
				_suit = DataCache.getDtoByCls<Suit>(suitId);
				return _suit;
			}

			set
			{
				_suit = value;
			}
		}

		/// <summary>
		/// Part types run from 0 (the weapon) to 8. partType is a plain int, so nothing here
		/// rejects values outside these constants.
		/// </summary>
		public const int PartType_Weapon = 0;

		public const int PartType_GreenDragon = 1;

		public const int PartType_WhiteTiger = 2;

		public const int PartType_Suzaku = 3;

		public const int PartType_Basaltic = 4;

		public const int PartType_Chain = 5;

		public const int PartType_Ring = 6;

		public const int PartType_Kun = 7;

		public const int PartType_Dry = 8;

		public const int ShapeType_Unknown = 0;

		public const int ShapeType_Human = 1;

		public const int ShapeType_Mammals = 2;

		public const int ShapeType_Bird = 3;

		public const int ShapeType_Heterogeneous = 4;

		public const int StarIdAddingType_Unknown = 0;

		public const int StarIdAddingType_Ignore = 1;

		public const int RankType_Ordinary = 0;

		public const int RankType_Artifact = 1;
	}
}

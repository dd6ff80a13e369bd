/*
 * Talent row with name, description, icon, type, playerGarde, raceId and gradeId. grade resolves
 * gradeId to a TalentGrade from DataCache on first read and keeps a non-null result.
 */
using System;

namespace com.obrevel.xy.modules.player.data
{
	public class Talent
	{
		public int id;
		public String name;
		public String description;
		public String icon;
		public int type;
		public int playerGarde;
		public int gradeId;
		public int raceId;

		private TalentGrade _grade;

		public TalentGrade grade
		{
			get
			{
				if (_grade != null)
				{
					return _grade;
				}
				_grade = DataCache.getDtoByCls<TalentGrade>(gradeId);
				return _grade;
			}

			set
			{
				_grade = value;
			}
		}

		/// <summary>
		/// Talent types run from 0 to 4: unknown, basic, attack, weather and music.
		/// </summary>
		public const int TalentType_Unknown = 0;

		public const int TalentType_Basic = 1;
		
		public const int TalentType_Attack = 2;
		
		public const int TalentType_Weather = 3;
		
		public const int TalentType_Music = 4;
	}
}

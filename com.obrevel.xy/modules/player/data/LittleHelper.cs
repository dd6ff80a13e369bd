/*
 * Tip entry gated by grade, with a type, force flag, times count, subject, description and tip
 * text. The LittleHelperType constants number Unknow, Function, Illustrations, Play and ComingSoon
 * from 0 to 4.
 */
using System;

namespace com.obrevel.xy.modules.player.data
{
	public class LittleHelper
	{
		public const int LittleHelperType_Unknow = 0;
		public const int LittleHelperType_Function = 1;
		public const int LittleHelperType_Illustrations = 2;
		public const int LittleHelperType_Play = 3;
		public const int LittleHelperType_ComingSoon = 4;
		
		public int id;
		public String subject;
		public int grade;
		public int type;
		public bool force;
		public int times;
		public String description;
		public String tip;
	}
}

/*
 * Name-part row with a first name and separate male and female names.
 */
using System;

namespace com.obrevel.xy.modules.player.data
{
	public class Nickname
	{
		public int id;
		public String firstName;
		public String maleName;
		public String femaleName;
	}
}

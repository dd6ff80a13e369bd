/*
 * Named mood row looked up by id, for example through Monster.moodId.
 */
using System;

namespace com.obrevel.xy.modules.player.data
{
	public class Mood
	{
		public int id;
		public String name;
	}
}

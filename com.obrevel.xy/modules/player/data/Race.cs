/*
 * Race row with an id and a name.
 */
using System;

namespace com.obrevel.xy.modules.player.data
{
	public class Race
	{
		public int id;
		public String name;
	}
}

/*
 * Selectable hero with name, gender, style, icon, move speed and silver. It also holds a scene
 * position and radius, plus pet id and pet description lists.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.player.data
{
	public class Hero
	{
		public int id;
		public String name;
		public int gender;
		public String style;
		public String description;
		public int icon;
		public int moveSpeed;
		public List<int> petId;
		public int silver;
		public int sceneId;
		public float x;
		public float y;
		public float radius;
		public List<String> petDescription;
	}
}

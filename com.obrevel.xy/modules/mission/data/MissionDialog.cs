/*
 * Dialog text config for a mission: npc and player line lists for accepting and for submitting,
 * plus one progress line.
 */
using System.Collections.Generic;

using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.mission.data
{
	public class MissionDialog
	{
		public int id; //用mission的Id
		
		public List<string> acceptNpcDialog; //NPC给的任务对话（客户端存）
		
		public List<string> acceptPlayerDialog; //玩家接受任务对话（客户端存）
		
		public string progressNpcDialog; //任务进行时的NPC对话（客户端存）
		
		public List<string> submitNpcDialog;
		
		public List<string> submitPlayerDialog;

	}
}

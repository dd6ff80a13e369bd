/*
 * Protobuf message holding a mission's dialog by id. The accept and submit dialogs are string
 * lists that start empty, and the progress dialog is a single string.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.MissionDialog.
	/// </summary>
	[ProtoContract]
	public class MissionDialog
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public List<string> acceptNpcDialog = new List<string>();
		[ProtoMember(3)]
		public List<string> acceptPlayerDialog = new List<string>();
		/// <summary>
		/// A single string, not a list, and null when unset.
		/// </summary>
		[ProtoMember(4)]
		public string progressNpcDialog;
		[ProtoMember(5)]
		public List<string> submitNpcDialog = new List<string>();
		[ProtoMember(6)]
		public List<string> submitPlayerDialog = new List<string>();
	}
}

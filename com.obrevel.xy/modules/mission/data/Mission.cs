/*
 * Mission config record: ids, a type and a repeat type taken from the constants, a time limit,
 * reward and condition holders, a trace position and tip, the next mission id and auto submit
 * gold. Four related config objects, the dialog, accept npc, submit npc and next mission, are
 * fetched lazily through DataCache and cached in private fields. Each setter overwrites its cache,
 * and a null lookup result is fetched again on the next read.
 */
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.scene.data;


namespace com.obrevel.xy.modules.mission.data
{
	public class Mission
	{
		/*
		0：新手
		1：主线
		2：支线
		*/
		public const int MissionType_Newbie = 0;
		public const int MissionType_Trunk = 1;
		public const int MissionType_Branch = 2;
		public const int MissionType_Cycle = 3;
		public const int MissionType_Cycle_Daily_Refresh = 4;

		/// <summary>
		/// Repeat types share the numbers 0 to 4 with the mission types, but type and repeatType
		/// are separate fields, so one value does not set the other.
		/// </summary>
		public const int MissionRepeatType_None = 0;
		public const int MissionRepeatType_Once = 1;
		public const int MissionRepeatType_Daily = 2;
		public const int MissionRepeatType_Cycle = 3;
		public const int MissionRepeatType_Cycle_Daily_Refresh = 4;
		
		public int id;
		public string name;
		public int acceptNpcId;
		public int submitNpcId;
		public int type;
		public string description;
		public int repeatType;
		public int timeLimist;
		public AcceptRewards acceptRewards;
		public SubmitRewards submitRewards;
		public AcceptConditions acceptConditions;
		public SubmitConditions submitConditions;
		public int sceneId;
		public float traceX;//0.12f(*100%) for front, to real value of x.
		public float traceY;
		public string traceTip;
		public int nextMissionId;	//主线，支线任务完成后，服务端会自动接受下一个任务。
		public int autoSubmitGold;
		
		
		private MissionDialog _missionDialog;
		public MissionDialog missionDialog {
			set { this._missionDialog= value;}
			get {
				if (_missionDialog != null) {
					return _missionDialog;
				}
				// Keyed by this mission's own id, so the MissionDialog row must share the
				// mission's id.
				_missionDialog = DataCache.getDtoByCls<MissionDialog>(id);
				return _missionDialog;
			} 
		}
		
		
		private Npc _acceptNpc;
		public Npc acceptNpc {
			set { this._acceptNpc= value;}
			get {
				if (_acceptNpc != null) {
					return _acceptNpc;
				}
				// Once an npc is cached, later changes to acceptNpcId are not reflected until the
				// setter replaces it; submitNpc follows the same rule.
				_acceptNpc = DataCache.getDtoByCls<Npc>(acceptNpcId);
				return _acceptNpc;
			} 
		}
		
		private Npc _submitNpc;
		public Npc submitNpc {
			set { this._submitNpc= value;}
			get {
				if (_submitNpc != null) {
					return _submitNpc;
				}
				_submitNpc = DataCache.getDtoByCls<Npc>(submitNpcId);
				return _submitNpc;
			} 
		}
		
		private Mission _nextMission;
		public Mission nextMission {
			set { this._nextMission= value;}
			get {
				if (_nextMission != null) {
					return _nextMission;
				}
				// Looks up another Mission by nextMissionId; each link is resolved only when read,
				// so a chain of missions is not loaded all at once.
				_nextMission = DataCache.getDtoByCls<Mission>(nextMissionId);
				return _nextMission;
			} 
		}
	}
}

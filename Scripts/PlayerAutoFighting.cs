/*
 * Runs automatic hang-up wandering. Awake subscribes to PlayerModel's hang-up events, and Play
 * starts a once-per-second Run loop only if the current map has random areas. Run sends the idle
 * hero to a random point in the next area, cycling through the areas. Pause and Stop both cancel
 * the loop, clear the NPC path and idle the hero, but only Stop drops the cached map, so a later
 * Play on the same map starts again from area 0. DestroyMe removes the event subscriptions.
 */
using com.obrevel.xy.modules.scene.data;

/// <summary>
/// 处理任务系统中地图丢任务时自动挂机的逻辑
/// 1.拿到当前地图的随机挂机区域坐标
/// 2.以此坐标为基准进行指定半径范围内的随机
/// 3.调用 主角的 WalkToPoint 接口，每隔 1 秒检查一次，主角停下时重新走动
/// </summary>
public class PlayerAutoFighting : UnityEngine.MonoBehaviour {

	private MapInfo _mapInfo;
	private int _areaIndex;
	
	private bool _isRun;
	
	// Use this for initialization
	void Awake () 
	{
		PlayerModel.Instance.OnPlayerAutoHangUp+= OnPlayerAutoHangUp;
		PlayerModel.Instance.OnPlayerPauseAutoHangUp+=OnPlayerPauseAutoHangUp;
		
		_mapInfo = null;
		_areaIndex = 0;
		_isRun = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	#region 自动挂机控制
	
	public void OnPlayerAutoHangUp(bool isAutoHangUp)
	{
		if(isAutoHangUp){
			Play();
		}else{
			Stop();
		}
	}
	
	public void OnPlayerPauseAutoHangUp()
	{
		Pause();
	}
	
	public void Play()
	{
		if(WorldManager.Instance.getWorldModel().GetMapInfo().randomTollgateInfo == null || WorldManager.Instance.getWorldModel().GetMapInfo().randomTollgateInfo.Count == 0){
			// With no areas a running loop is stopped; if the loop is not running this does
			// nothing.
			Stop();
			return;
		}
		
		// The _isRun guard keeps repeated Play calls from starting a second repeating Run.
		if(!_isRun){
			_isRun = true;
			InvokeRepeating("Run", 0, 1);
		}
	}
	
	private void Run(){
		UnityEngine.GameObject heroView = WorldManager.Instance.GetHeroView();
		
		// A new target is chosen only while the main UI is shown and the hero has stopped, so a
		// walk already under way is never cut short.
		if(UIManager.Instance.UIMode == UIMode.UIMode_Main && heroView != null && heroView.GetComponent<PlayerView>().IsStop()){
			// A change of map is detected by id, and the area cycle then restarts at 0.
			if(_mapInfo == null || _mapInfo.id != WorldManager.Instance.getWorldModel().GetMapInfo().id){
				_mapInfo = WorldManager.Instance.getWorldModel().GetMapInfo();
				_areaIndex = 0;
			}
			
			if(_mapInfo.randomTollgateInfo == null || _mapInfo.randomTollgateInfo.Count == 0){
				return;
			}
			
			// Wraps the cycle; with 3 areas the index runs 0, 1, 2, then 3 resets to 0.
			if(_areaIndex >= _mapInfo.randomTollgateInfo.Count){
				_areaIndex = 0;
			}
			
			RandomTollgateInfo areaInfo = _mapInfo.randomTollgateInfo[_areaIndex];
			
			System.Random r = new System.Random();
			// Next(0,101) returns 0 to 100, so each offset lies between 0 and radius. For x=10,
			// radius=5 and a roll of 40, rx is 12. The area's y becomes the world z.
			float rx = areaInfo.x + areaInfo.radius * r.Next(0,101) / 100f;
			float ry = areaInfo.y + areaInfo.radius * r.Next(0,101) / 100f;
	
			UnityEngine.Vector3 endPosition = new UnityEngine.Vector3(rx, 0, ry);
			// y starts at 0 and is passed through GetSceneStandPosition before walking.
			endPosition = AppUtils.GetSceneStandPosition(endPosition, UnityEngine.Vector3.zero);
			WorldManager.Instance.GetHeroView().GetComponent<PlayerView>().WalkToPoint(endPosition);
	
			_areaIndex ++;
		}
	}
	
	public void Pause()
	{
		if(_isRun){
			_isRun = false;
			CancelInvoke ("Run");
			MissionGuidePathFinder.Instance.ClearNpcPath();
			UnityEngine.GameObject heroView = WorldManager.Instance.GetHeroView();
			if(heroView != null) {
				heroView.GetComponent<PlayerView>().StopAndIdle();
			}
		}
	}
	
	public void Stop()
	{
		if(_isRun){
			_isRun = false;
			CancelInvoke ("Run");
			_mapInfo = null;
			MissionGuidePathFinder.Instance.ClearNpcPath();
			UnityEngine.GameObject heroView = WorldManager.Instance.GetHeroView();
			if(heroView != null) {
				heroView.GetComponent<PlayerView>().StopAndIdle();
			}
		}
	}
	
	#endregion 
	
	public void DestroyMe()
	{
		PlayerModel.Instance.OnPlayerAutoHangUp-= OnPlayerAutoHangUp;
		PlayerModel.Instance.OnPlayerPauseAutoHangUp-=OnPlayerPauseAutoHangUp;
	}
}

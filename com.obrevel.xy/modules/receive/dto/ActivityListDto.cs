using cn.gecko.broadcast;


namespace com.obrevel.xy.modules.receive.dto
{
	/// <summary>
	/// 复数 活动列表
	/// 
	/// </summary>
	public class ActivityListDto : cn.gecko.broadcast.GeneralResponse
	{
		//活动列表
		public System.Collections.Generic.List<com.obrevel.xy.modules.receive.dto.ActivityDto> activities;
	}
}

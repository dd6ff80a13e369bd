/*
 * Shared singleton of display and identity settings. Unlike the other configs it leaves comefrom
 * unset, and the provider reports comefrom_qh instead. appGameName is read from GameInfo.GameName
 * once, when configInit first builds the instance.
 */
using UnityEngine;

public class Qihu360Config:PlatformCommonInfo
{
		public static Qihu360Config qihu360Config;
		
		public bool isFixed = false;
		public string sid;
		public bool isLandScape = true;
		public bool isBgTransparent = true;
		
		public string appGameName = GameInfo.GameName;
		
		public string comefrom_qhkd = "qh360kd";
		public string comefrom_qh = "360";
		
		public Qihu360Config ()
		{	
				suspendedWizard = true;
				loginBtnRemains = true;
		}
		
		public static Qihu360Config configInit ()
		{
				if (qihu360Config == null) {
						qihu360Config = new Qihu360Config ();
				}
				
				return qihu360Config;
		}
		
}

/*
 * Display quality panel with three sprites marking the LOW, MID or HIGH setting. Start highlights
 * the stored level, treating any other value as HIGH. Each handler shows only its own sprite,
 * stores the level in GameDisplayManager and sets vSync: off for LOW and MID, on for HIGH.
 */
using UnityEngine;

public class SystemSetDisplayContentPane : BaseTabContentView {
		public UISprite low;
		public UISprite mid;
		public UISprite high;
	
		// Use this for initialization
		void Start () {
				if (GameDisplayManager.Instance.GetDisplayLevel() == GameDisplayManager.DisplayLevel.LOW) {
						onLow();
				} else if (GameDisplayManager.Instance.GetDisplayLevel() == GameDisplayManager.DisplayLevel.MID) {
						onMid();
				} else {
						onHigh();
				}
		}
	
		// Update is called once per frame
		void Update () {
	
		}

		public void onLow(){
				low.gameObject.SetActive(true);
				mid.gameObject.SetActive(false);
				high.gameObject.SetActive(false);
				GameDisplayManager.Instance.SetDisplayLevel(GameDisplayManager.DisplayLevel.LOW);
				QualitySettings.vSyncCount = 0; // 关闭垂直同步
		}

		public void onMid(){
				low.gameObject.SetActive(false);
				mid.gameObject.SetActive(true);
				high.gameObject.SetActive(false);
				GameDisplayManager.Instance.SetDisplayLevel(GameDisplayManager.DisplayLevel.MID);
				QualitySettings.vSyncCount = 0; // 关闭垂直同步
		}

		public void onHigh(){
				low.gameObject.SetActive(false);
				mid.gameObject.SetActive(false);
				high.gameObject.SetActive(true);
				GameDisplayManager.Instance.SetDisplayLevel(GameDisplayManager.DisplayLevel.HIGH);
				QualitySettings.vSyncCount = 1; // 开启垂直同步
		}
			
}

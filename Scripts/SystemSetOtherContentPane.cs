/*
 * Panel of on/off switches for local display settings. Start copies the current SystemSetting
 * values onto the switches; each handler flips its switch, copies the new state into SystemSetting
 * and saves it locally as a "True"/"False" string. The follow-pet switch is optional and
 * null-checked in Start and OnDestroy.
 */
using UnityEngine;

public class SystemSetOtherContentPane : BaseTabContentView {

		public SwitchBtn skillSwitchBtn;
		public SwitchBtn playerSwitchBtn;
		public SwitchBtn poolSwitchBtn;
		public SwitchBtn followPetBtn;

		/// <summary>
		/// Follow-pet value at open, compared in OnDestroy so pets are refreshed only when the
		/// setting changed.
		/// </summary>
		private bool showFollowPet = true;
	
		// Use this for initialization
		void Start () {
				skillSwitchBtn.setState(SystemSetting.ShowEffect);
				playerSwitchBtn.setState(SystemSetting.ShowPlayer);
				poolSwitchBtn.setState(SystemSetting.UsePool);
				if(followPetBtn != null)
						followPetBtn.setState(SystemSetting.ShowFollowPet);
				showFollowPet = SystemSetting.ShowFollowPet;
		}
	
		// Update is called once per frame
		void Update () {
	
		}

		public void OnSkill() {
				skillSwitchBtn.changeState();
				SystemSetting.ShowEffect = skillSwitchBtn.isOpen();
				AppUtils.SaveLocalString("ShowEffect",SystemSetting.ShowEffect.ToString());
		}
	
		public void OnPlayer() {
				playerSwitchBtn.changeState();
				SystemSetting.ShowPlayer = playerSwitchBtn.isOpen();
				AppUtils.SaveLocalString("ShowPlayer",SystemSetting.ShowPlayer.ToString());
		}
	
		/// <summary>
		/// Flips the switch and writes SystemSetting.UsePool, saving it like the other settings.
		/// </summary>
		public void OnPool() {
				poolSwitchBtn.changeState();
				SystemSetting.UsePool = poolSwitchBtn.isOpen();
				AppUtils.SaveLocalString("UsePool",SystemSetting.UsePool.ToString());
		}
		
		public void OnFollowPet() {
				followPetBtn.changeState();
				SystemSetting.ShowFollowPet = followPetBtn.isOpen();
				AppUtils.SaveLocalString("ShowFollowPet",SystemSetting.ShowFollowPet.ToString());
		}

		void OnDestroy() {
				// Player visibility is rechecked on every close, whether or not the setting
				// changed.
				WorldManager.Instance.GetWorldView().CheckPlayerShowOrHide();
				if (followPetBtn != null && showFollowPet != followPetBtn.isOpen())
						PetFollowModel.Instance.CheckShowOrHideAllFollowPet();
		}
}

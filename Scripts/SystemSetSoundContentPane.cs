/*
 * Sound panel whose two sliders show and set the music and effect volumes, saving each change
 * locally as a string; the effect slider also sets the global UI button click volume.
 */
using UnityEngine;

public class SystemSetSoundContentPane : BaseTabContentView {

		public UISlider bgSlider;
		public UISlider gameSlider;
	
		// Use this for initialization
		void Start () {
				bgSlider.sliderValue = AudioManager.Instance.MusicVolume;
				gameSlider.sliderValue = AudioManager.Instance.SoundVolume;
		}
	
		// Update is called once per frame
		void Update () {
	
		}


		public void OnBGSliderChange(){
				AudioManager.Instance.MusicVolume = bgSlider.sliderValue;
				AppUtils.SaveLocalString("MusicVolume",bgSlider.sliderValue.ToString());
		}

		public void OnGameSliderChange(){
				AudioManager.Instance.SoundVolume = gameSlider.sliderValue;
				UIButtonSound.globalVolume = gameSlider.sliderValue;
				AppUtils.SaveLocalString("SoundVolume",gameSlider.sliderValue.ToString());
		}
}

/*
 * Shows rain, snow or fog effects matching the current scene weather. The first instance to run
 * Start becomes the static Instance and subscribes to scene changes and weather notifications, and
 * later instances skip all of this. Both events store the new weather id and call
 * ChangeWeatherStatus, which creates the needed effect asynchronously, destroys the other two and
 * may show a tip. IgnoreWeather clears every effect while set and reapplies the stored id when
 * cleared.
 */
using UnityEngine;

public class WeatherController : MonoBehaviour {



	public const string Rain_Path = "ArtResources/Prefabs/Effect/Common/Eff_game/eff_game_Rain";
	public const string Snow_Path = "ArtResources/Prefabs/Effect/Common/Eff_game/eff_game_Snow";
	public const string Fog_Path = "ArtResources/Prefabs/Effect/Common/Eff_game/eff_game_Fog";

	private static WeatherController mInstance = null;

	public static WeatherController Instance { get { return mInstance; } }

	private Transform mCachedTrans = null;
	private GameObject mRain = null; 
	private GameObject mSnow = null;
	private GameObject mFog = null;
	/// <summary>
	/// 0 matches no case, so the first scene with any weather id triggers a change.
	/// </summary>
	private int mWeatherId = 0;
	/// <summary>
	/// Consumed by the first applied weather so that no tip is shown for it.
	/// </summary>
	private bool mFirstEnter = true;

	private bool _ignoreWeather = false;



	void Start () {
		// Only the first instance registers; OnDestroy of a later instance leaves the live one
		// untouched.
		if (mInstance)
			return;

		mInstance = this;
		mCachedTrans = transform;

		InitWeather ();
	}
	

	private void InitWeather() {
		WorldManager.Instance.OnSceneChanged += OnSceneChanged;

		SceneWeatherNotifyListener.onSceneWeatherChanged += OnSceneWeatherChanged;
	}


	private void CreateInstance (string path, Vector3 pos, Quaternion rotation) {
		// The effect's field is set only after the asset loads; a null asset leaves it unset, so
		// the next switch to that weather tries again.
		ResourceLoader.LoadAsync (path, delegate(AssetBase asset) {
			if (asset == null) {
				return;
			}
			GameObject effect = asset.assetGameObject;

			AppUtils.PlayEffectSound(path);

			GameObject go = Utility.AddChild (gameObject, effect, 0f, 0f, 0f);
			// DontSave keeps the spawned effect out of saved scenes.
			go.hideFlags = HideFlags.DontSave;


			Transform trans = go.transform;
			trans.localPosition = pos;
			trans.localRotation = rotation;

            // The path decides which field records the instance, which is how the Destroy methods
            // find it later.
            if (path == Rain_Path)
            {
                mRain = go;
            }
            else if (path == Snow_Path)
            {
                mSnow = go;
            }
            else if (path == Fog_Path)
            {
                mFog = go;
            }
		}, "prefab", false);
	}



	void OnDestroy () {
		if (mInstance == this) {
			mInstance = null;
			ClearAll ();
		}
	}

	private void ClearAll () {
		SceneWeatherNotifyListener.onSceneWeatherChanged -= OnSceneWeatherChanged;
		WorldManager.Instance.OnSceneChanged -= OnSceneChanged;
		DestroyRain ();
		DestroySnow ();
		DestroyFog ();
	}

	public void IgnoreWeather (bool ignore) {
		if (_ignoreWeather != ignore) {
			_ignoreWeather = ignore;
			if (ignore) {
				SwitchToSunny();
			} else {
				// Reapplies the stored id without a tip, so id 3 recreates snow.
				ChangeWeatherStatus(mWeatherId, false);
			}
		}
	}


	private void OnSceneChanged (com.obrevel.xy.modules.scene.dto.SceneDto dto) {
		if (dto == null) {
			return;
		}

		// A scene without weather data keeps the current effects and id.
		if (dto.weather == null) {
			return;
		}

		int weatherId = dto.weatherId;
		if (mWeatherId != weatherId) {
			mWeatherId = weatherId;
			ChangeWeatherStatus (mWeatherId, true);
		}
	}


	private void OnSceneWeatherChanged(com.obrevel.xy.modules.scene.dto.SceneWeatherNotify notify_) {
		GameDebuger.Log(" mWeatherId => " + mWeatherId + ", notify_.weatherId => " + notify_.weatherId);

		if (mWeatherId == notify_.weatherId) {
			return;
		}

		mWeatherId = notify_.weatherId;
		ChangeWeatherStatus(mWeatherId, true);
	}



	private void ChangeWeatherStatus (int weatherId_, bool needTip_) {
		// While weather is ignored, the handlers still update mWeatherId, so the latest id is
		// applied when ignoring stops.
		if (_ignoreWeather) {
			return;
		}

		switch (weatherId_) {
		case 1:
			// Ids 1 to 4 select sunny, rain, snow and fog; any other id changes nothing and does
			// not consume the first-enter flag.
			SwitchToSunny();
			// The effect is switched before this check, so the first weather appears without a
			// tip: entering with id 2 creates rain silently, and a later change to 3 swaps to snow
			// and shows a tip.
			if (!CheckFirstEnter()) {
				return;
			}
			if (needTip_) {
				ShowTip(I18nMessagesManager.gettext("天晴了"));
			}
			break;

		case 2:
			SwitchToRain();
			if (!CheckFirstEnter()) {
				return;
			}
			if (needTip_) {
				ShowTip(I18nMessagesManager.gettext("下雨啦"));
			}
			break;

		case 3:
			SwitchToSnow();
			if (!CheckFirstEnter()) {
				return;
			}
			if (needTip_) {
				ShowTip(I18nMessagesManager.gettext("天上飘起了雪花"));
			}
			break;

		case 4:
			SwitchToFog();
			if (!CheckFirstEnter()) {
				return;
			}
			if (needTip_) {
				ShowTip(I18nMessagesManager.gettext("起雾了"));
			}
			break;

		default:
			break;
		}
	}




	private void ShowTip (string text_) {
		// Tips appear only in the SMALL UI mode.
		if (UIMode.SMALL == UIManager.Instance.UIMode) {
			TipManager.AddColorTip(text_, "a2fff5");
		}
	}

	
	private bool CheckFirstEnter() {
		if (mFirstEnter) {
			mFirstEnter = false;
			return false;
		}

		return true;
	}


	private void SwitchToSunny() {
		DestroyRain();
		DestroySnow();
		DestroyFog();
	}

	private void SwitchToRain() {
		// Creation is skipped when the effect exists while the other two are always destroyed, so
		// switching to the current weather keeps its effect.
		if (mRain == null) {
			CreateRain();
		}

		DestroySnow();
		DestroyFog();
	}

	private void SwitchToSnow() {
		if (mSnow == null) {
			CreateSnow();
		}

		DestroyRain();
		DestroyFog();
	}

	private void SwitchToFog () {
		if (mFog == null) {
			CreateFog();
		}

		DestroyRain();
		DestroySnow();
	}



	private void CreateRain() {
		// Each effect has its own fixed local position and rotation under this object.
		CreateInstance(Rain_Path, new Vector3(-0.46f, 5.192183f, 1.244861f), new Quaternion(0.2961545f, -0.5787377f, 0.6764186f, 0.3461402f));
	}

	private void CreateSnow () {
		CreateInstance(Snow_Path, new Vector3(0.0000001788139f, 3.3f, 5f), new Quaternion(0.5788763f, -0.04290723f, -0.2338809f, 0.779975f));
	}

	private void CreateFog () {
		CreateInstance(Fog_Path, new Vector3(0f, 0f, 5f), new Quaternion(0f, 0f, 0f, 1f));
	}



	private void DestroyRain() {
        if (mRain != null)
        {
            // DestroyImmediate removes the object at once, and nulling the field lets a later
            // switch recreate it.
            GameObject.DestroyImmediate(mRain);
            mRain = null;
        }
	}


	private void DestroySnow() {
        if (mSnow != null)
        {
            GameObject.DestroyImmediate(mSnow);
            mSnow = null;
        }
	}


	private void DestroyFog() {
		if (mFog != null) {
			GameObject.DestroyImmediate (mFog);
			mFog = null;
		}
	}

}

/*
 * Full-screen scene transition that fades a background to black, shows the target scene's name,
 * description and loading image, and drives the world map load. Show opens the prefab module and
 * calls ShowIt. ShowIt either fades in first (IntoBalck) or, when no SceneLayer object exists,
 * starts already black. Both paths reach ChangeToStay, which hooks the WorldMapLoader callbacks
 * and starts loading. Load progress fills the bar. A finish callback with allFinish false starts
 * OutBlack, which fades out and hides the module. Update applies the fade every frame from the
 * alpha, fadeDir and fadeSpeed fields that these steps set.
 */
using UnityEngine;
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.maze.dto;

public class SceneChangeEffect : MonoBehaviour {
    public delegate void StartLoadMapDelegate();
    public delegate void FinishEffectDelegate(bool allFinish, bool isAutoHangUp);
    private StartLoadMapDelegate _onStartLoadMap;
    private FinishEffectDelegate _onFinishEffect;
    public static SceneChangeEffect changeEffect;
    /// <summary>
    /// Static, so the value from the latest Show call is what gets passed to the finish delegate.
    /// </summary>
    public static bool IsAutoHangUp = false;
    private WorldMapLoader _worldMapLoader;
    private int _sceneId;

    private static string NAME = "Prefabs/window/SceneChangeEffectPrefab";

    public static void Show(SceneDto sceneDto, StartLoadMapDelegate onStartLoadMap, FinishEffectDelegate onFinishEffect , bool isAutoHangUp)
    {
        IsAutoHangUp = isAutoHangUp;
		GameObject go = ModuleManager.Instance.OpenModule(NAME, -69);
		changeEffect = go.GetComponentInChildren<SceneChangeEffect>();
        changeEffect.ShowIt( sceneDto, onStartLoadMap, onFinishEffect);
    }

    private string _desc = string.Empty;
    private string _name = string.Empty;
    public UILabel _descLable;
    public UILabel _nameLabel;
    public UILabel _progressLabel;
    public UISprite _bg;
    public GameObject _logoFG;
    public UITexture _uiTexture;
    public GameObject _progressBar;
    public GameObject _progressFG;
    private int _inTime;
    private int _outTime;
    /// <summary>
    /// Name of the method scheduled with Invoke, kept so a new ShowIt can cancel a transition step
    /// that is still pending.
    /// </summary>
    private string _currentState;
    private float _lastStateTime;
    // Use this for initialization
	void Start()
	{
	}
    public float fadeSpeed = 1;

    public Color color = Color.black;
    private float alpha = 1;
    private float fadeDir = 1f;
    public float fadeAlpha = 1f;
    // Update is called once per frame
    void Update()
    {
        // Alpha moves by fadeSpeed per second in fadeDir's direction, kept within 0 to fadeAlpha;
        // with fadeSpeed 1 and fadeDir 1, alpha goes from 0 to 1 in one second.
        alpha += fadeDir * fadeSpeed * Time.deltaTime;
        alpha = Mathf.Clamp(alpha, 0, fadeAlpha);
        _bg.color = new Color(color.r, color.g, color.b, alpha);
    }

    public void ShowIt(SceneDto sceneDto, StartLoadMapDelegate onStartLoadMap, FinishEffectDelegate onFinishEffect)
    {
        CancelInvoke("StopFadeEffect");
        if (_worldMapLoader == null)
        {
            _worldMapLoader  = LayerManager.Instance.getWorldLayer().GetComponent<WorldMapLoader>();
        }
        _sceneId = sceneDto.id;
        _onStartLoadMap = onStartLoadMap;
        _onFinishEffect = onFinishEffect;
        SceneMap sceneData = DataCache.getDtoByCls<SceneMap>(_sceneId);
        _desc = sceneData.description;
        if (sceneDto is MazeSceneDto)
        {
            _name = sceneDto.name;
        }
        else
        {
            _name = sceneData.name;
        }

        int imageId = sceneData.loadingPic;
        // An id of 0 means no image is set, so 1408 is used; the same id is the fallback when
        // loading fails.
        if(imageId == 0)
        {
            imageId = 1408;
        }
        Texture2D tex = ResourceLoader.Load(string.Format("ArtResources/Images/SceneLoading/{0}", imageId.ToString()), "png") as Texture2D;
        if (tex == null)
        {
            tex = ResourceLoader.Load(string.Format("ArtResources/Images/SceneLoading/{0}", "1408"), "png") as Texture2D;
        }
        _uiTexture.mainTexture = tex;
        _progressBar.SetActive(false);
        // An x scale near zero keeps the bar's fill visually empty until progress arrives.
        _progressFG.transform.localScale = new Vector3(0.001f, 3.8f, 1);

        _inTime = 1;
        _outTime = 1;
        if (_currentState != null)
        {
            this.CancelInvoke(_currentState);
            _currentState = null;
        }
        if (!string.IsNullOrEmpty(_desc))
        {
            // Turns literal backslash-n sequences in the data text into real line breaks.
            _desc = _desc.Replace("\\n", "\n");
        }
        // With no SceneLayer present, the fade-in step is skipped and the screen starts fully
        // black.
        if (GameObject.Find("SceneLayer") == null)
        {
            fadeDir = 1f;
            alpha = 1f;
            fadeSpeed = 2;
            this.Invoke("StopFadeEffect", 0.5f);
            ChangeToStay();
        }
        else
        {
            alpha = 0f;
            IntoBalck();
        }
    }

    private void StopFadeEffect()
    {
        NGUIFadeInOut.FadeInAtOnce();
    }

    private void IntoBalck()
    {
        fadeDir = 1f;
        // Fade length in seconds equals _inTime; a zero value would give an infinite float speed,
        // so alpha is then set to 1 directly.
        fadeSpeed = 1f / _inTime;
        _descLable.text = string.Empty;
        _nameLabel.text = string.Empty;
        _progressLabel.text = string.Empty;
        _logoFG.SetActive(false);
        _progressBar.SetActive(false);
        if (_inTime == 0)
        {
            alpha = 1f;
        }
        _currentState = "ChangeToStay";
        this.Invoke(_currentState, _inTime);
    }



    private void ChangeToStay()
    {
        fadeSpeed = 2f;
        _descLable.text = _desc;
        _nameLabel.text = _name;
        _logoFG.SetActive(true);
        _progressLabel.text = string.Empty;
        _progressBar.SetActive(false);
        _progressFG.transform.localScale = new Vector3(0.001f, 3.8f, 1);

        _lastStateTime = Time.time;
        if (_onStartLoadMap != null)
        {
            // Cleared after the call so the start callback runs at most once per ShowIt.
            _onStartLoadMap(); _onStartLoadMap = null;
        }
        _worldMapLoader.loadMapFinish = CheckLoadFinishTime;
        _worldMapLoader.loadLevelProgress = OnLoadLevelProgress;
        SceneMap curSceneData = DataCache.getDtoByCls<SceneMap>(_sceneId);
	    int sceneID = _sceneId;
		// A positive sceneResId names the resource to load in place of the scene id.
		if (curSceneData.sceneResId > 0) {
			sceneID = curSceneData.sceneResId;
		}
	    _worldMapLoader.LoadMap(sceneID);
    }

    /**
* 映射转场资源加载进度条
* @param	precent
*/
    private void OnLoadLevelProgress(float precent)
    {
        // Zero progress is ignored, so the bar stays hidden until the first nonzero report.
        if (precent == 0)
        {
            return;
        }

        _progressBar.SetActive(true);
        _progressLabel.text = Mathf.CeilToInt(precent * 100) + "%";
        // 640 is full width at 100%; for example 0.25 shows "25%" and sets the width to 160.
        float precentWidth = precent * 640;
        _progressFG.transform.localScale = new Vector3(precentWidth, 3.8f,1);
    }

    private void CheckLoadFinishTime(bool allFinish)
    {
        if (_onFinishEffect != null)
        {
            _onFinishEffect(allFinish, IsAutoHangUp);
            // The finish delegate and loader hook are kept while allFinish is false, so a later
            // true report still reaches the caller.
            if (allFinish)
            {
                _onFinishEffect = null;
                _worldMapLoader.loadMapFinish = null;
            }
        }
        // Only a false report stops progress updates and starts the fade-out.
        if (allFinish == false)
        {
            _worldMapLoader.loadLevelProgress = null;
            OutBlack();
        }
    }

    private void OutBlack()
    {
        _logoFG.SetActive(false);
        _progressBar.SetActive(false);

        // 释放内存
        Texture tmp = _uiTexture.mainTexture;
        _uiTexture.mainTexture = null;
        if (tmp != null)
        {
            Resources.UnloadAsset(tmp);
        }
        // Reverses the fade toward alpha 0 over _outTime seconds.
        fadeDir = -1f;
        fadeSpeed = 1f/_outTime;
        _descLable.text = string.Empty;
        _nameLabel.text = string.Empty;
        _progressLabel.text = string.Empty;
        _lastStateTime = Time.time;
        if (_outTime == 0)
        {
            alpha = 0f;
        }
        _currentState = "CallFinishFadeEffect";
        this.Invoke(_currentState, _outTime);
    }

    private void CallFinishFadeEffect()
    {
        _currentState = null;
        ModuleManager.Instance.HideModule(NAME);
    }
}

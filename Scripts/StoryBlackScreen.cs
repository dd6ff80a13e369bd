/*
 * A full-screen coloured overlay that fades in, holds an optional message and fades out. Invoke
 * runs its stages by method name: IntoBalck, then ChangeToStay, then OutBlack, then
 * CallFinishFadeEffect. Update moves alpha each frame in fadeDir at fadeSpeed, capped at
 * fadeAlpha. Pause and Play stop and resume the pending stage. The static blackScreen holds the
 * showing instance until the last stage clears it.
 */
using System;
using UnityEngine;



public class StoryBlackScreen : MonoBehaviour 
{
	// callback
	public delegate void FinishFadeEffect();
	
	public FinishFadeEffect finishFadeEffect;
	//======================================================
	// consts
	//------------------------------------------------------

	private static string NAME = "Prefabs/window/StoryBlackScreen";

	/// <summary>
	/// The instance currently showing. It is null once the fade-out stage has finished.
	/// </summary>
	public static StoryBlackScreen blackScreen;

	/// background's color
	public Color color;
	public Color textColor;

    private static string BLANK_STR = "      ";

    /// the fading speed
    public float fadeSpeed = 0.3f;

    /// GUI depth
    public int drawDepth = -1000;

	//======================================================
	// variables
	//------------------------------------------------------

	private float alpha = 1f;
	
	/// <summary>
	/// +1 fades toward opaque and -1 fades toward clear.
	/// </summary>
	private float fadeDir = -1f;

    private int _inTime;

    private int _outTime;

    private int _stayTime;

    private string _currentState;

    private float _lastStateTime;

    private float _nextStateTime;

    private float _totalTime;

    /// <summary>
    /// Upper limit for alpha, taken from the instruction's alpha.
    /// </summary>
    public float fadeAlpha = 1f;

    private string _showMsg = string.Empty;

    public UISprite _bgSprite;

    public UILabel _msgLabel;

	void Start () 
	{
		textColor = Color.white;
        _msgLabel.color = textColor;
	}

	void Update()
	{
		alpha += fadeDir * fadeSpeed * Time.deltaTime;
		alpha = Mathf.Clamp(alpha, 0, fadeAlpha);
        _bgSprite.color = new Color(color.r, color.g, color.b ,alpha);
	}

    /// <summary>
    /// Opens the module and passes the instruction to the StoryBlackScreen component found under
    /// it.
    /// </summary>
    public static void Show(BlackScreenInst inst, FinishFadeEffect finishFadeEffect = null)
	{
        GameObject obj = ModuleManager.Instance.OpenModule(NAME, -87);
        blackScreen = obj.GetComponentInChildren<StoryBlackScreen>();
        if (blackScreen != null)
            blackScreen.ShowIt(inst, finishFadeEffect);
	}

    public void ShowIt(BlackScreenInst inst, FinishFadeEffect finishFadeEffect = null)
    {
		color = GetColor(inst.color);
        fadeAlpha = inst.alpha;
		ActiveBlackScreen(inst.inTime, inst.outTIme, inst.stayTime, inst.msg, finishFadeEffect);
    }

    /// <summary>
    /// Reads colorValue as 0xRRGGBB. For example, 0x3366FF gives r = 0.2, g = 0.4 and b = 1.0, with
    /// full opacity.
    /// </summary>
    private Color GetColor(uint colorValue)
	{
		float step = 1f / 255;
		float r = (float)((colorValue & 0xff0000) >> 16) * step;
		float g = (float)((colorValue & 0x00ff00) >> 8) * step;
		float b = (float)((colorValue & 0x0000ff)) * step;
		return new Color(r,g,b,1f);
	}

    /// <summary>
    /// Actives the black screen.
    /// inTime，进入黑屏的时间。outTIme,退出黑屏的时间。stayTime,停留的时间
    /// </summary>
    public void ActiveBlackScreen(int	inTime,int	outTime,int	stayTime,string	word, FinishFadeEffect finishFadeEffect = null)
    {
		_inTime = inTime;
		_outTime = outTime;
		_stayTime = stayTime;

        _showMsg = SceneStoryPlayer.HandlerTalkMsg(word);

        if (_currentState != null)
        {
            CancelInvoke(_currentState);
            _currentState = null;
        }

        if (!string.IsNullOrEmpty(_showMsg))
        {
            _showMsg = BLANK_STR + _showMsg;
            _showMsg = _showMsg.Replace("\\n", "\temp");
            _showMsg = _showMsg.Replace("\temp", "\n"+BLANK_STR);
        }
		
		this.finishFadeEffect = finishFadeEffect;
		
		alpha = 0;
		IntoBalck();
    }

	/// <summary>
	/// fadeSpeed = 1 / inTime fills alpha in inTime seconds. With inTime 0 the overlay is set
	/// opaque at once.
	/// </summary>
	private void IntoBalck()
	{
		fadeDir = 1f;
		fadeSpeed = 1 / (float)_inTime;
		_msgLabel.text = string.Empty;
		_lastStateTime = Time.time;
		_totalTime = _inTime;
		if (_inTime == 0)
			alpha = 1f;
		_currentState = "ChangeToStay";
		Invoke(_currentState, _inTime);
	}

	/// <summary>
	/// fadeDir stays +1, so fadeSpeed 2 keeps the overlay at fadeAlpha while the message shows.
	/// </summary>
	private void ChangeToStay()
	{
		fadeSpeed = 2f;
		_msgLabel.text = _showMsg;
		_lastStateTime = Time.time;
		_totalTime = _stayTime;
		_currentState = "OutBlack";
		Invoke(_currentState, _stayTime);
	}

	private void OutBlack()
	{
		fadeDir = -1;
		fadeSpeed = 1 / (float)_outTime;
		_msgLabel.text = string.Empty;
		_lastStateTime = Time.time;
		_totalTime = _outTime;
		if (_outTime == 0)
			alpha = 0f;
		_currentState = "CallFinishFadeEffect";
		Invoke(_currentState, _outTime);
	}

	/// <summary>
	/// Clears the callback after calling it so it can only fire once.
	/// </summary>
	private void CallFinishFadeEffect()
	{
		_currentState = null;
		ModuleManager.Instance.HideModule(NAME);
		blackScreen = null;
		if (finishFadeEffect != null)
		{
			finishFadeEffect();
			finishFadeEffect = null;
		}
	}

	/// <summary>
	/// Saves the time left in the current stage. For example, a 5-second stay paused after 2
	/// seconds leaves 3, which Play invokes again.
	/// </summary>
	public void Pause()
	{
		if (_currentState != null)
		{
			_nextStateTime = _totalTime - (Time.time - _lastStateTime);
			CancelInvoke(_currentState);
		}
	}

	public void Play()
	{
		if (_currentState != null)
		{
			_lastStateTime = Time.time;
			Invoke(_currentState, _nextStateTime);
		}
	}

	public static void HideIt()
	{
		ModuleManager.Instance.HideModule(NAME);
	}

	public static void DestroyIt()
	{
		ModuleManager.Instance.CloseModule(NAME);
	}
}

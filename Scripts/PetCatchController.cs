/*
 * Plays a reveal animation for a pet and then offers to catch it with a countdown. OpenAndStart
 * chains tweens through iTween completion callbacks on this object: a frame rotation, a two-half
 * flip of the face card, then a slide left. The last callback, onMoveComplete, fills the info
 * labels and starts a countdown timer. When the countdown runs out, the checkbox picks between
 * OnCatchClick, which sends the surrender request, and OnCancelClick. Both end in Close, which
 * saves a changed checkbox to the player config and, once the reveal has finished, closes the
 * module and fires the caller's callback.
 */
using UnityEngine;
using com.obrevel.xy.modules.pet.data;


public class PetCatchController : MonoBehaviour
{
	public UILabel titlelbl; 
    public PetTextureCell PetFaceSprite;
    public GameObject PetGetPictureFrame;
    public GameObject PetInfoGroup;
	public GameObject PetCatchGroup;
	public UILabel NameLabel;
    public UILabel InfoALabel;
    public UILabel InfoBLabel;
    public UILabel InfoCLabel;

	public UILabel CatchTipLabel;
	public UILabel CatchTimeLabel;
	public UICheckbox CatchCheckbox;
    
    public delegate void OnEffectCompleteDelegate();
    private OnEffectCompleteDelegate _OnEffectComplet;

    private float _time1;
    private float _time2;
    /// <summary>
    /// Set in onMoveComplete. Until it is true, Close skips module teardown and the callback.
    /// </summary>
    private bool _isComplete;

	private string _gameId;
	private Pet _pet;
    /// <summary>
    /// Seconds left to display. Each UpdateCatchTime call lowers it by one, and the call that finds
    /// it at zero or below makes the automatic choice.
    /// </summary>
    private int _leftTime;
    /// <summary>
    /// Non-null only while the countdown runs. StopTimer nulls it so a later onMoveComplete can
    /// create a new timer.
    /// </summary>
    private MonoTimer _monotimer;

    public void OpenAndStart(string gameId ,Pet pet, OnEffectCompleteDelegate OnEffectComplet)
    {
		if(pet.variety == 0)
		{
			titlelbl.text = I18nMessagesManager.gettext("获得妖灵");
		}else{
			titlelbl.text = I18nMessagesManager.gettext("获得神灵");
		}
        _gameId = gameId;
        _OnEffectComplet = OnEffectComplet;
        _pet = pet;
            
        _time1 = 0.67f;
        _time2 = 1f;
        _isComplete = false;

        PetInfoGroup.SetActive(false);
        PetFaceSprite.gameObject.SetActive(false);
		PetCatchGroup.SetActive(false);

        // The frame tweens to z rotation 0 over _time1 (0.67 s). oncompletetarget routes the
        // callback to this object, so the chain continues in OnPetGetPictureFrame.
        iTween.RotateTo(PetGetPictureFrame, iTween.Hash("z", 0, "time", _time1, "EaseType", "linear", "oncomplete", "OnPetGetPictureFrame", "oncompletetarget", gameObject));

    }
    void OnPetGetPictureFrame()
    {
        PetFaceSprite.setData(PetMixRule.createPetDto(_pet), null, string.Empty);
        PetFaceSprite.gameObject.SetActive(true);

        // First half of the flip: y goes to 180 in _time2 / 2, which is 0.5 s with _time2 = 1.
        // OnPetFaceSprite180 then turns it back in another 0.5 s.
        iTween.RotateTo(PetFaceSprite.gameObject, iTween.Hash("y", 180, "time", _time2 / 2f, "EaseType", "linear", "oncomplete", "OnPetFaceSprite180", "oncompletetarget", gameObject));

    }
    void OnPetFaceSprite180()
    {
        iTween.RotateTo(PetFaceSprite.gameObject, iTween.Hash("y", 0, "time", _time2 / 2f, "EaseType", "linear", "oncomplete", "OnPetShowComplete", "oncompletetarget", gameObject));
    }
    void OnPetShowComplete()
    {
        float back_time = 1f;

        // Face and frame slide 198 local units left over the same second. Only the frame tween
        // carries the completion callback that leads to onMoveComplete.
        iTween.MoveTo(PetFaceSprite.gameObject, iTween.Hash("islocal", true, "x", (PetFaceSprite.gameObject.transform.localPosition.x - 198), "time", back_time, "easetype", "linear"));
        iTween.MoveTo(PetGetPictureFrame, iTween.Hash("islocal", true, "x", (PetGetPictureFrame.transform.localPosition.x - 198), "time", back_time, "easetype", "linear", "oncomplete", "onMoveComplete", "oncompletetarget", gameObject));

    }
    void onMoveComplete()
    {
        _isComplete = true;

        PetInfoGroup.SetActive(true);
        PetCatchGroup.SetActive(true);
		NameLabel.text = AppUtils.createColorText(_pet.name, AppUtils.GetColorByPetQuality(_pet));
		// Race is always listed. For variety 0 the grade follows only when level is above 0; other
		// varieties list the cultivation name instead. Population 1 and 2 get their own size
		// texts, and any other value falls to the third.
		string InfoAStr =I18nMessagesManager.gettext("种族: ")+ AppUtils.createColorText(_pet.race.name, "FFFFFF")+"     ";

		if(_pet.variety == 0)
		{
			if (_pet.level> 0)
			{
				InfoAStr += I18nMessagesManager.gettext("品阶: ") + AppUtils.createColorText(""+_pet.level, "FFFFFF")+"     ";
			}
		}else{
			InfoAStr += I18nMessagesManager.gettext("境界: ")+AppUtils.createColorText(_pet.initCultivation.name,AppUtils.GetColorByPetQuality(_pet))+"     ";
		}
		if(_pet.population == 1)
		{
			InfoAStr +=I18nMessagesManager.gettext("体型: ")+ AppUtils.createColorText(I18nMessagesManager.gettext("小"), "FFFFFF");
		}else if(_pet.population == 2){
			InfoAStr +=I18nMessagesManager.gettext("体型: ")+ AppUtils.createColorText(I18nMessagesManager.gettext("中"), "FFFFFF");
		}else{
			InfoAStr +=I18nMessagesManager.gettext("体型: ")+ AppUtils.createColorText(I18nMessagesManager.gettext("大"), "FFFFFF");
		}
        InfoALabel.text = InfoAStr;


		//特技表述
		string trickTips = string.Empty;
		// Trick names are joined with commas, and ids that DataCache cannot resolve are skipped.
		// The trailing comma is cut afterwards, so names A and B give "A,B," and then "A,B". When
		// no name resolves, the no-trick text is shown.
		foreach (int trickId in _pet.trickId)
		{
			com.obrevel.xy.modules.player.data.Trick trickGroup = DataCache.getDtoByCls<com.obrevel.xy.modules.player.data.Trick>(trickId);
			if(trickGroup != null){
				trickTips += trickGroup.name + ",";
			}
		}
		if (trickTips.Length > 0)
		{
			trickTips = trickTips.Substring(0, trickTips.Length - 1);
			trickTips = I18nMessagesManager.gettext("特技: ")+AppUtils.createColorText(trickTips,  "FFFFFF");

		}
		else
		{
			trickTips = I18nMessagesManager.gettext("特技: ") + AppUtils.createColorText(I18nMessagesManager.gettext("无特技"),  "FFFFFF");
		}
		InfoCLabel.text = trickTips;

		//天生技能表述
		string skillTips = string.Empty;
		// Skill series use the same join-and-trim scheme, and a null or empty id list is also
		// accepted.
		if (_pet.skillSeriesId != null && _pet.skillSeriesId.Count>0){
			for(int i = 0; i < _pet.skillSeriesId.Count; ++i){
				com.obrevel.xy.modules.player.data.SkillSeries skiigroup = DataCache.getDtoByCls<com.obrevel.xy.modules.player.data.SkillSeries>(_pet.skillSeriesId[i]);
				if(skiigroup != null){
					skillTips += skiigroup.name + ",";
				}
			}
		}		
		
		if (skillTips.Length>0) {
			skillTips = skillTips.Substring(0, skillTips.Length - 1);
			skillTips = I18nMessagesManager.gettext("天生技能: ") + AppUtils.createColorText(skillTips, "FFFFFF");
			
		} else {
			skillTips = I18nMessagesManager.gettext("天生技能: ") + AppUtils.createColorText(I18nMessagesManager.gettext("无技能"),  "FFFFFF");
		}
		InfoBLabel.text = skillTips;
		
		//收服妖灵
		CatchTipLabel.text = string.Format(I18nMessagesManager.gettext("[549686]{0}已经被您的魅力所折服，是否消耗[6bff5c]{1}契印力[-]将之收服？[-]"),_pet.name, _pet.pact);
		CatchCheckbox.isChecked = PlayerModel.Instance.GetPlayer().configDto.surrenderMonster;
        // The config value is rounded up, so 4.2 becomes 5 seconds.
        _leftTime = Mathf.CeilToInt((float)AppUtils.GetStaticConfigValue(1368,5)); 
        UpdateCatchTime();
		if(_monotimer == null)
		{
			_monotimer = TimerManager.GetTimer("PetCatchTimer");
			_monotimer.Setup2Time(1f, UpdateCatchTime);
			_monotimer.Play();
		}
		
	}

    /// <summary>
    /// Runs once directly from onMoveComplete and then on each timer tick. With _leftTime = 5 the
    /// label shows 5, 4, 3, 2 and 1 on successive calls. The sixth call finds 0, stops the timer
    /// and acts on the checkbox state read at that moment.
    /// </summary>
    private void UpdateCatchTime()
    {
        bool isCatch = CatchCheckbox.isChecked;

        if (_leftTime <= 0)
        {
            StopTimer();
            if (isCatch)
            {
                OnCatchClick();
            }
            else
            {
                OnCancelClick();
            }
        }
        else
        {
            CatchTimeLabel.text = string.Format(I18nMessagesManager.gettext("({0}秒后自动选择{1})"),_leftTime, isCatch?I18nMessagesManager.gettext("收服"):I18nMessagesManager.gettext("放弃"));
            _leftTime -= 1;
        }
    }

    private void StopTimer()
    {
        CatchTimeLabel.text = string.Empty;
        if (_monotimer != null)
        {
            _monotimer.Stop();
            TimerManager.RemoveTimer(_monotimer);
            _monotimer = null;
        }
    }

    void OnCatchClick()
    {
         // Stopping the timer first keeps the countdown from firing a second choice while the
         // request is pending.
         StopTimer();

         ServiceRequestAction.requestServer(com.obrevel.xy.services.PetService.surrender(_gameId, _pet.id), I18nMessagesManager.gettext("收服妖灵")
                , OnCatchSuccess, OnCatchError);
	}
	
	void OnCatchSuccess(cn.gecko.broadcast.GeneralResponse response){
		TipManager.AddGreenTip(string.Format(I18nMessagesManager.gettext("恭喜，收服成功, {0}已收入您的妖笼"),_pet.name));
		Close();
	}
	
	void OnCatchError(cn.gecko.broadcast.ErrorResponse error){
		TipManager.AddRedTip(I18nMessagesManager.gettext("收服失败:")+error.message);
		Close();
	}
	
	void OnCancelClick(){
        StopTimer();
        Close();
	}

	void Close(){
		// The preference is written to the player config and sent to the server only when the
		// checkbox differs from the stored value.
		if(PlayerModel.Instance.GetPlayer().configDto.surrenderMonster != CatchCheckbox.isChecked)
		{
			PlayerModel.Instance.GetPlayer().configDto.surrenderMonster = CatchCheckbox.isChecked;
			ServiceRequestAction.requestServer(com.obrevel.xy.services.PlayerConfigService.surrenderMonster(CatchCheckbox.isChecked));
		}
		// Teardown unloads the face icon, closes the module and then invokes the caller's
		// callback. Before the reveal completes, this part is skipped.
		if(_isComplete)
		{
            PetFaceIcon1Loader.Instance.UnLoad(_pet.id);

			ProxyPetGetModule.Close();
			if (_OnEffectComplet != null)
			{
				_OnEffectComplet();
			}
		}
	}
}

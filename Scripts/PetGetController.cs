/*
 * Reveals a received pet with a frame rotation, a card flip and an info panel, then closes itself.
 * OpenLiangYiMen first plays an effect and starts the frame tween only from that effect's
 * callback, while OpenAndStart starts the tween at once. Both continue through the same iTween
 * completion chain to OnComplete. OnComplete fills the labels, shows the share control and
 * schedules OnBGClick in three seconds. OnBGClick tears down the module and calls the caller's
 * callback once the reveal has finished.
 */
using UnityEngine;

using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.pet.dto;

public class PetGetController : MonoBehaviour
{
    public UILabel titlelbl; 
    public PetTextureCell PetFaceSprite;
    public GameObject PetGetPictureFrame;
    public GameObject PetInfoGroup;
    public UILabel NameLabel;
    public UILabel InfoALabel;
    public UILabel InfoBLabel;
    public UILabel InfoCLabel;

    public SNSShareController SNSShare;
    public delegate void OnEffectCompleteDelegate();
    private OnEffectCompleteDelegate _OnEffectComplet;

    private float _time1;
    private float _time2;
    /// <summary>
    /// Set in OnComplete. OnBGClick ignores calls until then.
    /// </summary>
    private bool _isComplete;

    private Pet _pet;

    void Start()
    {
        SNSShare.SetVisible(false);
    }
	void Update () {
	
	}

    public void OpenLiangYiMen(Pet pet, OnEffectCompleteDelegate OnEffectComplet)
    {
		if(pet.variety == 0)
		{
			titlelbl.text = I18nMessagesManager.gettext("获得妖灵");
		}else{
			titlelbl.text = I18nMessagesManager.gettext("获得神灵");
		}
		

        // The share control's anchor follows the camera that renders the UI: the scene's
        // PreviewCamera in tool mode, otherwise the UI camera from LayerManager.
        Camera cameraUI = null;
        if (WindowManager.isToolUse)
        {
            cameraUI = GameObject.Find("PreviewCamera").camera;
        }
        else
        {
            cameraUI = LayerManager.Instance.getUICamera();
        }

        UIAnchor anchor = SNSShare.GetComponent<UIAnchor>();
        if (anchor != null)
        {
            anchor.uiCamera = cameraUI;
        }

        _OnEffectComplet = OnEffectComplet;
        _pet = pet;
        
        _time1 = 0.67f;
        _time2 = 1f;
        _isComplete = false;

        SNSShare.SetVisible(false);
        PetInfoGroup.SetActive(false);
        PetFaceSprite.gameObject.SetActive(false);
        // Unlike in OpenAndStart, the frame itself stays hidden until the effect ends.
        PetGetPictureFrame.gameObject.SetActive(false);

        const string EffResPath = "Common/Eff_game/Eff_game_LiangYiMen";
        // The effect's end callback starts the reveal chain.
        ProxyPlayEffectModule.PlayEff(EffResPath, OnLiangYiMenEffectDestroy, true);

    }

    void OnLiangYiMenEffectDestroy()
    {
        PetGetPictureFrame.gameObject.SetActive(true);
        iTween.RotateTo(PetGetPictureFrame, iTween.Hash("z", 0, "time", _time1, "EaseType", "linear", "oncomplete", "OnPetGetPictureFrame", "oncompletetarget", gameObject));
    }


    /// <summary>
    /// Starts the reveal without the effect. The frame keeps its current visibility, and the share
    /// anchor is not reassigned.
    /// </summary>
    public void OpenAndStart(Pet pet, OnEffectCompleteDelegate OnEffectComplet)
    {
        _OnEffectComplet = OnEffectComplet;
        _pet = pet;
            
        _time1 = 0.67f;
        _time2 = 1f;
        _isComplete = false;

        SNSShare.SetVisible(false);
        PetInfoGroup.SetActive(false);
        PetFaceSprite.gameObject.SetActive(false);

        iTween.RotateTo(PetGetPictureFrame, iTween.Hash("z", 0, "time", _time1, "EaseType", "linear", "oncomplete", "OnPetGetPictureFrame", "oncompletetarget", gameObject));

    }
    void OnPetGetPictureFrame()
    {
               
        PetFaceSprite.setData(PetMixRule.createPetDto(_pet), null, string.Empty);
        PetFaceSprite.gameObject.SetActive(true);

        // The flip is two tweens of _time2 / 2 each, 0.5 s with _time2 = 1. y goes to 180 here and
        // back to 0 in OnPetFaceSprite180, which leads to OnComplete.
        iTween.RotateTo(PetFaceSprite.gameObject, iTween.Hash("y", 180, "time", _time2 / 2f, "EaseType", "linear", "oncomplete", "OnPetFaceSprite180", "oncompletetarget", gameObject));

    }
    void OnPetFaceSprite180()
    {
        iTween.RotateTo(PetFaceSprite.gameObject, iTween.Hash("y", 0, "time", _time2 / 2f, "EaseType", "linear", "oncomplete", "OnComplete", "oncompletetarget", gameObject));
    }
    void OnComplete()
    {
        _isComplete = true;

        PetInfoGroup.SetActive(true);
        NameLabel.text = AppUtils.createColorText(_pet.name, AppUtils.GetColorByPetQuality(_pet));

        // Race is always listed. For variety 0 the grade follows only when level is above 0;
        // otherwise the cultivation name is shown. Population 1 and 2 have their own size texts,
        // and any other value gets the third.
        string InfoAStr =I18nMessagesManager.gettext("种族: ")+ AppUtils.createColorText(_pet.race.name, "FFFFFF")+"     ";
		if(_pet.variety == 0)
		{
			if (_pet.level > 0)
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
		// Trick and skill names are comma-joined, unresolved ids are skipped and the last comma is
		// trimmed, so "A,B," becomes "A,B". When no name resolves, the placeholder is shown.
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
		

        // Closes automatically after three seconds unless a background click closes it first.
        Invoke("OnBGClick", 3f);

        SNSShare.SetVisible(true);
        // The share text concatenates the level number, a grade suffix and the name. For example,
        // level 3 gives "3", then the suffix, then the name.
        SNSShare.SetClientIden("GOT_PET", _pet.level + I18nMessagesManager.gettext("阶") + _pet.name);

    }
    /// <summary>
    /// Runs from a background click or from the scheduled invoke. CancelInvoke drops a pending
    /// auto-close, so an early click tears down and calls back only once.
    /// </summary>
    void OnBGClick()
    {
        if (_isComplete)
        {
            CancelInvoke("OnBGClick");
            PetFaceIcon1Loader.Instance.UnLoad(_pet.id);

            ProxyPetGetModule.Close();
            if (_OnEffectComplet != null)
            {
                _OnEffectComplet();
            }
        }
    }


}

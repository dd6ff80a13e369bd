/*
 * Shows one monster's portrait in the battle UI and turns clicks on it into battle choices.
 * SetData loads the face texture and then calls UpdateState, which sets the type sprite and greys
 * the portrait when the monster is dead. ShowGuide enables a ping-pong scale tween and a repeating
 * invoke of ShowScaleOrNot, which flips the interval flag that Update uses to fade the back
 * frame's alpha in or out. ShowFocus toggles a focus particle effect and spawns it from the pool
 * the first time it is needed. OnClick forwards a click to the BattleController only while the
 * battle is waiting for player input.
 */
using System;
using UnityEngine;
using com.obrevel.xy.modules.buff.dto;
using com.obrevel.xy.modules.game.dto;

public class BattlePortraitButton : MonoBehaviour
{
    const string FocusEffectPrefabPath = "ArtResources/Prefabs/Effect/Common/Eff_game/Eff_game_PetBattleSelect";
    public MonsterController monsterController;
    public BattleController battleController;
    public UITexture portraitTexture;
    public UISprite backFrameSprite;
    public UISprite typeSprite;
    public GameObject focusEffect;

    private MonoTimer monoTimer;
    private bool mFocusVisible = false;
    TweenScale scaleTween;

    void Awake()
    {
        //不知道为什么在编辑器里调整的大小发现不行，需要写在这里
        Vector3 endScale = new Vector3(65, 65, 0);
        // The tween is built once here and then disabled, so JudgeShowScaleOrNot only needs to
        // toggle enabled; PingPong makes it swing between the current scale and 65x65 every 0.5
        // seconds.
        scaleTween = TweenScale.Begin(backFrameSprite.gameObject, 0.5f, endScale);
        scaleTween.style = UITweener.Style.PingPong;
        scaleTween.method = UITweener.Method.Linear;
        scaleTween.enabled = false;
    }

    void Start()
    {
        // This runs on the first frame and reads monsterController, so SetData has to be called
        // before then.
        ShowGuide(false);
    }

    public void SetData(MonsterController _monsterController, BattleController _battleController)
    {
        monsterController = _monsterController;
        if (portraitTexture != null)
            PetFaceIcon2Loader.Instance.LoadToUITexture(portraitTexture, monsterController.GetPetID());
        battleController = _battleController;
        UpdateState();
    }
    bool _guide;
    public void ShowGuide(bool guide)
    {
        // A dead monster never shows the guide, whatever the caller asks.
        if (monsterController.monsterData.dead)
            guide = false;
        this._guide = guide;
        if (backFrameSprite != null)
        {
            JudgeShowScaleOrNot(_guide);
        }
        backFrameSprite.gameObject.SetActive(_guide);
    }

    public void ShowFocus(bool focus)
    {
        // The latest request is stored because the spawn below is asynchronous: ShowFocus(true)
        // followed by ShowFocus(false) before the load finishes still leaves the effect hidden.
        mFocusVisible = focus;
        if (focusEffect != null)
        {
            focusEffect.SetActive(focus);
        }
        else if (focus)
        {
            // Only a true request spawns the effect, so a false request before any effect exists
            // does nothing.
            ResourcePoolManager.Instance.Spawn(FocusEffectPrefabPath, delegate(UnityEngine.Object inst)
            {
                focusEffect = inst as GameObject;
                if (focusEffect != null)
                {
                    Utility.AddPoolChild(gameObject, focusEffect);
                    ParticleScaler scaler = focusEffect.GetComponent<ParticleScaler>();
                    // The particles are shrunk to 0.22 and drawn in front of NGUI so they fit over
                    // the small portrait.
                    scaler.SetscaleMultiple(0.22f);
                    scaler.InFrontOfNGUI = true;
                    focusEffect.SetActive(mFocusVisible);
                }
            }, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
        }
    }

    private void JudgeShowScaleOrNot(bool guide)
    {
        scaleTween.enabled = guide;
        if (guide)
        {
            // ShowScaleOrNot first runs after 1 second and then every 2 seconds. CancelInvoke with
            // no arguments stops every pending invoke on this behaviour.
            InvokeRepeating("ShowScaleOrNot", 1.0f, 2.0f);
        }
        else
        {
            CancelInvoke();
        }
    }

    bool interval = false;//是否中间
    private void ShowScaleOrNot()
    {
        if (backFrameSprite != null)
        {
            // The sprite takes the flag's value from before the flip. The first call disables it
            // and sets interval to true, and the next call enables it and sets interval back to
            // false.
            backFrameSprite.enabled = interval;
            if (scaleTween != null)
            {
                if (!interval)
                {
                    interval = true;
                }
                else
                {
                    interval = false;
                }
            }
            
        }
        else
        {
            // If the back frame is gone, the repeating invoke is stopped.
            CancelInvoke();
        }
    }

    public void UpdateState()
    {
        // The sprite name comes from the pet type and death state. Type 0 gives "type_wu" and any
        // other type gives "type_fa", then "_f" is added when dead and "_t" when alive; an alive
        // type 0 pet becomes "type_wu_t".
        string type = "type";
        if (monsterController.monsterData.pet.type == 0)
            type += "_wu";
        else
            type += "_fa";

        if (monsterController.IsDead())
        {
            type += "_f";
            //变灰色
            portraitTexture.shader = Shader.Find("RGB/Grey Texture");
        }
        else
        {
            type += "_t";
            portraitTexture.shader = Shader.Find("Unlit/Transparent Colored");
        }
        typeSprite.spriteName = type;
    }

    void Update()
    {
        // Alpha moves 0.6 per second toward 0 when interval is false and toward 1 when it is true,
        // so a full fade takes about 1.7 seconds.
        if (!interval)
        {
            if (backFrameSprite.alpha > 0f)
            {
                backFrameSprite.alpha -= 0.6f * Time.deltaTime;
            }
        }
        else
        {
            if (backFrameSprite.alpha < 1f)
            {
                backFrameSprite.alpha += 0.6f * Time.deltaTime;
            }
        }
    }

    void OnClick()
    {
        if (battleController == null)
            return;

        // Clicks are ignored in watch mode, outside the ready or target-selection states, while an
        // action is playing, and in auto-play.
        if (BattleManager.Instance.isWatchMode())
            return;

        if (battleController.battleState != BattleController.BattleSceneStat.BATTLE_READY &&
            battleController.battleState != BattleController.BattleSceneStat.ON_SELECT_TARGET)
        {
            return;
        }

        if (battleController.isInBattle)
            return;

        if (battleController.isAutoPlayMode)
            return;

        // While the battle is selecting a target the click chooses this monster as the target; in
        // BATTLE_READY it chooses the acting pet and logs an analytics event.
        if (battleController.battleState == BattleController.BattleSceneStat.ON_SELECT_TARGET)
        {
            battleController.ChooseTargetPet(monsterController);
        }
        else
        {
            battleController.ChoosePet(monsterController);
            UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("战斗操作"), I18nMessagesManager.gettext("点击妖灵头像"));
        }
    }

    public void DestroyMe()
    {
        PetFaceIcon2Loader.Instance.UnLoad(monsterController.GetPetID());
        // Destroy is deferred to the end of the frame, so the cleanup below still runs on this
        // object.
        Destroy(gameObject);
        CancelInvoke();

        if (focusEffect != null)
            ResourcePoolManager.Instance.Despawn(focusEffect.gameObject, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
    }
}

/*
 * Runs character creation. It spawns two hero models under RoleObj, lets the player switch between
 * them by dragging or with the left and right buttons, fetches a random nickname for the current
 * gender and filters each typed name character. FinalGender 0 shows the model spawned from hero
 * path 0 (held as the girl), and 1 shows the model from path 1 (the boy). OnClickBeginBtn checks
 * the name with the server, and NickNamePassed then opens SelectPetPanel. ChosePet calls
 * FinishChose, which sends the creation request. On success the player model is updated, the
 * screen fades and OnCreateFinish is raised. Failures re-enable the buttons and return to this
 * panel.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.services;
using UnityEngine;

public class ChoseRole : MonoBehaviour
{
    [HideInInspector]
    public Camera worldCamera;


    //角色相关
    public GameObject RoleObj;

    // 输入角色名
    public UILabel UserGameName;

    //角色错误提示
    public UILabel ErrorLable;
    public GameObject randomBtn;
    public UIInput InputNameLbl;

    public GameObject BeginGameBtn;

    public GameObject InputNameObj;

    private bool isClickBegin;
    public List<Animation> AnimationList;
    public GameObject goodEffect;
    public GameObject leftAndRightBtn;
    public GameObject SelectPetPanel;

    /// <summary>
    /// isOnDrag marks a turn in progress for Update. isMove is cleared when that turn ends, and
    /// isTouch is cleared by OnPress. OnDrag ignores input while either isMove or isTouch is set.
    /// </summary>
    private bool isMove;
    private bool isTouch;
    private bool isRight;
    private bool isOnDrag;

    /// <summary>
    /// Counts the seconds of the current turn; Update stops turning once this passes 1.
    /// </summary>
    private float theTime;
    private List<string> animationStr;

    //male  Object
    private Animation boyAnimation;
    //famale Object
    private Animation girlAnimation;
    /// <summary>
    /// Update only starts a random idle clip whose name differs from this one.
    /// </summary>
    private string lastPlayAnimationName;

    /// <summary>
    /// The last nickname the server returned, kept to tell whether the player has typed their own
    /// name.
    /// </summary>
    private String randomName;
    private Transform RoleObjTransform;
    public int FinalGender;
    public int FinalPetIndex;
    private GameObject greatEffectFont;

    private GameObject _boyPlayer;
    private GameObject _girlPlayer;

    public delegate void CreateFinishDelegate();
    public CreateFinishDelegate OnCreateFinish;

    /// <summary>
    /// RegCHZN matches one character in the CJK range, which counts 2 toward the name length.
    /// RegEngAndFigure matches exactly one ASCII letter or digit, which counts 1.
    /// </summary>
    private static Regex RegCHZN = new Regex("[一-龥]");
    private static Regex RegEngAndFigure = new Regex("^[A-Za-z0-9]{1}$");

    void Awake()
    {
        SetRenderSetting();
        RoleObjTransform = RoleObj.transform;
        animationStr = new List<string>();
        // These are the clips picked at random while the shown model stands between turns.
        animationStr.Add("walk");
        animationStr.Add("run");

        //选择妖灵Panel
        SelectPetPanel.SetActive(false);
    }

    private void SetRenderSetting()
    {
        RenderSettings.ambientLight = new Color(0.5058824f, 0.62352943f, 0.6627451f);
    }

    void Start()
    {
        //创建完成特效
        ResourcePoolManager.Instance.Spawn("ArtResources/Prefabs/Effect/Common/Eff_game/eff_game_great_c_font", (obj) =>
        {
            GameObject effectCart = obj as GameObject;
            Utility.AddPoolChild(goodEffect, effectCart);

            effectCart.transform.localPosition = new Vector3(0, 0, -2);
            effectCart.transform.rotation = new Quaternion(0, 180, 0, 0);
            effectCart.transform.localScale = new Vector3(40, 40, 0);
        }, ResourcePoolManager.PoolType.DESTROY_CHANGE_SCENE);

        //创建男主角
        ResourcePoolManager.Instance.Spawn(AppUtils.GetHeroPrefabPath(1), (obj) =>
        {
            GameObject playerBoy = obj as GameObject;
            _boyPlayer = playerBoy;
            Utility.AddPoolChild(RoleObj, playerBoy);
            Utility.SetPetShader(playerBoy, true);

            playerBoy.transform.localPosition = new Vector3(-0.04914225f, 0, -1.102986f);
            playerBoy.transform.Rotate(0, 200, 0);

            // Update does nothing until both the boy and girl animations have been assigned by
            // these spawn callbacks.
            boyAnimation = playerBoy.GetComponent<Animation>();
            boyAnimation.Stop();
        }, ResourcePoolManager.PoolType.DONT_DESTROY);

        //创建女主角
        ResourcePoolManager.Instance.Spawn(AppUtils.GetHeroPrefabPath(0), (obj) =>
        {
            GameObject playerGirl = obj as GameObject;
            _girlPlayer = playerGirl;
            Utility.AddPoolChild(RoleObj, playerGirl);
            Utility.SetPetShader(playerGirl, true);

            playerGirl.transform.localPosition = new Vector3(-0.03175506f, 0, 1.065597f);
            playerGirl.transform.Rotate(0, 20, 0);

            girlAnimation = playerGirl.GetComponent<Animation>();
            girlAnimation.Stop();
        }, ResourcePoolManager.PoolType.DONT_DESTROY);
        // The starting gender is random, and the first random-name request below uses it.
        FinalGender = UnityEngine.Random.Range(0, 2);
        OnClickRandomName();
        // Gender 0 faces 190 degrees and gender 1 faces 10 degrees; Update restores these exact
        // angles after each turn.
        if (FinalGender == 0)
        {
            RoleObjTransform.eulerAngles = new Vector3(0, 190, 0);
        }
        else
        {
            RoleObjTransform.eulerAngles = new Vector3(0, 10, 0);
        }
        InputNameLbl.validator += new UIInput.Validator(myValidator);
    }

    public bool IsHasChZN(string InputText)
    {
        return RegCHZN.IsMatch(InputText);
    }
    public bool IsHasEngAndFigure(string str)
    {
        return RegEngAndFigure.IsMatch(str);
    }

    /// <summary>
    /// Returning nextChar accepts the keystroke, and returning '\0' rejects it. A character missing
    /// from the label's bitmap font is rejected without a message. For example, curText "ab中"
    /// counts 1+1+2 = 4, so typing "中" makes 6, which is accepted. Once the total would exceed 8,
    /// every character is rejected.
    /// </summary>
    private char myValidator(string curText, char nextChar)
    {

        // Any earlier error text is cleared on every keystroke.
        ErrorLable.text = string.Empty;

        BMGlyph bMGlyph = InputNameLbl.label.font.bmFont.GetGlyph((int)nextChar);

        int count = 0;
        if (bMGlyph == null)
        {
            return '\0';
        }
        if (IsHasChZN(nextChar.ToString()))
        {
            count = count + 2;
        }
        else if (IsHasEngAndFigure(nextChar.ToString()))
        {
            count = count + 1;
        }
        else
        {
            ErrorLable.text = I18nMessagesManager.gettext("请输入简体中文,字母,数字");
            return '\0';
        }

        char[] c = curText.ToCharArray();
        // Characters already in the box count 2 if CJK and 1 otherwise, whatever else they are.
        for (int i = 0; i < c.Length; i++)
        {
            if (IsHasChZN(c[i].ToString()))
            {
                count = count + 2;
            }
            else
            {
                count = count + 1;
            }
        }

        if (count <= 8)
        {
            return nextChar;
        }

        ErrorLable.text = I18nMessagesManager.gettext("只能是4-8个字符");
        return '\0';
    }

    /// <summary>
    /// 每一帧切换角色动画
    /// </summary>
    void Update()
    {
        if (boyAnimation == null || girlAnimation == null) return;
        //此刻男女动画一块control
        if (isOnDrag)
        {
            // Turns at 180 degrees per second for just over one second, so roughly half a
            // revolution. The direction is set by isRight.
            if (theTime <= 1)
            {
                theTime += Time.deltaTime;
                if (isRight)
                {
                    RoleObjTransform.Rotate(-Vector3.up * 180f * Time.deltaTime);
                }
                else
                {
                    RoleObjTransform.Rotate(Vector3.up * 180f * Time.deltaTime);
                }
            }
            else
            {
                // At the end of the turn the flags are cleared, the exact facing angle for the new
                // gender is set and that model's idle clip is looped.
                isMove = false;
                isRight = false;
                isOnDrag = false;

                if (FinalGender == 0)
                {
                    RoleObjTransform.eulerAngles = new Vector3(0, 190, 0);
                    AppUtils.PlayAnimation(boyAnimation, "idle", true, null, WrapMode.Loop);
                }
                else
                {
                    RoleObjTransform.eulerAngles = new Vector3(0, 10, 0);
                    AppUtils.PlayAnimation(girlAnimation, "idle", true, null, WrapMode.Loop);
                }
                // A fresh random name is fetched for the new gender only if the box still holds
                // the last server name; a name the player typed is kept.
                if (UserGameName.text == randomName)
                {
                    OnClickRandomName();
                }
                GameDebuger.Log(FinalGender);
                theTime = 0;
                return;
            }
        }

        //停止移动的时候播放动画
        if (!boyAnimation.animation.isPlaying && FinalGender == 1)
        {
            string temp = animationStr[UnityEngine.Random.Range(0, animationStr.Count)];
            if (temp != lastPlayAnimationName)
            {
                AppUtils.PlayAnimation(boyAnimation, temp, true, null, WrapMode.Default);
                lastPlayAnimationName = temp;
            }
        }
        if (!girlAnimation.animation.isPlaying && FinalGender == 0)
        {
            string temp = animationStr[UnityEngine.Random.Range(0, animationStr.Count)];
            if (temp != lastPlayAnimationName)
            {
                AppUtils.PlayAnimation(girlAnimation, temp, true, null, WrapMode.Default);
                lastPlayAnimationName = temp;
            }
        }
    }

    void OnDrag(Vector2 delta)
    {
        //当旋转角色的时候别的地方不能点击
        if (!isTouch && !isMove)
        {
            // Only a rightward delta above 0.5 sets isRight. Leftward or small drags leave it
            // false, so the turn runs in the positive direction.
            if (delta.x > 0.5 && !isOnDrag)
            {
                GameDebuger.Log("isRight");
                isRight = true;
            }
            else if (delta.x < -0.5 && !isOnDrag)
            {
                GameDebuger.Log("isLeft");
            }

            // Only the first drag event starts a turn. These flags block further drags until the
            // turn finishes and OnPress fires.
            isOnDrag = true;
            isMove = true;
            isTouch = true;
            // Gender flips at the start of the turn, so the snap at the end of the turn in Update
            // already uses the new gender.
            ChangeGener();
        }
    }

    void OnPress()
    {
        isTouch = false;
    }



    /// <summary>
    /// 切换性别
    /// </summary>
    private void ChangeGener()
    {
        if (FinalGender == 1)
        {
            FinalGender = 0;
        }
        else
        {
            FinalGender = 1;
        }
    }

    /// <summary>
    /// 每次进入需要随机几个替代名
    /// </summary>
    private void OnClickRandomName()
    {
        GameDebuger.Log("*******************" + FinalGender);
        // The failure handler does nothing, so the current name stays if the request fails.
        ServiceRequestAction.requestServer(PlayerService.random(FinalGender), string.Empty, OnRandomNameSuccess, OnRandomNameFailer);
    }

    private void OnRandomNameSuccess(GeneralResponse e)
    {
        // The response is taken as a PlayerNickNameDto, and randomName mirrors the label so the
        // name can be compared after a turn.
        PlayerNickNameDto dto = e as PlayerNickNameDto;
        UserGameName.text = dto.nickname;
        randomName = UserGameName.text;
    }

    private void OnRandomNameFailer(GeneralResponse e)
    {

    }

    void OnDestroy()
    {

    }

    /// <summary>
    /// Returns both pooled models and removes the validator. Removing it with a new delegate works
    /// because delegates with the same target and method compare equal.
    /// </summary>
    public void Dispose()
    {
        ResourcePoolManager.Instance.Despawn(_boyPlayer, ResourcePoolManager.PoolType.DONT_DESTROY);
        _boyPlayer = null;

        ResourcePoolManager.Instance.Despawn(_girlPlayer, ResourcePoolManager.PoolType.DONT_DESTROY);
        _girlPlayer = null;
        boyAnimation = null;
        girlAnimation = null;
        InputNameLbl.validator -= new UIInput.Validator(myValidator);
    }

    /// <summary>
    /// The gender and name are copied in FinishChose so that CreatePlayerSuccess records the values
    /// that were actually sent.
    /// </summary>
    private int _usergender;
    private string _userNameStr;

    /// <summary>
    /// 完成角色 创建
    /// </summary>
    public void FinishChose()
    {
        _usergender = FinalGender;
        _userNameStr = UserGameName.text;
        ErrorLable.text = string.Empty;
        int heroId = 1;
        if (_usergender == 0)
        {
            heroId = 2;
        }
        else
        {
            heroId = 1;
        }
        // The hero id follows the gender (0 gives 2, otherwise 1). FinalPetIndex must already have
        // been set by ChosePet.
        ServiceRequestAction.requestServer(PlayerService.alter(_userNameStr, _usergender, heroId, FinalPetIndex), I18nMessagesManager.gettext("创建角色中"), CreatePlayerSuccess, CreatePlayerFail);
    }

    private void OnClickBeginBtn()
    {
        ServiceRequestAction.requestServer(PlayerService.isNickNameAvailable(UserGameName.text), I18nMessagesManager.gettext("验证角色名"), NickNamePassed, NickNameReject);
        // The begin button and this collider are turned off while the check runs. NickNameReject
        // shows the button again.
        BeginGameBtn.SetActive(false);
        GetComponent<BoxCollider>().enabled = false;
    }

    private void NickNamePassed(GeneralResponse e)
    {
        if (FinalGender == 1)
        {
            AppUtils.PlayAnimation(boyAnimation, "sure", true, null, WrapMode.Loop);
        }
        else
        {
            AppUtils.PlayAnimation(girlAnimation, "sure", true, null, WrapMode.Loop);
        }
        // On success this panel hides and the pet panel takes over.
        this.gameObject.SetActive(false);
        SelectPetPanel.SetActive(true);
    }

    private void NickNameReject(ErrorResponse e)
    {
        ErrorLable.text = e.message;
        if (FinalGender == 1)
        {
            AppUtils.PlayAnimation(boyAnimation, "idle", true, null, WrapMode.Loop);
        }
        else
        {
            AppUtils.PlayAnimation(girlAnimation, "idle", true, null, WrapMode.Loop);
        }
        BeginGameBtn.SetActive(true);
        randomBtn.GetComponent<BoxCollider>().enabled = true;
    }

    private void CreatePlayerSuccess(GeneralResponse e)
    {
        UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("角色创建成功"));
        randomBtn.SetActive(false);
        BeginGameBtn.SetActive(false);
        InputNameObj.SetActive(false);
        // The local player record is updated only after the server confirms creation.
        PlayerModel.Instance.GetPlayer().nickname = _userNameStr;
        PlayerModel.Instance.GetPlayer().gender = _usergender;
        int heroId = 1;
        if (_usergender == 0)
        {
            heroId = 2;
        }
        else
        {
            heroId = 1;
        }
        PlayerModel.Instance.GetPlayer().heroId = heroId;
        isClickBegin = true;

        if (goodEffect != null)
        {
            NGUITools.Destroy(goodEffect);
        }
        leftAndRightBtn.SetActive(false);
        // CreateFinish runs when the fade ends and raises OnCreateFinish only if something has
        // subscribed.
        NGUIFadeInOut.FadeOut(CreateFinish, string.Empty, 1);
        isClickBegin = false;
    }

    private void CreateFinish()
    {
        if (OnCreateFinish != null)
        {
        OnCreateFinish();
        }
    }

    private void CreatePlayerFail(ErrorResponse e)
    {
        ErrorLable.text = e.message;
        BeginGameBtn.SetActive(true);
        randomBtn.GetComponent<BoxCollider>().enabled = true;
        //返回到选择妖灵
        this.gameObject.SetActive(true);
        SelectPetPanel.SetActive(false);
         GameDebuger.Log("CreatePlayerFail is Fail");
    }

    private void OnClickLeftBtn()
    {
        // The button simulates a drag. -1 leaves isRight false, and the OnPress call clears
        // isTouch straight away, so only isMove blocks input until the turn ends.
        OnDrag(new Vector2(-1, 0));
        OnPress();
    }

    private void OnClickRightBtn()
    {
        OnDrag(new Vector2(1, 0));
        OnPress();
    }
}

using UnityEngine;
using System.Collections.Generic;
using com.obrevel.xy.modules.challenge.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;

/// <summary>
/// Runs the tutorial guides. Each guide is a BaseGuideAction component on one holder object; at
/// most one guide of a kind runs at a time, and a guide asked for again while it runs is left as
/// it is. The icon guides stand in a row under the "GuideUIAnchor" of the main UI.
/// </summary>
public class GuideManager
{
    public const int ActiveType_AcceptMission = 1;
    public const int ActiveType_SubmitMission = 2;

    private const float ICON_SPACE = 80f;

    private static GuideManager _instance;

    public static GuideManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GuideManager();
            }
            return _instance;
        }
    }

    /// <summary>
    /// The device's record that the joystick guide was shown.
    /// </summary>
    private const string JOYSTICK_GUIDE_KEY = "GuideVirtualJoystick";

    private int _lastPoint = -1;

    private GameObject _holder;
    private List<BaseGuideAction> _actions = new List<BaseGuideAction>();

    private GuideManager()
    {
        PlayerModel.Instance.OnWealthChanged += OnWealthChanged;
    }

    #region guides
    public void ActiveGuideMissionPathFinder()
    {
        Run<GuideMissionPathFinder>();
    }

    public void ActiveGuideFindMonsterInCopy()
    {
        Run<GuideNextCopyScene>();
    }

    public void ActiveGuideOpenPetMix()
    {
        Run<GuideOpenPetMix>();
    }

    public void KeepPetMixGuide()
    {
        GuideOpenPetMix guide = Find<GuideOpenPetMix>();
        if (guide != null)
        {
            guide.KeepGuide();
        }
    }

    public void ActiveGuideLingXiBeiDou()
    {
        Run<GuideLingXiBeiDou>();
    }

    public void KeepLingxibeidouGuide()
    {
        GuideLingXiBeiDou guide = Find<GuideLingXiBeiDou>();
        if (guide != null)
        {
            guide.KeepGuide();
        }
    }

    public void KeepChallengeGuide()
    {
        GuideOpenChallenge guide = Find<GuideOpenChallenge>();
        if (guide != null)
        {
            guide.KeepGuide();
        }
    }

    public void ActiveGuideOpenRefine()
    {
        Run<GuideOpenRefine>();
    }

    /// <summary>
    /// The talent icon, when the talent function opens.
    /// </summary>
    public void ActiveGuideTalent()
    {
        Run<GuideOpenTalent>();
    }

    public void ActiveGuideNewGuy()
    {
        Run<GuideNewGuy>();
    }

    public void ActiveGuideNewGuySevenDay()
    {
        Run<GuideNewGuySevenDay>();
    }

    public void ActiveGuidePacketFull(bool show)
    {
        Toggle<GuidePacketFull>(show);
    }

    public void ActiveGuideNewPetCard(bool show)
    {
        Toggle<GuideNewPetCard>(show);
    }

    /// <summary>
    /// The Lingxi Beidou icon, while an aura is full and its screen is shut.
    /// </summary>
    public void ActiveGuideLingxiBeidouTip(bool show)
    {
        Toggle<GuideLingxiBeidouTip>(show);
    }

    public void ActiveGuideOpenActive(bool show)
    {
        Toggle<GuideOpenActive>(show);
    }

    public void ActiveGuideOpenMopUpView(bool show)
    {
        Toggle<GuideOpenMopUp>(show);
    }

    public void ActiveGuideSign(bool show)
    {
        Toggle<GuideSign>(show);
    }

    /// <summary>
    /// Shows the new mail icon; type is the mail type the click opens.
    /// </summary>
    public void ActiveGuideNewMail(bool show, int type)
    {
        if (!show)
        {
            Stop<GuideNewMail>();
            return;
        }
        GuideNewMail guide = Find<GuideNewMail>();
        if (guide == null)
        {
            guide = Add<GuideNewMail>();
            guide.Excute();
        }
        guide.setType(type);
    }

    /// <summary>
    /// Shows the duel invitation icon; its countdown restarts from the new notify.
    /// </summary>
    public void ActiveLearn(bool show, PvpInviteNotify notify)
    {
        if (!show)
        {
            Stop<GuideLearn>();
            return;
        }
        GuideLearn guide = Find<GuideLearn>();
        if (guide == null)
        {
            guide = Add<GuideLearn>();
            guide.Excute();
        }
        guide.setData(notify);
    }

    /// <summary>
    /// guide true also leads the player through learning a skill with pointers.
    /// </summary>
    public void ActivePetLearnSkillGuide(bool show, bool guide)
    {
        Stop<GuidePetLearnSkill>();
        if (show)
        {
            GuidePetLearnSkill action = Add<GuidePetLearnSkill>();
            action.SetGuide(guide);
            action.Excute();
        }
    }

    /// <summary>
    /// The guides of the features that open at the grade just reached: the summon (pet
    /// handbook), the pet draw, the tower and the riding page.
    /// </summary>
    public void ActiveHeroLevelUp(int grade)
    {
        RunWhenOpensAt<GuideOpenPetHandBook>(FunctionPermissionConst.Fun_HandBook_Id, grade);
        RunWhenOpensAt<GuideOpenPetDraw>(FunctionPermissionConst.Fun_LiangYiMen_Id, grade);
        RunWhenOpensAt<GuideOpenTower>(FunctionPermissionConst.Fun_Tower_Id, grade);
        RunWhenOpensAt<GuideOpenPetRiding>(FunctionPermissionConst.Tab_Player_Mount_Id, grade);
    }

    /// <summary>
    /// A duel challenge came in: the guide to the challenge arena, where it is answered.
    /// </summary>
    public void ActiveGuideChallenge(bool show, ChallengeInviteNotify notify)
    {
        Toggle<GuideOpenChallenge>(show);
    }

    /// <summary>
    /// A mission accepted: the pointer at its name on the tracker, where its path finding starts. A
    /// mission submitted with no other one in hand: the pointer at the way to more missions.
    /// </summary>
    public void ActiveGuide(int activeType, string missionId)
    {
        if (activeType == ActiveType_AcceptMission)
        {
            GuideMissionPathFinder guide = Add<GuideMissionPathFinder>();
            guide.missionId = int.Parse(missionId);
            guide.Excute();
        }
        else if (activeType == ActiveType_SubmitMission
            && MissionManager.Instance.GetMinssionModel().GetAcceptedmissions().Count == 0)
        {
            Run<GuideReadMoreMission>();
        }
    }

    public void ActiveAcceptMissionGuide(string missionId)
    {
        ActiveGuide(ActiveType_AcceptMission, missionId);
    }

    /// <summary>
    /// The player follows a mission by its tracker: the pointer that asked for it is done.
    /// </summary>
    public void ActiveGuideFromMissionGuide(string missionId)
    {
        Stop<GuideMissionPathFinder>();
    }

    public void ActiveGuideAutoHangUp()
    {
    }

    /// <summary>
    /// The joystick switched on for the first time on this device: the finger on the joystick,
    /// put where the thumb goes.
    /// </summary>
    public void ActiveGuideVirtualJoystick()
    {
        if (AppUtils.LoadLocalString(JOYSTICK_GUIDE_KEY) == "1")
        {
            return;
        }
        AppUtils.SaveLocalString(JOYSTICK_GUIDE_KEY, "1");
        Run<GuideVirtualJoystick>();
    }

    /// <summary>
    /// The stamina-short icon.
    /// </summary>
    public void ActiveGuidePlayerPoint(bool show)
    {
        Toggle<GuidePlayerPoint>(show);
    }

    public void ActiveGuideJuBaoPot()
    {
    }

    public void ActiveGuideGodAltarModule()
    {
    }

    public void ActiveGuideGuildAlly(bool show)
    {
    }

    public void ActiveChallengeAwards(bool hasReward)
    {
    }

    /// <summary>
    /// A slot of the bag changed: a pet card (a prop of logic 32) in it puts up the new pet card
    /// icon.
    /// </summary>
    public void ActiveNewPackItem(object packItem)
    {
        cn.gecko.player.msg.PackItemDto dto = packItem as cn.gecko.player.msg.PackItemDto;
        com.obrevel.xy.modules.player.data.Props props = dto != null ? dto.item as com.obrevel.xy.modules.player.data.Props : null;
        if (props != null && props.logicId == 32 && dto.count > 0)
        {
            ActiveGuideNewPetCard(true);
        }
    }

    public void ActiveGuideChangeNewEquip(object packItem)
    {
    }

    public void DisActiveGuideChangeNewEquip()
    {
    }
    #endregion

    #region pointer and icons
    /// <summary>
    /// Hides a kept pointer while a window covers the world.
    /// </summary>
    public void HideGuide()
    {
        PointToGameObject.Instance.HideGuide();
    }

    /// <summary>
    /// Shows the kept pointer again, or runs again the guides that wait for a pointer that was
    /// cleared.
    /// </summary>
    public void CheckGuide()
    {
        PointToGameObject.Instance.CheckGuide();
    }

    public void CheckRemineGuide()
    {
        if (PointToGameObject.Instance.HasPointTo())
        {
            return;
        }
        foreach (BaseGuideAction action in _actions.ToArray())
        {
            if (action != null && action.IsNeedReExcute)
            {
                action.Excute();
                return;
            }
        }
    }

    /// <summary>
    /// The main UI's guide icon anchor, as the UI manager keeps it: found even while a battle or the
    /// main menu hides it.
    /// </summary>
    public GameObject GetGuideIconAnchor()
    {
        return UIManager.Instance.GetGuideUIAnchor();
    }

    /// <summary>
    /// Lays the shown guide icons out in one row, first guide first, from the anchor leftwards.
    /// </summary>
    public void UpdateGuideIconPosition()
    {
        int index = 0;
        foreach (BaseGuideAction action in _actions)
        {
            BaseGuideIconTipAction iconAction = action as BaseGuideIconTipAction;
            if (iconAction == null)
            {
                continue;
            }
            GameObject icon = iconAction.GetGuideIcon();
            if (icon == null || !icon.activeSelf)
            {
                continue;
            }
            icon.transform.localPosition = new Vector3(-index * ICON_SPACE, 0, icon.transform.localPosition.z);
            index++;
        }
    }
    #endregion

    /// <summary>
    /// Called by a guide when it is done: it is dropped, its icon taken away.
    /// </summary>
    public void OnGuideFinish(BaseGuideAction action)
    {
        _actions.Remove(action);
        BaseGuideIconTipAction iconAction = action as BaseGuideIconTipAction;
        if (iconAction != null && iconAction.GetGuideIcon() != null)
        {
            GameObject.Destroy(iconAction.GetGuideIcon());
        }
        GameObject.Destroy(action);
        UpdateGuideIconPosition();
    }

    /// <summary>
    /// Stamina spent down to nothing puts the stamina-short icon up; stamina gained takes it away.
    /// </summary>
    private void OnWealthChanged(WealthNotify notify)
    {
        if (notify.point <= 0 && _lastPoint > 0)
        {
            ActiveGuidePlayerPoint(true);
        }
        else if (notify.point > 0)
        {
            ActiveGuidePlayerPoint(false);
        }
        _lastPoint = notify.point;
    }

    private T Find<T>() where T : BaseGuideAction
    {
        _actions.RemoveAll(a => a == null);
        foreach (BaseGuideAction action in _actions)
        {
            if (action is T && !action.IsFinished)
            {
                return (T)action;
            }
        }
        return null;
    }

    private T Add<T>() where T : BaseGuideAction
    {
        if (_holder == null)
        {
            _holder = new GameObject("GuideManager");
            GameObject.DontDestroyOnLoad(_holder);
        }
        T action = _holder.AddComponent<T>();
        _actions.Add(action);
        return action;
    }

    // Starts the guide of kind T unless it runs already.
    private void Run<T>() where T : BaseGuideAction
    {
        if (Find<T>() == null)
        {
            Add<T>().Excute();
        }
    }

    private void Stop<T>() where T : BaseGuideAction
    {
        T action = Find<T>();
        if (action != null)
        {
            action.DestroyIt();
        }
    }

    private void RunWhenOpensAt<T>(int functionId, int grade) where T : BaseGuideAction
    {
        FunctionOpen open = DataCache.getDtoByCls<FunctionOpen>(functionId);
        if (open != null && open.grade == grade && FunctionPermissionConst.checkFunctionPermission(functionId))
        {
            Run<T>();
        }
    }

    private void Toggle<T>(bool show) where T : BaseGuideAction
    {
        if (show)
        {
            Run<T>();
        }
        else
        {
            Stop<T>();
        }
    }
}

/*
 * Handles experience and grade updates from the server. For the local player, it may show a
 * gained-experience tip and stores the new experience. On a grade change it refreshes the
 * grade-gated systems: function unlocks, the guide, the guild, the upgrade effect, main missions,
 * pet illustrations, activities and daily copies. The talent view is refreshed on every update for
 * the local player. For another player, only the same-scene player record and the guild member
 * grade are updated. JudeIsUpdateGrade compares the notify with the stored player experience, so
 * it is called ahead of UpdateExp(notify).
 */
using System;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.modules.tower.dto;
using com.obrevel.xy.modules.scene.data;
using System.Collections.Generic;

/// <summary>
/// 玩家升级通知
/// </summary>
public class PlayerExpNotifyListener: BaseDtoListener {


    public PlayerExpNotifyListener() {
    }

    protected override Type getDtoClass () {
        return typeof (PlayerExpNotify);
    }

    /// <summary>
    /// 收到的是玩家等级，经验
    /// </summary>
    public override void process (object dto) {

        PlayerExpNotify notify = dto as PlayerExpNotify;

        if (notify.playerId == PlayerModel.Instance.GetPlayerId()) {
            //通知功能是否可以开启
            if (notify.oldGrade != notify.grade)
                BaseUIInfoManager.Instance.JudgeFuctionOpenWhenPlayerUpGrade(notify.grade);

            //更新角色经验
            if (notify.traceType != null && notify.traceType.opt == 0 && (notify.traceTypeId == 502 || notify.traceTypeId == 107 || notify.traceTypeId == 2303 || notify.traceTypeId == 6305)) {
                // The gained-experience tip is shown only when the trace type has opt 0 and the
                // trace id is one of the four listed values.
                this.JudeIsUpdateGrade(notify);
            }

            PlayerModel.Instance.UpdateExp(notify);

            if (AppManager.DebugMode)
                TipManager.AddGreenTip("PlayerExpNotify " + notify.exp);

            //升级：更新等级
            if (AppManager.DebugMode && notify.oldGrade != notify.grade)
                TipManager.AddGreenTip("PlayerUpgradeNotify " + notify.oldGrade + "->" + notify.grade);

            if (notify.oldGrade != notify.grade) {
                //通知功能是否可以开启
                BaseUIInfoManager.Instance.JudgeFuctionOpenWhenPlayerUpGrade(notify.grade);

                PlayerModel.Instance.UpdateGrade();

                //统计升级行为
                UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("人物等级"), "Lv_" + notify.grade);

                //招唤灵兽引导
                GuideManager.Instance.ActiveHeroLevelUp(notify.grade);

                //帮派升级
                GuildModel.Instance.UpDatePlayerGrade(notify);

                //播放升级特效
                PlayerUpgradeEffect.NeedEffect = true;

                //计算角色等级是否开放特定主线任务
                MissionManager.Instance.GetMinssionModel().VirtualAndGetTrunkMissionDto();
                //计算灵兽图鉴是否开启
                List<Pet> list = DataCache.getArrayByCls<Pet>();
                // Each cached Pet whose unlockGrade is positive and not above the current grade is
                // pushed to the illustration model with status 2, including pets already reached
                // at earlier grades. Example: at grade 30, pets with unlockGrade 1 to 30 are
                // pushed and those with 0 are skipped.
                for (int i = 0; i < list.Count; i++) {
                    if (list[i].unlockGrade <= PlayerModel.Instance.GetPlayer().grade &&  list[i].unlockGrade > 0) {
                        PetIllustrationNotify notifys = new PetIllustrationNotify();
                        notifys.id = list[i].id;
                        notifys.pet = list[i];
                        notifys.status = 2;
                        IllustrationManager.Instance.GetIllustrationModel().UpDatePetIllustration(notifys,true);
                    }
                }
                //更新活动开启
                ActiveEventUIInfoModel.Instance.JudgeActiveStateWhenPlayerUpGrade();
                DailyCopyUIInfoModel.Instance.JudgeCopyStateWhenPlayerUpGrade();
            }
            //更新天赋
            UITalentManger.Instance.HandlePlayerGradeUpdate();


        } else {
            //更新SimpleXYPlayerDto
            WorldManager.Instance.getWorldModel().UpdateSameScenePlayerGrade(notify);

            //帮派升级
            GuildModel.Instance.UpDatePlayerGrade(notify);
        }
    }

    /// <summary>
    /// Shows the experience gained. On a grade rise it adds up needExp from the ExpGrade rows for
    /// each grade from oldGrade to grade minus 1, adds notify.exp and subtracts the stored exp; a
    /// missing row adds nothing. Example: stored exp 80, oldGrade 10 needing 100, grade 11,
    /// notify.exp 30 gives e = 100 + 30 - 80 = 50. No tip is shown when e equals the stored grade's
    /// needExp.
    /// </summary>
    private void JudeIsUpdateGrade(PlayerExpNotify _notify) {
        if (_notify.grade > _notify.oldGrade) {
            long exp = PlayerModel.Instance.GetPlayer().exp;
            long needExp = PlayerModel.Instance.GetPlayer().expGrade.needExp;
            long e = 0;
            for (int i = _notify.oldGrade; i < _notify.grade; i++) {
                ExpGrade expGrade = DataCache.getDtoByCls<ExpGrade>(i);
                if (expGrade != null) {
                    e += expGrade.needExp;
                }    
            }
            e = (e + _notify.exp) - exp;

            if (needExp == e)
                return;

            TipManager.AddGreenTip(I18nMessagesManager.gettext("获得角色经验：") + e);
        } else {
            // At the same grade, the gain is the new experience minus the stored one.
            TipManager.AddGreenTip(I18nMessagesManager.gettext("获得角色经验：") + (_notify.exp - PlayerModel.Instance.GetPlayer().exp));
        }
    }
}

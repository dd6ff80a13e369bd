/*
 * Decides whether a game feature is available by looking up its FunctionOpen row through
 * DataCache, using the integer constants below as row keys. Every shortcut method forwards to
 * checkFunctionPermission and picks its own default for showing a red tip. That method refuses a
 * closed row first, then runs the level check and, only if it passes, the story check. Those two
 * checks read the current player from PlayerModel and story progress from SceneStoryManager, and
 * the static TEST_MODE flag can skip both. The GetXxxOpenGrade helpers read the same rows but
 * return the required grade instead of a yes/no answer.
 */
using cn.gecko.player;
using cn.gecko.player.data;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.challenge.dto;
using com.obrevel.xy.modules.scene.data;
using System;

/// <summary>
/// Feature ids used as keys into the FunctionOpen table, plus shortcut checks for each feature.
/// </summary>
public class FunctionPermissionConst
{
    /// <summary>
    /// Each value is the id of a FunctionOpen row, so it must match the table; changing a number
    /// makes every caller of that shortcut check a different row.
    /// </summary>
    public const int Fun_Pet_Id = 1;
    public const int Fun_Mall_Id = 2;
    public const int Tab_Player_Title_Id = 3;
    public const int Tab_Player_Mount_Id = 4;
    public const int Tab_Pet_Equipment_Id = 5;
    public const int Tab_Pet_Skill_Id = 6;
    public const int Tab_Pet_Trick_Id = 7;
    public const int Tab_Pet_Team_Id = 8;
    public const int Tab_Daily_Task_Id = 9;
    public const int Fun_Challenge_Id = 10;
    public const int Fun_Tower_Id = 11;
    public const int Fun_HandBook_Id = 12;
    public const int Fun_PetMix_Id = 13;
    public const int Fun_Refine_Id = 14;
    public const int Fun_DailyActive_Id = 15;
    public const int Fun_Talent_Id = 16;
    public const int Fun_Intensify_Id = 17;
    public const int Fun_Intensify_RisingStar_Id = 18;
    public const int Fun_Intensify_Determine_Id = 19;
    public const int Fun_Intensify_Baptize_Id = 20;
    public const int Fun_Intensify_Embed_Id = 21;
    public const int Fun_Intensify_Blend_Id = 22;
    public const int Fun_Intensify_Decompose_Id = 23;
    public const int Fun_Journal_Id = 24;
    public const int Fun_AIManager_Id = 25;
    public const int Fun_Tactics_Id = 26;
    public const int Fun_LiangYiMen_Id = 27;
    public const int Fun_ResetPetProperty_Id = 28;
    public const int Fun_LingXiBeiDou_Id = 29;
    /// <summary>
    /// From here on the names drop the _Id suffix, but the values are still FunctionOpen row keys,
    /// passed the same way.
    /// </summary>
    public const int Fun_Daily_Vitality = 33;
    public const int Fun_Daily_Sign = 34;
    public const int Fun_Daily_Instance = 35;
    public const int Fun_Daily_Boss = 36;
    public const  int Fun_AutoHangUp = 37;
    public const int Fun_CycleRefreshMission= 38;
    public const int Fun_GodAltar = 39;
    public const int Fun_CrossPvp = 40;
    public const int Fun_OnLineReward = 41;
    public const int Fun_EquipOpen = 42;
    public const int Fun_GuildBattle = 43;
    public const int Fun_NewGuyTabToggle = 45;
    public const int Fun_SevenDayTabToggle = 46;
    public const int Fun_JuBaoPotTabToggle = 47;
    public const int Fun_PvEBattleEnd = 48;
    public const int Fun_FollowPet = 49;
    public const int Fun_MergeStar = 50;
    public const int Fun_Social = 51;
    public const int Fun_Friend = 52;
    public const int Fun_GameUIUp = 53;
    public const int Fun_GuildBattleRank = 54;

    /// <summary>
    /// When set, skips the level and story checks; a feature marked closed stays closed.
    /// </summary>
    public static bool TEST_MODE = false;

    /// <summary>
    /// equipOpen and intensify are the only shortcuts that forward a defaultName, so their tip can
    /// show a caller-chosen name instead of the row's name.
    /// </summary>
    public static bool equipOpen(bool isTip = false, String defaultName = null)
    {
        return checkFunctionPermission(Fun_EquipOpen, isTip, defaultName);
    }

    public static bool intensify(bool isTip = false, String defaultName = null)
    {
        return checkFunctionPermission(FunctionPermissionConst.Fun_Intensify_Id, isTip, defaultName);
    }

    /// <summary>
    /// The six intensify sub-checks pass only the id, so they never show a tip, and each reads its
    /// own row without consulting the Fun_Intensify_Id row.
    /// </summary>
    public static bool intensify_risingStar()
    {
        return checkFunctionPermission(FunctionPermissionConst.Fun_Intensify_RisingStar_Id);
    }

    public static bool intensify_determine()
    {
        return checkFunctionPermission(FunctionPermissionConst.Fun_Intensify_Determine_Id);
    }

    public static bool intensify_baptize()
    {
        return checkFunctionPermission(FunctionPermissionConst.Fun_Intensify_Baptize_Id);
    }

    public static bool intensify_embed()
    {
        return checkFunctionPermission(FunctionPermissionConst.Fun_Intensify_Embed_Id);
    }

    public static bool intensify_blend()
    {
        return checkFunctionPermission(FunctionPermissionConst.Fun_Intensify_Blend_Id);
    }

    public static bool intensify_decompose()
    {
        return checkFunctionPermission(FunctionPermissionConst.Fun_Intensify_Decompose_Id);
    }

    public static bool pet()
    {
        return checkFunctionPermission(Fun_Pet_Id);
    }

    public static bool mall()
    {
        return checkFunctionPermission(Fun_Mall_Id);
    }

    public static bool playerTitle()
    {
        return checkFunctionPermission(Tab_Player_Title_Id);
    }

    /// <summary>
    /// The tip is off by default here, unlike challenge and the checks grouped under tower.
    /// </summary>
    public static bool playerMount(bool isTip = false)
    {
        return checkFunctionPermission(Tab_Player_Mount_Id, isTip);
    }

    public static bool petEquipment()
    {
        return checkFunctionPermission(Tab_Pet_Equipment_Id);
    }

    public static bool petSkill()
    {
        return checkFunctionPermission(Tab_Pet_Skill_Id);
    }

    public static bool petTrick()
    {
        return checkFunctionPermission(Tab_Pet_Trick_Id);
    }

    public static bool petTeam()
    {
        return checkFunctionPermission(Tab_Pet_Team_Id);
    }

    public static bool dailyTask()
    {
        return checkFunctionPermission(Tab_Daily_Task_Id);
    }

    /// <summary>
    /// The tip is on by default; callers pass false to check silently.
    /// </summary>
    public static bool challenge(bool isTip = true)
    {
        return checkFunctionPermission(Fun_Challenge_Id, isTip);
    }

    /// <summary>
    /// These checks show the red tip by default; most other shortcuts only show it when asked.
    /// </summary>
    public static bool tower(bool tip = true)
    {
        return checkFunctionPermission(Fun_Tower_Id, tip);
    }

    public static bool handBook(bool isTip = true)
    {
        return checkFunctionPermission(Fun_HandBook_Id, isTip);
    }

    public static bool liangYiMen(bool isTip = true)
    {
        return checkFunctionPermission(Fun_LiangYiMen_Id, isTip);
    }

    public static bool lingXiBeiDou(bool isTip = true)
    {
        return checkFunctionPermission(Fun_LingXiBeiDou_Id, isTip);
    }

    /// <summary>
    /// Gives the same result as lingXiBeiDou(false), because both read the Fun_LingXiBeiDou_Id row.
    /// </summary>
    public static bool lingXiBeiDouWithoutTip()
    {
        return checkFunctionPermission(Fun_LingXiBeiDou_Id, false);
    }

    /// <summary>
    /// petMix, refine and resetPetProperty fix the tip flag to true, so a refusal from them always
    /// shows a red tip and callers cannot suppress it.
    /// </summary>
    public static bool petMix()
    {
        return checkFunctionPermission(Fun_PetMix_Id, true);
    }

    public static bool refine()
    {
        return checkFunctionPermission(Fun_Refine_Id, true);
    }

    public static bool resetPetProperty()
    {
        return checkFunctionPermission(Fun_ResetPetProperty_Id, true);
    }

    /// <summary>
    /// This parameter has no default, so every caller must decide whether a refusal shows a tip.
    /// </summary>
    public static bool dailyActive(bool tip)
    {
        return checkFunctionPermission(Fun_DailyActive_Id, tip);
    }

    public static bool talent()
    {
        return checkFunctionPermission(Fun_Talent_Id);
    }

    public static bool journal()
    {
        return checkFunctionPermission(Fun_Journal_Id);
    }

    public static bool aiManager()
    {
        return checkFunctionPermission(Fun_AIManager_Id);
    }

    public static bool tactics()
    {
        return checkFunctionPermission(Fun_Tactics_Id);
    }

    /// <summary>
    /// The daily checks and autoHangUp stay silent unless showTips is passed as true.
    /// </summary>
    public static bool dailyVitality(bool showTips = false)
    {
        return checkFunctionPermission(Fun_Daily_Vitality, showTips);
    }

    public static bool dailySign(bool showTips = false)
    {
        return checkFunctionPermission(Fun_Daily_Sign, showTips);
    }

    public static bool dailyInstance(bool showTips = false)
    {
        return checkFunctionPermission(Fun_Daily_Instance, showTips);
    }

    public static bool dailyBoss(bool showTips = false)
    {
        return checkFunctionPermission(Fun_Daily_Boss, showTips);
    }

    public static bool autoHangUp(bool showTips = false)
    {
        return checkFunctionPermission(Fun_AutoHangUp, showTips);
    }

    public static bool godAltar(bool tip = true)
    {
        return checkFunctionPermission(Fun_GodAltar, tip);
    }

    public static bool crossPvp(bool tip = true)
    {
        return checkFunctionPermission(Fun_CrossPvp, tip);
    }

    /// <summary>
    /// This and the remaining shortcuts pass only the id, so they never show a tip.
    /// </summary>
    public static bool CycleRefreshMission()
    {
        return checkFunctionPermission(Fun_CycleRefreshMission);
    }
    public static bool OnLineReward()
    {
        return checkFunctionPermission(Fun_OnLineReward);
    }

    public static bool GuildBattle()
    {
        return checkFunctionPermission(Fun_GuildBattle);
    }

    public static bool NewGuyTabToggle()
    {
        return checkFunctionPermission(Fun_NewGuyTabToggle);
    }

    public static bool SevenDayTabToggle()
    {
        return checkFunctionPermission(Fun_SevenDayTabToggle);
    }

    public static bool JuBaoPotTabToggle()
    {
        return checkFunctionPermission(Fun_JuBaoPotTabToggle);
    }

    public static bool PvEBattleEnd()
    {
        return checkFunctionPermission(Fun_PvEBattleEnd);
    }

    public static bool followPet()
    {
        return checkFunctionPermission(Fun_FollowPet);
    }

    public static bool mergeStar()
    {
        return checkFunctionPermission(Fun_MergeStar);
    }

    public static bool social()
    {
        return checkFunctionPermission(Fun_Social);
    }

    public static bool friend()
    {
        return checkFunctionPermission(Fun_Friend);
    }

    public static bool gameUIUp()
    {
        return checkFunctionPermission(Fun_GameUIUp);
    }

    public static bool guildBattleRank()
    {
        return checkFunctionPermission(Fun_GuildBattleRank);
    }

    /// <summary>
    /// A feature with no FunctionOpen entry counts as open. When isTip is true, a tip is shown for
    /// the first failing rule, with defaultName replacing the table name if given.
    /// </summary>
    public static bool checkFunctionPermission(int type, bool isTip = false, String defaultName = null)
    {
        // A null result means the id has no row, and the else branch then reports the feature as
        // open.
        FunctionOpen permission = DataCache.getDtoByCls<FunctionOpen>(type);
        if (permission != null)
        {
            // A closed flag wins over level and story progress and always refuses.
            if (permission.close)
            {
                if (isTip)
                {
                    // The row's own name is used only when the caller supplied none.
                    if (defaultName == null)
                    {
                        defaultName = permission.name;
                    }
                    TipManager.AddRedTip(AppUtils.toText("『{}』功能暂未开放", defaultName));
                }
                return false;
            }

            // Starts as true, so a row with grade 0 and plotId 0 that is not closed returns true
            // without running either check.
            bool hasPass = true;

            // A grade or plotId of zero or less turns that check off.
            if (permission.grade > 0)
            {
                hasPass = isLevelPassed(permission, isTip, defaultName);
            }
            // The story check runs only after the level check passes, so at most one tip is shown.
            if (hasPass && permission.plotId > 0)
            {
                hasPass = isPlotFinish(permission, isTip, defaultName);
            }

            return hasPass;
        }
        else
        {
            // A missing row leaves the feature ungated, so adding a row is what makes a check
            // start refusing.
            return true;
        }
    }

    /// <summary>
    /// Passes when the player's grade is at least the required grade; equal counts as passing.
    /// </summary>
    private static bool isLevelPassed(FunctionOpen permission, bool isTip, String defaultName = null)
    {
        if (TEST_MODE)
        {
            return true;
        }

        // For example, a row with grade 20 refuses a player at grade 19 and admits one at grade
        // 20. The player is read from PlayerModel on every call, so the result follows level-ups
        // at once.
        bool flag = PlayerModel.Instance.GetPlayer().grade >= permission.grade;
        if (!flag && isTip)
        {
            if (defaultName == null)
            {
                defaultName = permission.name;
            }
            TipManager.AddRedTip(AppUtils.toText("『{}』要{}级才能开启", defaultName, "" + permission.grade));
        }
        return flag;
    }

    /// <summary>
    /// Works like isLevelPassed but asks SceneStoryManager whether the row's plotId is finished.
    /// The Plot row is fetched only to name it in the tip, so a missing Plot row never changes the
    /// result.
    /// </summary>
    private static bool isPlotFinish(FunctionOpen permission, bool isTip, String defaultName = null)
    {
        if (TEST_MODE)
        { 
            return true;
        }

        bool flag = SceneStoryManager.Instance.IsPlotFinish(permission.plotId);
        if (!flag && isTip)
        {
            if (defaultName == null)
            {
                defaultName = permission.name;
            }
            // When the plot row is missing, the tip falls back to a fixed text in place of the
            // plot name.
            Plot plot = DataCache.getDtoByCls<Plot>(permission.plotId);
            if (plot != null)
            {
                TipManager.AddRedTip(AppUtils.toText("『{}』要完成{}剧情才能开启",
                    defaultName, plot.name));
            }
            else
            {
                TipManager.AddRedTip(AppUtils.toText("『{}』要完成[策划就是坑之无剧情数据]剧情才能开启",
                     defaultName));
            }
        }
        return flag;
    }

    /// <summary>
    /// Returns 1000 when the feature has no entry, and 0 or less when it has no level rule.
    /// </summary>
    public static int GetFunctionPremissionOpenGrade(int type)
    {
        // Returns the grade even for a closed row or a row that is gated only by story, so a grade
        // returned here does not mean the feature opens at that grade.
        FunctionOpen permission = DataCache.getDtoByCls<FunctionOpen>(type);
        if (permission != null)
        {
            return permission.grade;
        }

        // With no row this returns 1000, while checkFunctionPermission reports the same feature as
        // open.
        return 1000;
    }

    /// <summary>
    /// Each of these wrappers returns the grade of exactly one row through
    /// GetFunctionPremissionOpenGrade.
    /// </summary>
    public static int GetChallengeFunctionOpenGrade()
    {
        return GetFunctionPremissionOpenGrade(Fun_Challenge_Id);
    }

    public static int GetTowerFunctionOpenGrade()
    {
        return GetFunctionPremissionOpenGrade(Fun_Tower_Id);
    }

    public static int GetLingxiBeidouFunctionOpenGrade()
    {
        return GetFunctionPremissionOpenGrade(Fun_LingXiBeiDou_Id);
    }

    /// <summary>
    /// Reads the Fun_LiangYiMen_Id row, the same row that liangYiMen checks.
    /// </summary>
    public static int GetPetDrawExFunctionOpenGrade()
    {
        return GetFunctionPremissionOpenGrade(Fun_LiangYiMen_Id);
    }

    /// <summary>
    /// Reads the Fun_CrossPvp row, the same row that crossPvp checks.
    /// </summary>
    public static int GetCrossLobbyFunctionOpenGrade()
    {
        return GetFunctionPremissionOpenGrade(Fun_CrossPvp);
    }

    public static int GetActiveFuctionOpenGrade()
    {
        return GetFunctionPremissionOpenGrade(FunctionPermissionConst.Fun_DailyActive_Id);
    }

    /// <summary>
    /// Reads the Fun_Daily_Instance row, the same row that dailyInstance checks.
    /// </summary>
    public static int GetCopyFuctionOpenGrade()
    {
        return GetFunctionPremissionOpenGrade(FunctionPermissionConst.Fun_Daily_Instance);
    }
}

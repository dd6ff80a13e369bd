/*
 * Applies the per-target states of a battle replay to monsters. HandleBattleState picks one pet's
 * states and plays each with a fraction of its HP and MP change. HanderOtherTargetState plays, at
 * full value, the states whose ids are not in a check list. PlayState matches the exact runtime
 * type to add message effects, buff changes or HUD text, then records death and plays the injure
 * animation. SetHpOrMpValue adds changes to the monster's modify and totalModify fields and clamps
 * them, so that repeated partial plays never go past the state's full value.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.buff.dto;

public class BattleStateHandler
{
    public static void PlayState(MonsterController mc, GameVideoTargetState bas, float showPercent, bool firstInjure = true, BattleController bc = null)
    {
        // The comparisons use exact types, so a subclass matches no branch and reaches the final
        // else, which returns without any effect.
        if (bas.GetType() == typeof(SkillFireMpState))
        {
            return;
        }
        else if (bas.GetType() == typeof(MpRevertState))
        {
            return;
        }
        else if (bas.GetType() == typeof(BatterActionState))
        {
            //在HanderOtherTargetState中处理，这里不用处理
            return;
        }

        // A full-value play clears all message effects; a partial play passes false to
        // ClearMessageEffect.
        if (showPercent == 1f)
        {
            mc.ClearMessageEffect();
        }
        else
        {
            mc.ClearMessageEffect(false);
        }

        if (bas.GetType() == typeof(AbsorbState))
        {
            AbsorbState absorbState = (AbsorbState)bas;
            // The absorb message appears only when hp is nonzero, but both hp and mp are applied.
            if (absorbState.hp != 0)
            {
                mc.AddMessageEffect(MonsterController.ShowMessageEffect.ABSORB);
            }
            SetHpOrMpValue(mc, absorbState.hp, showPercent, true);
            SetHpOrMpValue(mc, absorbState.mp, showPercent, false);
        }
        else if (bas.GetType() == typeof(DodgeState))
        {
            mc.AddMessageEffect(MonsterController.ShowMessageEffect.DODGE);
        }
        else if (bas.GetType() == typeof(NumberEffectState))
        {
            NumberEffectState numberEffectState = (NumberEffectState)bas;
            foreach (NumberEffectDto numberEffectDto in numberEffectState.numberEffectDtos)
            {
                // numberEffectId 0 changes HP and any other id changes MP.
                if (numberEffectDto.numberEffectId == 0)
                    SetHpOrMpValue(mc, numberEffectDto.value, showPercent, true);
                else
                    SetHpOrMpValue(mc, numberEffectDto.value, showPercent, false);
            }
        }
        else if (bas.GetType() == typeof(ParrySuccessState))
        {
            mc.AddMessageEffect(MonsterController.ShowMessageEffect.PARRAY);
        }
        else if (bas.GetType() == typeof(ProtectState))
        {
            ProtectState protectState = (ProtectState)bas;
            mc.AddMessageEffect(MonsterController.ShowMessageEffect.PROTECT_STATE);
            mc.protectID = protectState.protectId;
        }
        else if (bas.GetType() == typeof(ReboundState))
        {
            ReboundState reboundState = (ReboundState)bas;
            mc.AddMessageEffect(MonsterController.ShowMessageEffect.REBOUND);
            SetHpOrMpValue(mc, reboundState.hp, showPercent, true);
            mc.reboundID = reboundState.reboundId;
        }
        else if (bas.GetType() == typeof(SquelchState))
        {
            SquelchState squelchState = (SquelchState)bas;
            SetHpOrMpValue(mc, squelchState.hp, showPercent, true);
            mc.AddMessageEffect(MonsterController.ShowMessageEffect.SQUELCH);
        }
        else if (bas.GetType() == typeof(ActionState))
        {
            
            ActionState actionState = (ActionState)bas;
            if (actionState.cirt)
            {
                mc.AddMessageEffect(MonsterController.ShowMessageEffect.CRITICAL);
            }

            if (actionState.block)
            {
                mc.AddMessageEffect(MonsterController.ShowMessageEffect.BLOCK);
            }

            SetHpOrMpValue(mc, actionState.hp, showPercent, true);
            SetHpOrMpValue(mc, actionState.mp, showPercent, false);
            GameDebuger.Log("hp:" + actionState.hp + ",MP:" + actionState.mp+"ID:"+actionState.id);
        }
        else if (bas.GetType() == typeof(RoundBuffState))
        {

            // Buff changes are applied only on the first injure node, so a hit spread over several
            // nodes does not apply them again. bc is dereferenced here, so it must be non-null for
            // buff states.
            if (firstInjure)
            {
                mc.AddBuffState((RoundBuffState)bas, true);
                bc.UpdateEnemyPetStatus(mc);
            }
        }
        else if (bas.GetType() == typeof(BufferClearState))
        {

            if (firstInjure)
            {
                mc.ClearBuff();
                bc.UpdateEnemyPetStatus(mc);
            }
        }
        else if (bas.GetType() == typeof(BufferRemoveState))
        {

            if (firstInjure)
            {
                mc.RemoveBuffs((BufferRemoveState)bas);
                bc.UpdateEnemyPetStatus(mc);
            }
        }
        else if (bas.GetType() == typeof(BufferAiTypeClearState))
        {

            if (firstInjure)
            {
                mc.ClearBuffWithAiType((BufferAiTypeClearState)bas);
                bc.UpdateEnemyPetStatus(mc);
            }
        }
        else if (bas.GetType() == typeof(TrickState))
        {
            if (firstInjure)
            {
                TrickState ts = bas as TrickState;
                string trickName = ts.trick.name;
                // In debug mode an empty trick name becomes a label plus the trick id.
                if (trickName == string.Empty && AppManager.DebugMode)
                    trickName = I18nMessagesManager.gettext("特技") + ts.trick.id;
                if(ts.trick.triggerTip || AppManager.DebugMode)    //Debug模式下是否显示特技都显示
                    mc.AddHUDText(trickName, Color.green);
            }
        }
        else if (bas.GetType() == typeof(AbsorbDamageState))
        {
            mc.AddMessageEffect(MonsterController.ShowMessageEffect.ABSORB_DAMAGE);
        }
        else
        {
            // Unrecognised types return before the dead flag and the injure animation.
            return;
        }
        mc.monsterData.dead = bas.dead;
        if (bas.dead)
        {
            //保证死亡的时候血条绝对清零
            if (mc.totalModifyHP == 0)
            {
                // When no HP change has been recorded, the monster's whole hp is booked as lost.
                mc.modifyHP = -1 * mc.monsterData.hp;
                mc.totalModifyHP = -1 * mc.monsterData.hp;
            }

        }
        // Every state handled above ends by playing the injure reaction.
        mc.PlayInjure(1);
    }

    static private void SetHpOrMpValue(MonsterController mc, int value, float showPercent, bool isHp)
    {
        int showValue = 0;
        // Rounding goes away from zero: value -100 with showPercent 1/3 gives floor(-33.3) = -34,
        // and value 100 gives 34.
        if (value >= 0)
        {
            showValue = Mathf.CeilToInt(value * showPercent);
        }
        else
        {
            showValue = Mathf.FloorToInt(value * showPercent);
        }
        int finalValue = 0;
        if (isHp)
        {
            if (value >= 0)
            {
                // The running total is clamped to value. With value -100 split into three -34
                // steps, the totals go -34, then -68, then -102, which is below -100, so the last
                // step becomes -100 - (-68) = -32 and the total ends at exactly -100.
                if (mc.totalModifyHP + showValue > value)
                {
                    finalValue = value - mc.totalModifyHP;
                }
                else
                {
                    finalValue = showValue;
                }
            }
            else
            {
                if (mc.totalModifyHP + showValue < value)
                {
                    finalValue = value - mc.totalModifyHP;
                }
                else
                {
                    finalValue = showValue;
                }
            }
            mc.modifyHP += finalValue;
            mc.totalModifyHP += finalValue;
        }
        else
        {
            // MP uses the same clamp as HP, with the direction chosen by the sign of value.
            if (value >= 0 ? mc.totalModifyMP + showValue > value : mc.totalModifyMP + showValue < value)
            {
                finalValue = value - mc.totalModifyMP;
            }
            else
            {
                finalValue = showValue;
            }
            mc.modifyMP += finalValue;
            mc.totalModifyMP += finalValue;
        }
    }

    public static void HanderOtherTargetState(List<string> checkList, List<GameVideoTargetState> targetStates, BattleController bc)
    {
        // States are collected first and played afterwards, so the nested states of a
        // BatterActionState, which the recursion plays at once, come before this level's states.
        List<GameVideoTargetState> handleStates = new List<GameVideoTargetState>();
        foreach (GameVideoTargetState targetState in targetStates)
        {
            if (targetState is SquelchState)
            {
                // Squelch and rebound states are keyed by their squelchId and reboundId rather
                // than by id.
                if (checkList.Contains((targetState as SquelchState).squelchId))
                {
                    continue;
                }
                handleStates.Add(targetState);
            }
            else if (targetState is ReboundState)
            {
                if (checkList.Contains((targetState as ReboundState).reboundId))
                {
                    continue;
                }
                handleStates.Add(targetState);
            }
            else if (targetState is BatterActionState)
            {
                HanderOtherTargetState(checkList, (targetState as BatterActionState).allTargetState, bc);
            }
            else
            {
                if (checkList.Contains(targetState.id))
                {
                    continue;
                }
                handleStates.Add(targetState);
            }
        }

        foreach (GameVideoTargetState targetState in handleStates)
        {
            // These states are played at full value and count as the first injure.
            PlayState(bc.GetMonsterFromSoldierID(targetState.id), targetState,1,true,bc);
        }
    }

    public static void HandleBattleState(string petId, List<GameVideoTargetState> targetStates,
        ShowInjureEffectNode effectNode, int showInjureNodeCount,BattleController bc, bool firstInjure = true)
    {
        // The change is split evenly across the injure nodes; with 4 nodes each play applies a
        // quarter of it.
        float showPercent = 1f / showInjureNodeCount;
        List<GameVideoTargetState> myTargetStates = getTargetStates(targetStates, petId);

        foreach (GameVideoTargetState targetState in myTargetStates)
        {
            PlayState(bc.GetMonsterFromSoldierID(targetState.id), targetState,showPercent, firstInjure,bc);
        }
    }

    public static List<GameVideoTargetState> getTargetStates(List<GameVideoTargetState> arr, string petId)
    {
        List<GameVideoTargetState> retArr = new List<GameVideoTargetState>();
        foreach (GameVideoTargetState obj in arr)
        {
            // A null petId returns all the states; otherwise squelch and rebound states match on
            // their own ids, and all other states match on id.
            if (petId == null)
            {
                retArr.Add(obj);
            }
            else
            {
                if (obj is SquelchState)
                {
                    if ((obj as SquelchState).squelchId == petId)
                    {
                        retArr.Add(obj);
                    }
                }
                else if (obj is ReboundState)
                {
                    if ((obj as ReboundState).reboundId == petId)
                    {
                        retArr.Add(obj);
                    }
                }
                else
                {
                    if (obj.id == petId)
                    {
                        retArr.Add(obj);
                    }
                }    
            }
        }
        return retArr;
    }
}
